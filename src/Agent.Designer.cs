namespace DRARETRO
{
    partial class Agent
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
            this.components = new System.ComponentModel.Container();
            this.AgentContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.GetLinksFromClipboardMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.CloseAgentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AgentProgressBar = new System.Windows.Forms.ProgressBar();
            this.AgentTotal = new System.Windows.Forms.Label();
            this.AgentCurrent = new System.Windows.Forms.Label();
            this.CopyForumLinksLabel = new System.Windows.Forms.Label();
            this.SpeedLabel = new System.Windows.Forms.Label();
            this.AgentContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // AgentContextMenu
            // 
            this.AgentContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GetLinksFromClipboardMenuItem,
            this.toolStripSeparator1,
            this.CloseAgentMenuItem});
            this.AgentContextMenu.Name = "AgentContextMenu";
            this.AgentContextMenu.Size = new System.Drawing.Size(197, 54);
            // 
            // GetLinksFromClipboardMenuItem
            // 
            this.GetLinksFromClipboardMenuItem.Image = global::DRARETRO.Properties.Resources.GetOrange;
            this.GetLinksFromClipboardMenuItem.Name = "GetLinksFromClipboardMenuItem";
            this.GetLinksFromClipboardMenuItem.Size = new System.Drawing.Size(196, 22);
            this.GetLinksFromClipboardMenuItem.Text = "Get links from clipboard";
            this.GetLinksFromClipboardMenuItem.Click += new System.EventHandler(this.GetLinksFromClipboardMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(193, 6);
            // 
            // CloseAgentMenuItem
            // 
            this.CloseAgentMenuItem.Image = global::DRARETRO.Properties.Resources.Delete;
            this.CloseAgentMenuItem.Name = "CloseAgentMenuItem";
            this.CloseAgentMenuItem.Size = new System.Drawing.Size(196, 22);
            this.CloseAgentMenuItem.Text = "Close Agent";
            this.CloseAgentMenuItem.Click += new System.EventHandler(this.CloseAgentMenuItem_Click);
            // 
            // AgentProgressBar
            // 
            this.AgentProgressBar.BackColor = System.Drawing.Color.DodgerBlue;
            this.AgentProgressBar.ForeColor = System.Drawing.Color.AliceBlue;
            this.AgentProgressBar.Location = new System.Drawing.Point(4, 39);
            this.AgentProgressBar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.AgentProgressBar.MarqueeAnimationSpeed = 50;
            this.AgentProgressBar.Name = "AgentProgressBar";
            this.AgentProgressBar.Size = new System.Drawing.Size(105, 12);
            this.AgentProgressBar.TabIndex = 3;
            this.AgentProgressBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseDown);
            this.AgentProgressBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseMove);
            this.AgentProgressBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseUp);
            // 
            // AgentTotal
            // 
            this.AgentTotal.AutoEllipsis = true;
            this.AgentTotal.BackColor = System.Drawing.Color.Transparent;
            this.AgentTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.AgentTotal.ForeColor = System.Drawing.Color.Black;
            this.AgentTotal.Location = new System.Drawing.Point(0, 21);
            this.AgentTotal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.AgentTotal.Name = "AgentTotal";
            this.AgentTotal.Size = new System.Drawing.Size(61, 16);
            this.AgentTotal.TabIndex = 4;
            this.AgentTotal.Text = "T: 0";
            this.AgentTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.AgentTotal.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseDoubleClick);
            this.AgentTotal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseDown);
            this.AgentTotal.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseMove);
            this.AgentTotal.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseUp);
            // 
            // AgentCurrent
            // 
            this.AgentCurrent.AutoEllipsis = true;
            this.AgentCurrent.BackColor = System.Drawing.Color.Transparent;
            this.AgentCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.AgentCurrent.ForeColor = System.Drawing.Color.Black;
            this.AgentCurrent.Location = new System.Drawing.Point(0, 4);
            this.AgentCurrent.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.AgentCurrent.Name = "AgentCurrent";
            this.AgentCurrent.Size = new System.Drawing.Size(61, 16);
            this.AgentCurrent.TabIndex = 5;
            this.AgentCurrent.Text = "D: 0";
            this.AgentCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.AgentCurrent.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseDoubleClick);
            this.AgentCurrent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseDown);
            this.AgentCurrent.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseMove);
            this.AgentCurrent.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseUp);
            // 
            // CopyForumLinksLabel
            // 
            this.CopyForumLinksLabel.BackColor = System.Drawing.Color.Transparent;
            this.CopyForumLinksLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CopyForumLinksLabel.ForeColor = System.Drawing.Color.Navy;
            this.CopyForumLinksLabel.Location = new System.Drawing.Point(95, 4);
            this.CopyForumLinksLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.CopyForumLinksLabel.Name = "CopyForumLinksLabel";
            this.CopyForumLinksLabel.Size = new System.Drawing.Size(15, 16);
            this.CopyForumLinksLabel.TabIndex = 6;
            this.CopyForumLinksLabel.Text = "F";
            this.CopyForumLinksLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CopyForumLinksLabel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CopyForumLinksLabel_MouseClick);
            this.CopyForumLinksLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CopyForumLinksLabel_MouseDown);
            this.CopyForumLinksLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CopyForumLinksLabel_MouseUp);
            // 
            // SpeedLabel
            // 
            this.SpeedLabel.AutoEllipsis = true;
            this.SpeedLabel.BackColor = System.Drawing.Color.Transparent;
            this.SpeedLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SpeedLabel.ForeColor = System.Drawing.Color.Black;
            this.SpeedLabel.Location = new System.Drawing.Point(59, 21);
            this.SpeedLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.SpeedLabel.Name = "SpeedLabel";
            this.SpeedLabel.Size = new System.Drawing.Size(51, 16);
            this.SpeedLabel.TabIndex = 7;
            this.SpeedLabel.Text = "0";
            this.SpeedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.SpeedLabel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseDoubleClick);
            this.SpeedLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseDown);
            this.SpeedLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseMove);
            this.SpeedLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseUp);
            // 
            // Agent
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.BackgroundImage = global::DRARETRO.Properties.Resources.LogoSmall;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(113, 55);
            this.ContextMenuStrip = this.AgentContextMenu;
            this.ControlBox = false;
            this.Controls.Add(this.AgentProgressBar);
            this.Controls.Add(this.AgentTotal);
            this.Controls.Add(this.CopyForumLinksLabel);
            this.Controls.Add(this.AgentCurrent);
            this.Controls.Add(this.SpeedLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(113, 55);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(113, 55);
            this.Name = "Agent";
            this.Opacity = 0.8D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Agent";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Agent_FormClosing);
            this.Load += new System.EventHandler(this.Agent_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Agent_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Agent_DragEnter);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseDoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseUp);
            this.AgentContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ContextMenuStrip AgentContextMenu;
        private System.Windows.Forms.ToolStripMenuItem CloseAgentMenuItem;
        public System.Windows.Forms.ProgressBar AgentProgressBar;
        public System.Windows.Forms.Label AgentTotal;
        public System.Windows.Forms.Label AgentCurrent;
        private System.Windows.Forms.Label CopyForumLinksLabel;
        public System.Windows.Forms.Label SpeedLabel;
        private System.Windows.Forms.ToolStripMenuItem GetLinksFromClipboardMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }
}
