/*
 * A small borderless, always-on-top form that forwards its actions to the main window through the
 * static MainWindow.myMainWindow. Dragging works in three steps: a left press records the cursor's
 * offset from the form's corner, each move while pressed places the form at cursor minus offset,
 * and the release saves the position into Options.Instance so that Agent_Load can restore it
 * later. Dropped data, clipboard links and the "F" label are all handed to main-window methods.
 * Every close resets the main window's agent menu item and its AgentActive flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRARETRO
{
    public partial class Agent : Form
    {
        /// <summary>
        /// Set in the constructor, so it refers to the most recently created Agent.
        /// </summary>
        public static Agent myAgent;

        public Agent()
        {
            InitializeComponent();
            myAgent = this;
        }

        /// <summary>
        /// Screen-pixel distance from the form's top-left corner to the cursor at the moment of the
        /// left press; form at (100,200) and cursor at (130,215) give 30 and 15.
        /// </summary>
        public int XOffset = 0;
        public int YOffset = 0;
        public bool MouseIsDown = false;

        private void CloseAgentMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
            MainWindow.myMainWindow.AgentMenuItem.Enabled = true;
            MainWindow.myMainWindow.AgentActive = false;
        }

        private void Agent_DragEnter(object sender, DragEventArgs e)
        {
            // The main window's handler decides which drag data the agent accepts.
            MainWindow.myMainWindow.AddressBox_DragEnter(sender, e);
        }

        private void Agent_DragDrop(object sender, DragEventArgs e)
        {
            MainWindow.myMainWindow.WaitLinksList_DragDrop(sender, e);
        }

        private void Agent_MouseMove(object sender, MouseEventArgs e)
        {
            if (MouseIsDown)
            {
                // Screen coordinates are used because the labels and progress bar share this
                // handler, and their e.Location would be relative to each child; with offsets
                // 30,15 and the cursor at (330,415), the form moves to (300,400).
                this.Location = new Point(MousePosition.X - XOffset, MousePosition.Y - YOffset);
            }
        }

        private void Agent_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                XOffset = MousePosition.X - this.Location.X;
                YOffset = MousePosition.Y - this.Location.Y;
                MouseIsDown = true;
            }
        }

        private void Agent_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                MouseIsDown = false;
                // The saved position is what Agent_Load reads the next time the agent opens.
                Options.Instance.AgentX = this.Location.X;
                Options.Instance.AgentY = this.Location.Y;
            }
        }

        private void Agent_Load(object sender, EventArgs e)
        {
            this.Location = new Point(Options.Instance.AgentX, Options.Instance.AgentY);
        }

        private void Agent_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A left double-click toggles the main window: it is shown and focused if hidden,
                // otherwise hidden.
                if (MainWindow.myMainWindow.Visible == false)
                {
                    MainWindow.myMainWindow.Show();
                    MainWindow.myMainWindow.Activate();
                }
                else
                {
                    MainWindow.myMainWindow.Hide();
                }
            }
        }

        private void CopyForumLinksLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Red while the label is pressed, and back to navy on release, as press feedback.
                this.CopyForumLinksLabel.ForeColor = Color.Red;
            }
        }

        private void CopyForumLinksLabel_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.CopyForumLinksLabel.ForeColor = Color.Navy;
            }
        }

        private void CopyForumLinksLabel_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                MainWindow.myMainWindow.CopyAllForumLinksAndClear();
            }
        }

        private void GetLinksFromClipboardMenuItem_Click(object sender, EventArgs e)
        {
            // Any exception from reading the clipboard is caught and ignored, so nothing is shown
            // to the user.
            try
            {
                MainWindow.myMainWindow.GetLinkFromClipboard();
            }
            catch
            {

            }
        }

        private void Agent_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close path, including the menu item's Close call.
            MainWindow.myMainWindow.AgentMenuItem.Enabled = true;
            MainWindow.myMainWindow.AgentActive = false;
        }

    }
}
