/*
 * Shows the found sets as a dialog, one clickable name above an editable subfolder box for each
 * entry in LinkSets, which must be filled before the form loads. Clicking a name toggles it
 * between marked (blue, box editable) and unmarked (gray, box read-only), and markedCount and the
 * download button caption follow every change. The link colour is the only record of which sets
 * are marked, and the dialog returns OK only after the user confirms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRARETRO
{
	public partial class FoundSets : Form
	{
		/// <summary>
		/// Left margin and top of the first row; each later row starts 60 pixels below the previous
		/// link.
		/// </summary>
		private int x = 15;
        private int y = 15;

        /// <summary>
        /// Kept equal to the number of blue links by every handler that changes a colour.
        /// </summary>
        private int markedCount = 0;

        private Font SubDirFont = new System.Drawing.Font("Microsoft Sans Serif", 10F);

        private Font LinksFont = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);

        /// <summary>
        /// Index i in SubDirNameBoxes and in Links belongs to the same row.
        /// </summary>
        public List<TextBox> SubDirNameBoxes = new List<TextBox>();

        public List<LinkLabel> Links = new List<LinkLabel>();

        /// <summary>
        /// Each entry is { set name, subfolder }; a subfolder containing "~VIP~" starts its row
        /// unmarked and read-only.
        /// </summary>
        public List<string[]> LinkSets = new List<string[]>();

		public FoundSets()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}

        /// <summary>
        /// Plural suffix: "s" for every count except 1, so 0 gives "sets".
        /// </summary>
        private string getEnding(int count)
        {
            if (count == 1)
                return "";
            else
                return "s";
        }
        /// <summary>
        /// Builds every row first, then adds them to the panel, validates the names and sets the
        /// counts; an error while adding is shown in a message box.
        /// </summary>
        void FoundSets_Load(object sender, EventArgs e)
        {
            
            LinkLabel link = null;
            TextBox box = null;
            string name = "";
            string dir = "";
            int row = 0;
            foreach (string[] foundSet in LinkSets)
            {
                name = foundSet[0];
                dir = foundSet[1];
                // Each row after the first is placed from the previous link's position.
                if (Links.Count != 0)
                    y = Links[Links.Count - 1].Location.Y + 60;

                link = new LinkLabel();
                // Tag is the row index into SubDirNameBoxes, used by SetLink_LinkClicked.
                link.Tag = row;
                link.AutoSize = true;                
                link.Text = name;
                link.Font = LinksFont;
                link.LinkColor = Color.Blue;
                link.ActiveLinkColor = link.LinkColor;
                link.LinkBehavior = LinkBehavior.NeverUnderline;
                link.Location = new System.Drawing.Point(x, y);
                link.LinkClicked += SetLink_LinkClicked;
                                
                box = new TextBox();
                box.Size = new Size(480, 23);                      
                box.BackColor = Color.White;
                box.BorderStyle = BorderStyle.FixedSingle;
                box.Font = SubDirFont;      
                box.Text = dir;
                box.Location = new System.Drawing.Point(x, y + 20);
                box.LostFocus += SubDirNameBox_LostFocus;
                if (dir.Contains("~VIP~"))
                {
                    link.LinkColor = Color.Gray;
                    link.ActiveLinkColor = link.LinkColor;

                    box.ReadOnly = true;
                    box.BackColor = SystemColors.Control;
                }

                Links.Add(link);
                SubDirNameBoxes.Add(box);
                row++;                
            }// foreach

            try
            {                               
               for (int i = 0; i < Links.Count; i++) 
               {
            	    MainPanel.Controls.Add(Links[i]);
            	    MainPanel.Controls.Add(SubDirNameBoxes[i]);
               }//for

               ValidatePaths();
               // Counting blue links leaves out the VIP rows, which start gray.
               markedCount = Links.FindAll(l => l.LinkColor == Color.Blue).Count;
               this.Text = Links.Count.ToString() + " set" + getEnding(Links.Count) + " found";
               DownloadSelectedButton.Text = "Download " + markedCount.ToString() + " marked set" + getEnding(markedCount);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
        }// FoundSets_Load

        /// <summary>
        /// Any box losing focus re-validates the text of every box.
        /// </summary>
        void SubDirNameBox_LostFocus(object sender, EventArgs e)
        {
            ValidatePaths();
        }

        void SetLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel link = sender as LinkLabel;
            try
            {
                int i = (int)link.Tag;
                if (link.LinkColor == Color.Blue)
                {
                    markedCount--;
                    link.LinkColor = Color.Gray;
                    link.ActiveLinkColor = Color.Gray;
                    SubDirNameBoxes[i].ReadOnly = true;
                    SubDirNameBoxes[i].BackColor = SystemColors.Control;
                }
                else
                {
                    markedCount++;
                    link.LinkColor = Color.Blue;
                    link.ActiveLinkColor = Color.Blue;
                    SubDirNameBoxes[i].ReadOnly = false;
                    SubDirNameBoxes[i].BackColor = Color.White;
                }

                DownloadSelectedButton.Text = "Download " + markedCount.ToString() + " marked set" + getEnding(markedCount);
                // The download button is hidden while nothing is marked.
                DownloadSelectedButton.Visible = markedCount > 0;
                
            }//try
            catch { }
        }// SetLink_LinkClicked

        void FoundSets_SizeChanged(object sender, EventArgs e)
        {
            foreach (TextBox box in SubDirNameBoxes)
            {
                box.Width = this.Width - 50;
            }
        }

        /// <summary>
        /// Marks every row, VIP rows included, and makes every box editable.
        /// </summary>
        void MarkAllButton_Click(object sender, EventArgs e)
        {
            markedCount = 0;
            foreach (LinkLabel link in Links)
            {
               markedCount++;
               link.LinkColor = Color.Blue;
               link.ActiveLinkColor = link.LinkColor;
            }

            foreach (TextBox box in SubDirNameBoxes)
            {
                box.ReadOnly = false;
                box.BackColor = Color.White;
            }

            DownloadSelectedButton.Text = "Download " + markedCount.ToString() + " marked set" + getEnding(markedCount);
            DownloadSelectedButton.Visible = markedCount > 0;
        }

        void ClearAllButton_Click(object sender, EventArgs e)
        {
            foreach (LinkLabel link in Links)
            {                 
               link.LinkColor = Color.Gray;
               link.ActiveLinkColor = link.LinkColor;
            }

            foreach (TextBox box in SubDirNameBoxes)
            {
                box.ReadOnly = true;
                box.BackColor = SystemColors.Control;
            }

            markedCount = 0;
            DownloadSelectedButton.Text = "Download " + markedCount.ToString() + " marked set" + getEnding(markedCount);
            DownloadSelectedButton.Visible = markedCount > 0;
        }

        void DownloadSelectedButton_Click(object sender, EventArgs e)
        {
            // DialogResult OK is set only after confirmation; CloseButton returns Cancel through
            // its own DialogResult.
            if (MessageBox.Show("Are you sure?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
        /// <summary>
        /// Replaces each box text with ValidateFileName's result for it.
        /// </summary>
        private void ValidatePaths()
        {
            foreach (TextBox box in SubDirNameBoxes)
            {
                box.Text = PluginControl.Instance.ValidateFileName(box.Text);
            }
        }//ValidatePaths
	}// class FoundSets
}// namespace DRARETRO
