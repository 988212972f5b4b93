using System;
using System.Windows.Forms;

namespace DRARETRO
{
    public partial class AddNewReplaceItem : Form
    {
        public AddNewReplaceItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OK is enabled only while both the name and the link hold text.
        /// </summary>
        private void Box_TextChanged(object sender, EventArgs e)
        {
            OkButton.Enabled = NameBox.Text.Trim() != "" && LinkBox.Text.Trim() != "";
        }

        /// <summary>
        /// GetLinks trims the address before it looks the name up, so both are trimmed on OK.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                NameBox.Text = NameBox.Text.Trim();
                LinkBox.Text = LinkBox.Text.Trim();
            }
            base.OnFormClosing(e);
        }
    }
}
