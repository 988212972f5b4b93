namespace DRARETRO
{
    partial class FoundSets
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FoundSets));
            this.CloseButton = new System.Windows.Forms.Button();
            this.DownloadSelectedButton = new System.Windows.Forms.Button();
            this.MarkAllButton = new System.Windows.Forms.Button();
            this.MainPanel = new System.Windows.Forms.Panel();
            this.ClearAllButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseButton.Image = global::DRARETRO.Properties.Resources.Delete;
            this.CloseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CloseButton.Location = new System.Drawing.Point(454, 4);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 25);
            this.CloseButton.TabIndex = 9;
            this.CloseButton.Text = "     Cancel";
            this.CloseButton.UseVisualStyleBackColor = true;
            // 
            // DownloadSelectedButton
            // 
            this.DownloadSelectedButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DownloadSelectedButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DownloadSelectedButton.Image = global::DRARETRO.Properties.Resources.ok;
            this.DownloadSelectedButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DownloadSelectedButton.Location = new System.Drawing.Point(240, 4);
            this.DownloadSelectedButton.Name = "DownloadSelectedButton";
            this.DownloadSelectedButton.Size = new System.Drawing.Size(208, 25);
            this.DownloadSelectedButton.TabIndex = 0;
            this.DownloadSelectedButton.Text = "Download marked sets";
            this.DownloadSelectedButton.UseVisualStyleBackColor = true;
            this.DownloadSelectedButton.Click += new System.EventHandler(this.DownloadSelectedButton_Click);
            // 
            // MarkAllButton
            // 
            this.MarkAllButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MarkAllButton.Image = global::DRARETRO.Properties.Resources.Mark;
            this.MarkAllButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MarkAllButton.Location = new System.Drawing.Point(2, 4);
            this.MarkAllButton.Name = "MarkAllButton";
            this.MarkAllButton.Size = new System.Drawing.Size(80, 25);
            this.MarkAllButton.TabIndex = 8;
            this.MarkAllButton.Text = "       Mark all";
            this.MarkAllButton.UseVisualStyleBackColor = true;
            this.MarkAllButton.Click += new System.EventHandler(this.MarkAllButton_Click);
            // 
            // MainPanel
            // 
            this.MainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MainPanel.AutoScroll = true;
            this.MainPanel.BackColor = System.Drawing.SystemColors.Control;
            this.MainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MainPanel.Location = new System.Drawing.Point(2, 32);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(527, 489);
            this.MainPanel.TabIndex = 7;
            // 
            // ClearAllButton
            // 
            this.ClearAllButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ClearAllButton.Image = global::DRARETRO.Properties.Resources.Clear;
            this.ClearAllButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ClearAllButton.Location = new System.Drawing.Point(88, 4);
            this.ClearAllButton.Name = "ClearAllButton";
            this.ClearAllButton.Size = new System.Drawing.Size(80, 25);
            this.ClearAllButton.TabIndex = 6;
            this.ClearAllButton.Text = "       Clear all";
            this.ClearAllButton.UseVisualStyleBackColor = true;
            this.ClearAllButton.Click += new System.EventHandler(this.ClearAllButton_Click);
            // 
            // FoundSets
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(532, 523);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.DownloadSelectedButton);
            this.Controls.Add(this.MarkAllButton);
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.ClearAllButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(540, 550);
            this.Name = "FoundSets";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FoundSets";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FoundSets_Load);
            this.SizeChanged += new System.EventHandler(this.FoundSets_SizeChanged);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.Button DownloadSelectedButton;
        private System.Windows.Forms.Button MarkAllButton;
        public System.Windows.Forms.Panel MainPanel;
        private System.Windows.Forms.Button ClearAllButton;
    }
}
