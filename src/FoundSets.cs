using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRARETRO
{
	public partial class FoundSets : Form
	{
		private int x = 15;
        private int y = 15;

        private int markedCount = 0;

        private Font SubDirFont = new System.Drawing.Font("Microsoft Sans Serif", 10F);

        private Font LinksFont = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);

        public List<TextBox> SubDirNameBoxes = new List<TextBox>();

        public List<LinkLabel> Links = new List<LinkLabel>();

        /// <summary>
        /// Filled by the caller before the form loads: [0] is the set name shown as a link, [1] is
        /// its folder name.
        /// </summary>
        public List<string[]> MultiLinksMass = new List<string[]>();

		public FoundSets()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}

        /// <summary>
        /// Plural suffix: 1 gives "", 0 and every other count give "s".
        /// </summary>
        private string getEnding(int cnt)
        {
            if (cnt == 1)
                return "";
            else
                return "s";
        }
        void FoundSets_Load(object sender, EventArgs e)
        {
            
            LinkLabel ll = null;
            TextBox tb = null;
            string name = "";
            string dir = "";
            int tag = 0;
            foreach (string[] mass in MultiLinksMass)
            {
                name = mass[0];
                dir = mass[1];
                // Each row sits 60 px below the previous link, with its box 20 px under its own
                // link.
                if (Links.Count != 0)
                    y = Links[Links.Count - 1].Location.Y + 60;

                ll = new LinkLabel();
                // Tag is the row index into SubDirNameBoxes, used by LB_LinkClicked.
                ll.Tag = tag;
                ll.AutoSize = true;                
                ll.Text = name;
                ll.Font = LinksFont;
                ll.LinkColor = Color.Blue;
                ll.ActiveLinkColor = ll.LinkColor;
                ll.LinkBehavior = LinkBehavior.NeverUnderline;
                ll.Location = new System.Drawing.Point(x, y);
                ll.LinkClicked += LB_LinkClicked;
                                
                tb = new TextBox();
                tb.Size = new Size(480, 23);                      
                tb.BackColor = Color.White;
                tb.BorderStyle = BorderStyle.FixedSingle;
                tb.Font = SubDirFont;      
                tb.Text = dir;
                tb.Location = new System.Drawing.Point(x, y + 20);
                tb.LostFocus += TB_LostFocus;
                // Folders containing "~VIP~" start gray and read-only.
                if (dir.Contains("~VIP~"))
                {
                    ll.LinkColor = Color.Gray;
                    ll.ActiveLinkColor = ll.LinkColor;

                    tb.ReadOnly = true;
                    tb.BackColor = SystemColors.Control;
                }

                Links.Add(ll);
                SubDirNameBoxes.Add(tb);
                tag++;                
            }// foreach

            try
            {                               
               for (int i = 0; i < Links.Count; i++) 
               {
            	    MainPanel.Controls.Add(Links[i]);
            	    MainPanel.Controls.Add(SubDirNameBoxes[i]);
               }//for

               ValidatePaths();
               markedCount = Links.FindAll(l => l.LinkColor == Color.Blue).Count;
               this.Text = Links.Count.ToString() + " set" + getEnding(Links.Count) + " found";
               DownloadSelectedButton.Text = "Download " + markedCount.ToString() + " marked set" + getEnding(markedCount);
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message);
            }
            
        }// FoundSets_Load

        void TB_LostFocus(object sender, EventArgs e)
        {
            ValidatePaths();
        }

        void LB_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel ll = sender as LinkLabel;
            try
            {
                int i = (int)ll.Tag;
                // The link color is the mark: blue is marked, gray is unmarked. A folder box is
                // editable only while its set is marked, so code reading the result has to test
                // LinkColor.
                if (ll.LinkColor == Color.Blue)
                {
                    markedCount--;
                    ll.LinkColor = Color.Gray;
                    ll.ActiveLinkColor = Color.Gray;
                    SubDirNameBoxes[i].ReadOnly = true;
                    SubDirNameBoxes[i].BackColor = SystemColors.Control;
                }
                else
                {
                    markedCount++;
                    ll.LinkColor = Color.Blue;
                    ll.ActiveLinkColor = Color.Blue;
                    SubDirNameBoxes[i].ReadOnly = false;
                    SubDirNameBoxes[i].BackColor = Color.White;
                }

                DownloadSelectedButton.Text = "Download " + markedCount.ToString() + " marked set" + getEnding(markedCount);
                DownloadSelectedButton.Visible = markedCount > 0;
                
            }//try
            catch { }
        }// LB_LinkClicked

        void FoundSets_SizeChanged(object sender, EventArgs e)
        {
            foreach (TextBox tb in SubDirNameBoxes)
            {
                // Boxes follow the form width less 50 px.
                tb.Width = this.Width - 50;
            }
        }

        void MarkAllButton_Click(object sender, EventArgs e)
        {
            markedCount = 0;
            foreach (LinkLabel ll in Links)
            {
               markedCount++;
               ll.LinkColor = Color.Blue;
               ll.ActiveLinkColor = ll.LinkColor;
            }

            foreach (TextBox tb in SubDirNameBoxes)
            {
                tb.ReadOnly = false;
                tb.BackColor = Color.White;
            }

            DownloadSelectedButton.Text = "Download " + markedCount.ToString() + " marked set" + getEnding(markedCount);
            DownloadSelectedButton.Visible = markedCount > 0;
        }

        void ClearAllButton_Click(object sender, EventArgs e)
        {
            foreach (LinkLabel ll in Links)
            {                 
               ll.LinkColor = Color.Gray;
               ll.ActiveLinkColor = ll.LinkColor;
            }

            foreach (TextBox tb in SubDirNameBoxes)
            {
                tb.ReadOnly = true;
                tb.BackColor = SystemColors.Control;
            }

            markedCount = 0;
            DownloadSelectedButton.Text = "Download " + markedCount.ToString() + " marked set" + getEnding(markedCount);
            DownloadSelectedButton.Visible = markedCount > 0;
        }

        void DownloadSelectedButton_Click(object sender, EventArgs e)
        {
            // On Yes the dialog returns OK; CloseButton returns Cancel.
            if (MessageBox.Show("Are you sure?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
        /// <summary>
        /// Passes every box through ValidateFileName. Runs on load and whenever a box loses focus.
        /// </summary>
        private void ValidatePaths()
        {
            foreach (TextBox tb in SubDirNameBoxes)
            {
                tb.Text = PluginControl.Instance.ValidateFileName(tb.Text);
            }
        }//ValidatePaths
	}// class FoundSets
}// namespace DRARETRO
