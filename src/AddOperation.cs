using System;
using System.Windows.Forms;

namespace DRARETRO
{
    /// <summary>
    /// One plugin operation. The caller reads the selected tab's text and that tab's boxes.
    /// </summary>
    public partial class AddOperation : Form
    {
        public AddOperation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The caller sets only asnParRButton, so "(val)" follows it.
        /// </summary>
        private void asnParRButton_CheckedChanged(object sender, EventArgs e)
        {
            asnValRButton.Checked = !asnParRButton.Checked;
        }
    }
}
