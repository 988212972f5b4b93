namespace DRARETRO {
partial class Previews {
	/// <summary>
	/// Holds designer components disposed with the form. It stays null when none are registered.
	/// </summary>
	private System.ComponentModel.IContainer components;

	protected override void Dispose(bool disposing) {
		if(disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Previews));
			this.ClearAllButton = new System.Windows.Forms.Button();
			this.MainPanel = new System.Windows.Forms.Panel();
			this.MarkAllButton = new System.Windows.Forms.Button();
			this.OrientationGroupBox = new System.Windows.Forms.GroupBox();
			this.LandscapeButton = new System.Windows.Forms.RadioButton();
			this.PortraitButton = new System.Windows.Forms.RadioButton();
			this.CloseButton = new System.Windows.Forms.Button();
			this.DownloadSelectedButton = new System.Windows.Forms.Button();
			this.BuildingWorker = new System.ComponentModel.BackgroundWorker();
			this.BuildProgressBar = new System.Windows.Forms.ProgressBar();
			this.NextLinkLabel = new System.Windows.Forms.LinkLabel();
			this.PreviousLinkLabel = new System.Windows.Forms.LinkLabel();
			this.LastLinkLabel = new System.Windows.Forms.LinkLabel();
			this.FirstLinkLabel = new System.Windows.Forms.LinkLabel();
			this.OneLinkLabel = new System.Windows.Forms.LinkLabel();
			this.TwoLinkLabel = new System.Windows.Forms.LinkLabel();
			this.ThreeLinkLabel = new System.Windows.Forms.LinkLabel();
			this.GoToPageLinkLabel = new System.Windows.Forms.LinkLabel();
			this.PageNumberToGoBox = new System.Windows.Forms.TextBox();
			this.MarkPageLinkLabel = new System.Windows.Forms.LinkLabel();
			this.ClearPageLinkLabel = new System.Windows.Forms.LinkLabel();
			this.OrientationGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// ClearAllButton
			// 
			this.ClearAllButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ClearAllButton.Image = global::DRARETRO.Properties.Resources.Clear;
			this.ClearAllButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ClearAllButton.Location = new System.Drawing.Point(84, 6);
			this.ClearAllButton.Name = "ClearAllButton";
			this.ClearAllButton.Size = new System.Drawing.Size(75, 25);
			this.ClearAllButton.TabIndex = 10;
			this.ClearAllButton.Text = "Clear all";
			this.ClearAllButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ClearAllButton.UseVisualStyleBackColor = true;
			this.ClearAllButton.Click += new System.EventHandler(this.ClearAllButton_Click);
			// 
			// MainPanel
			// 
			this.MainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.MainPanel.AutoScroll = true;
			this.MainPanel.BackColor = System.Drawing.SystemColors.Control;
			this.MainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.MainPanel.Location = new System.Drawing.Point(3, 61);
			this.MainPanel.Name = "MainPanel";
			this.MainPanel.Size = new System.Drawing.Size(736, 460);
			this.MainPanel.TabIndex = 1;
			this.MainPanel.Scroll += new System.Windows.Forms.ScrollEventHandler(this.MainPanel_Scroll);
			// 
			// MarkAllButton
			// 
			this.MarkAllButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.MarkAllButton.Image = global::DRARETRO.Properties.Resources.Mark;
			this.MarkAllButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.MarkAllButton.Location = new System.Drawing.Point(3, 6);
			this.MarkAllButton.Name = "MarkAllButton";
			this.MarkAllButton.Size = new System.Drawing.Size(75, 25);
			this.MarkAllButton.TabIndex = 2;
			this.MarkAllButton.Text = "Mark all";
			this.MarkAllButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.MarkAllButton.UseVisualStyleBackColor = true;
			this.MarkAllButton.Click += new System.EventHandler(this.MarkAllButton_Click);
			// 
			// OrientationGroupBox
			// 
			this.OrientationGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.OrientationGroupBox.Controls.Add(this.LandscapeButton);
			this.OrientationGroupBox.Controls.Add(this.PortraitButton);
			this.OrientationGroupBox.Location = new System.Drawing.Point(586, 0);
			this.OrientationGroupBox.Name = "OrientationGroupBox";
			this.OrientationGroupBox.Size = new System.Drawing.Size(153, 31);
			this.OrientationGroupBox.TabIndex = 3;
			this.OrientationGroupBox.TabStop = false;
			// 
			// LandscapeButton
			// 
			this.LandscapeButton.AutoSize = true;
			this.LandscapeButton.Location = new System.Drawing.Point(69, 9);
			this.LandscapeButton.Name = "LandscapeButton";
			this.LandscapeButton.Size = new System.Drawing.Size(78, 17);
			this.LandscapeButton.TabIndex = 1;
			this.LandscapeButton.Text = "Landscape";
			this.LandscapeButton.UseVisualStyleBackColor = true;
			// 
			// PortraitButton
			// 
			this.PortraitButton.AutoSize = true;
			this.PortraitButton.Checked = true;
			this.PortraitButton.Location = new System.Drawing.Point(6, 9);
			this.PortraitButton.Name = "PortraitButton";
			this.PortraitButton.Size = new System.Drawing.Size(58, 17);
			this.PortraitButton.TabIndex = 0;
			this.PortraitButton.TabStop = true;
			this.PortraitButton.Text = "Portrait";
			this.PortraitButton.UseVisualStyleBackColor = true;
			this.PortraitButton.CheckedChanged += new System.EventHandler(this.PortraitButton_CheckedChanged);
			// 
			// CloseButton
			// 
			this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CloseButton.Image = global::DRARETRO.Properties.Resources.Delete;
			this.CloseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.CloseButton.Location = new System.Drawing.Point(349, 6);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(75, 25);
			this.CloseButton.TabIndex = 4;
			this.CloseButton.Text = "     Cancel";
			this.CloseButton.UseVisualStyleBackColor = true;
			this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
			// 
			// DownloadSelectedButton
			// 
			this.DownloadSelectedButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.DownloadSelectedButton.Image = global::DRARETRO.Properties.Resources.ok;
			this.DownloadSelectedButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.DownloadSelectedButton.Location = new System.Drawing.Point(165, 6);
			this.DownloadSelectedButton.Name = "DownloadSelectedButton";
			this.DownloadSelectedButton.Size = new System.Drawing.Size(178, 25);
			this.DownloadSelectedButton.TabIndex = 0;
			this.DownloadSelectedButton.Text = "      Leave only marked images";
			this.DownloadSelectedButton.UseVisualStyleBackColor = true;
			this.DownloadSelectedButton.Click += new System.EventHandler(this.DownloadSelectedButton_Click);
			// 
			// BuildingWorker
			// 
			this.BuildingWorker.WorkerReportsProgress = true;
			this.BuildingWorker.WorkerSupportsCancellation = true;
			this.BuildingWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BuildingWorker_DoWork);
			this.BuildingWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BuildingWorker_ProgressChanged);
			this.BuildingWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BuildingWorker_RunWorkerCompleted);
			// 
			// BuildProgressBar
			// 
			this.BuildProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.BuildProgressBar.BackColor = System.Drawing.Color.AliceBlue;
			this.BuildProgressBar.ForeColor = System.Drawing.Color.RoyalBlue;
			this.BuildProgressBar.Location = new System.Drawing.Point(430, 6);
			this.BuildProgressBar.Name = "BuildProgressBar";
			this.BuildProgressBar.Size = new System.Drawing.Size(150, 25);
			this.BuildProgressBar.TabIndex = 6;
			// 
			// NextLinkLabel
			// 
			this.NextLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.NextLinkLabel.AutoSize = true;
			this.NextLinkLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.NextLinkLabel.Enabled = false;
			this.NextLinkLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.NextLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.NextLinkLabel.LinkColor = System.Drawing.Color.Black;
			this.NextLinkLabel.Location = new System.Drawing.Point(693, 39);
			this.NextLinkLabel.Name = "NextLinkLabel";
			this.NextLinkLabel.Size = new System.Drawing.Size(16, 16);
			this.NextLinkLabel.TabIndex = 2;
			this.NextLinkLabel.TabStop = true;
			this.NextLinkLabel.Text = ">";
			this.NextLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.NextLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.PageIndexLink_LinkClicked);
			// 
			// PreviousLinkLabel
			// 
			this.PreviousLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.PreviousLinkLabel.AutoSize = true;
			this.PreviousLinkLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.PreviousLinkLabel.Enabled = false;
			this.PreviousLinkLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.PreviousLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.PreviousLinkLabel.LinkColor = System.Drawing.Color.Black;
			this.PreviousLinkLabel.Location = new System.Drawing.Point(609, 39);
			this.PreviousLinkLabel.Name = "PreviousLinkLabel";
			this.PreviousLinkLabel.Size = new System.Drawing.Size(16, 16);
			this.PreviousLinkLabel.TabIndex = 2;
			this.PreviousLinkLabel.TabStop = true;
			this.PreviousLinkLabel.Text = "<";
			this.PreviousLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.PreviousLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.PageIndexLink_LinkClicked);
			// 
			// LastLinkLabel
			// 
			this.LastLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.LastLinkLabel.AutoSize = true;
			this.LastLinkLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.LastLinkLabel.Enabled = false;
			this.LastLinkLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.LastLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.LastLinkLabel.LinkColor = System.Drawing.Color.Black;
			this.LastLinkLabel.Location = new System.Drawing.Point(715, 39);
			this.LastLinkLabel.Name = "LastLinkLabel";
			this.LastLinkLabel.Size = new System.Drawing.Size(24, 16);
			this.LastLinkLabel.TabIndex = 2;
			this.LastLinkLabel.TabStop = true;
			this.LastLinkLabel.Text = ">>";
			this.LastLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.LastLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.PageIndexLink_LinkClicked);
			// 
			// FirstLinkLabel
			// 
			this.FirstLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.FirstLinkLabel.AutoSize = true;
			this.FirstLinkLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.FirstLinkLabel.Enabled = false;
			this.FirstLinkLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.FirstLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.FirstLinkLabel.LinkColor = System.Drawing.Color.Black;
			this.FirstLinkLabel.Location = new System.Drawing.Point(579, 39);
			this.FirstLinkLabel.Name = "FirstLinkLabel";
			this.FirstLinkLabel.Size = new System.Drawing.Size(24, 16);
			this.FirstLinkLabel.TabIndex = 2;
			this.FirstLinkLabel.TabStop = true;
			this.FirstLinkLabel.Text = "<<";
			this.FirstLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.FirstLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.PageIndexLink_LinkClicked);
			// 
			// OneLinkLabel
			// 
			this.OneLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.OneLinkLabel.AutoSize = true;
			this.OneLinkLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.OneLinkLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.OneLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.OneLinkLabel.LinkColor = System.Drawing.Color.Black;
			this.OneLinkLabel.Location = new System.Drawing.Point(630, 39);
			this.OneLinkLabel.Name = "OneLinkLabel";
			this.OneLinkLabel.Size = new System.Drawing.Size(15, 16);
			this.OneLinkLabel.TabIndex = 2;
			this.OneLinkLabel.TabStop = true;
			this.OneLinkLabel.Text = "1";
			this.OneLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.OneLinkLabel.Visible = false;
			this.OneLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.PageIndexLink_LinkClicked);
			// 
			// TwoLinkLabel
			// 
			this.TwoLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.TwoLinkLabel.AutoSize = true;
			this.TwoLinkLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TwoLinkLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.TwoLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.TwoLinkLabel.LinkColor = System.Drawing.Color.Black;
			this.TwoLinkLabel.Location = new System.Drawing.Point(651, 39);
			this.TwoLinkLabel.Name = "TwoLinkLabel";
			this.TwoLinkLabel.Size = new System.Drawing.Size(15, 16);
			this.TwoLinkLabel.TabIndex = 2;
			this.TwoLinkLabel.TabStop = true;
			this.TwoLinkLabel.Text = "2";
			this.TwoLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.TwoLinkLabel.Visible = false;
			this.TwoLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.PageIndexLink_LinkClicked);
			// 
			// ThreeLinkLabel
			// 
			this.ThreeLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ThreeLinkLabel.AutoSize = true;
			this.ThreeLinkLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ThreeLinkLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ThreeLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.ThreeLinkLabel.LinkColor = System.Drawing.Color.Black;
			this.ThreeLinkLabel.Location = new System.Drawing.Point(672, 39);
			this.ThreeLinkLabel.Name = "ThreeLinkLabel";
			this.ThreeLinkLabel.Size = new System.Drawing.Size(15, 16);
			this.ThreeLinkLabel.TabIndex = 2;
			this.ThreeLinkLabel.TabStop = true;
			this.ThreeLinkLabel.Text = "3";
			this.ThreeLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ThreeLinkLabel.Visible = false;
			this.ThreeLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.PageIndexLink_LinkClicked);
			// 
			// GoToPageLinkLabel
			// 
			this.GoToPageLinkLabel.AutoSize = true;
			this.GoToPageLinkLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.GoToPageLinkLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.GoToPageLinkLabel.Image = global::DRARETRO.Properties.Resources.RemoveGood;
			this.GoToPageLinkLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.GoToPageLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.GoToPageLinkLabel.LinkColor = System.Drawing.Color.Black;
			this.GoToPageLinkLabel.Location = new System.Drawing.Point(193, 39);
			this.GoToPageLinkLabel.Name = "GoToPageLinkLabel";
			this.GoToPageLinkLabel.Size = new System.Drawing.Size(92, 16);
			this.GoToPageLinkLabel.TabIndex = 2;
			this.GoToPageLinkLabel.TabStop = true;
			this.GoToPageLinkLabel.Text = "     Go to page";
			this.GoToPageLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.GoToPageLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.GoToPageLinkLabel_LinkClicked);
			// 
			// PageNumberToGoBox
			// 
			this.PageNumberToGoBox.BackColor = System.Drawing.SystemColors.Control;
			this.PageNumberToGoBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.PageNumberToGoBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.PageNumberToGoBox.Location = new System.Drawing.Point(291, 39);
			this.PageNumberToGoBox.Name = "PageNumberToGoBox";
			this.PageNumberToGoBox.Size = new System.Drawing.Size(35, 15);
			this.PageNumberToGoBox.TabIndex = 12;
			this.PageNumberToGoBox.Text = "1";
			this.PageNumberToGoBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PageNumberToGoBox_KeyDown);
			// 
			// MarkPageLinkLabel
			// 
			this.MarkPageLinkLabel.AutoSize = true;
			this.MarkPageLinkLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.MarkPageLinkLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.MarkPageLinkLabel.Image = global::DRARETRO.Properties.Resources.Mark;
			this.MarkPageLinkLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.MarkPageLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.MarkPageLinkLabel.LinkColor = System.Drawing.Color.Black;
			this.MarkPageLinkLabel.Location = new System.Drawing.Point(2, 39);
			this.MarkPageLinkLabel.Name = "MarkPageLinkLabel";
			this.MarkPageLinkLabel.Size = new System.Drawing.Size(89, 16);
			this.MarkPageLinkLabel.TabIndex = 2;
			this.MarkPageLinkLabel.TabStop = true;
			this.MarkPageLinkLabel.Text = "     Mark page";
			this.MarkPageLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.MarkPageLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MarkPageLinkLabel_LinkClicked);
			// 
			// ClearPageLinkLabel
			// 
			this.ClearPageLinkLabel.AutoSize = true;
			this.ClearPageLinkLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ClearPageLinkLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ClearPageLinkLabel.Image = global::DRARETRO.Properties.Resources.Clear;
			this.ClearPageLinkLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ClearPageLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.ClearPageLinkLabel.LinkColor = System.Drawing.Color.Black;
			this.ClearPageLinkLabel.Location = new System.Drawing.Point(97, 39);
			this.ClearPageLinkLabel.Name = "ClearPageLinkLabel";
			this.ClearPageLinkLabel.Size = new System.Drawing.Size(90, 16);
			this.ClearPageLinkLabel.TabIndex = 2;
			this.ClearPageLinkLabel.TabStop = true;
			this.ClearPageLinkLabel.Text = "     Clear page";
			this.ClearPageLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ClearPageLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ClearPageLinkLabel_LinkClicked);
			// 
			// Previews
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(744, 525);
			this.Controls.Add(this.PageNumberToGoBox);
			this.Controls.Add(this.MainPanel);
			this.Controls.Add(this.CloseButton);
			this.Controls.Add(this.BuildProgressBar);
			this.Controls.Add(this.DownloadSelectedButton);
			this.Controls.Add(this.OrientationGroupBox);
			this.Controls.Add(this.MarkAllButton);
			this.Controls.Add(this.ClearAllButton);
			this.Controls.Add(this.FirstLinkLabel);
			this.Controls.Add(this.ThreeLinkLabel);
			this.Controls.Add(this.ClearPageLinkLabel);
			this.Controls.Add(this.MarkPageLinkLabel);
			this.Controls.Add(this.GoToPageLinkLabel);
			this.Controls.Add(this.TwoLinkLabel);
			this.Controls.Add(this.OneLinkLabel);
			this.Controls.Add(this.PreviousLinkLabel);
			this.Controls.Add(this.LastLinkLabel);
			this.Controls.Add(this.NextLinkLabel);
			this.DoubleBuffered = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(752, 249);
			this.Name = "Previews";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Previews";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Previews_FormClosing);
			this.Load += new System.EventHandler(this.Previews_Load);
			this.ResizeEnd += new System.EventHandler(this.Previews_ResizeEnd);
			this.SizeChanged += new System.EventHandler(this.PreviewWindow_SizeChanged);
			this.OrientationGroupBox.ResumeLayout(false);
			this.OrientationGroupBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
	}

    #region "fields"

    public System.Windows.Forms.Panel MainPanel;
	/// <summary>
	/// Progress reporting and cancellation are switched on below. ReportProgress and CancelAsync
	/// throw InvalidOperationException without them.
	/// </summary>
	private System.ComponentModel.BackgroundWorker BuildingWorker;
	private System.Windows.Forms.ProgressBar BuildProgressBar;
	private System.Windows.Forms.LinkLabel NextLinkLabel;
	private System.Windows.Forms.LinkLabel PreviousLinkLabel;
	private System.Windows.Forms.LinkLabel LastLinkLabel;
	private System.Windows.Forms.LinkLabel FirstLinkLabel;
	private System.Windows.Forms.LinkLabel OneLinkLabel;
	private System.Windows.Forms.LinkLabel TwoLinkLabel;
	private System.Windows.Forms.LinkLabel ThreeLinkLabel;
	private System.Windows.Forms.TextBox PageNumberToGoBox;
	private System.Windows.Forms.LinkLabel GoToPageLinkLabel;
	private System.Windows.Forms.LinkLabel MarkPageLinkLabel;
	public System.Windows.Forms.Button DownloadSelectedButton;
	private System.Windows.Forms.Button ClearAllButton;
	private System.Windows.Forms.Button MarkAllButton;
	private System.Windows.Forms.GroupBox OrientationGroupBox;
	private System.Windows.Forms.RadioButton LandscapeButton;
	private System.Windows.Forms.Button CloseButton;
	private System.Windows.Forms.RadioButton PortraitButton;
	private System.Windows.Forms.LinkLabel ClearPageLinkLabel;
    #endregion
}
}
