/*
 * Prompt asking whether to retry after a download ends with errors. While the attempt count is
 * within the configured limit, a one-second countdown presses Yes on its own; either way of
 * pressing Yes increments RetryAttempt.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRARETRO {
        public class ReTryDialog : Form {
            /// <summary>
            /// Countdown shown on the Yes button: ticks display 9 down to 0, and the tick showing 0
            /// clicks Yes, about ten seconds after Load.
            /// </summary>
            private int Count = 9;
            public int  RetryAttempt;

            private IContainer components;
            private GroupBox groupBox1;
            private PictureBox PictureBox;
            private Button YesButton;
            private Button NoButton;
            private Timer ReTryTimer;
            public Label MessageLabel;
            
            public ReTryDialog() {
                InitializeComponent();
            }
            
            private void ReTryTimer_Tick(object sender, EventArgs e) {
                YesButton.Text = "Yes ... " + Count.ToString();
                if (Count == 0){
                    ReTryTimer.Dispose();
                    YesButton.PerformClick();
                }
                Count--;
            }

            /// <summary>
            /// When RetryAttempt already exceeds Options.Instance.MaximumGlobalRetries the timer
            /// never starts, so the user must choose.
            /// </summary>
            private void ReTryDialog_Load(object sender, EventArgs e) {
                if (RetryAttempt <= Options.Instance.MaximumGlobalRetries)
                    ReTryTimer.Start();
            }

             private void ReTryDialog_FormClosing(object sender, FormClosingEventArgs e) {
                ReTryTimer.Dispose();
            }

         /// <summary>
         /// Runs for manual and timer-driven clicks alike, so both are counted; the button's
         /// DialogResult of Yes is what ends a ShowDialog call.
         /// </summary>
         private void YesButton_Click(object sender, EventArgs e) {
            RetryAttempt++;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new Container();
            groupBox1 = new GroupBox();
            MessageLabel = new Label();
            NoButton = new Button();
            PictureBox = new PictureBox();
            YesButton = new Button();
            ReTryTimer = new Timer(components);
            groupBox1.SuspendLayout();
            ((ISupportInitialize)PictureBox).BeginInit();
            SuspendLayout();

            groupBox1.Controls.Add(MessageLabel);
            groupBox1.Controls.Add(NoButton);
            groupBox1.Controls.Add(PictureBox);
            groupBox1.Controls.Add(YesButton);
            groupBox1.Location = new Point(1, -4);
            groupBox1.Margin = new Padding(4);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new Padding(4);
            groupBox1.Size = new Size(303, 139);
            groupBox1.TabIndex = 4;
            groupBox1.TabStop = false;

            MessageLabel.Location = new Point(104, 23);
            MessageLabel.Margin = new Padding(4, 0, 4, 0);
            MessageLabel.Name = "MessageLabel";
            MessageLabel.Size = new Size(183, 76);
            MessageLabel.TabIndex = 10;
            MessageLabel.Text = "Info";

            NoButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            NoButton.DialogResult = DialogResult.No;
            NoButton.FlatStyle = FlatStyle.Flat;
            NoButton.Image = Properties.Resources.Delete;
            NoButton.ImageAlign = ContentAlignment.MiddleLeft;
            NoButton.Location = new Point(157, 103);
            NoButton.Margin = new Padding(4);
            NoButton.Name = "NoButton";
            NoButton.Size = new Size(129, 28);
            NoButton.TabIndex = 8;
            NoButton.Text = "No";

            PictureBox.Cursor = Cursors.Default;
            PictureBox.Image = Properties.Resources.ReTry;
            PictureBox.Location = new Point(15, 23);
            PictureBox.Margin = new Padding(4);
            PictureBox.Name = "PictureBox";
            PictureBox.Size = new Size(48, 48);
            PictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
            PictureBox.TabIndex = 7;
            PictureBox.TabStop = false;

            YesButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            YesButton.DialogResult = DialogResult.Yes;
            YesButton.FlatStyle = FlatStyle.Flat;
            YesButton.Image = Properties.Resources.ok;
            YesButton.ImageAlign = ContentAlignment.MiddleLeft;
            YesButton.Location = new Point(15, 103);
            YesButton.Margin = new Padding(4);
            YesButton.Name = "YesButton";
            YesButton.Size = new Size(124, 28);
            YesButton.TabIndex = 1;
            YesButton.Text = "Yes";
            YesButton.Click += YesButton_Click;

            ReTryTimer.Interval = 1000;
            ReTryTimer.Tick += ReTryTimer_Tick;

            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(305, 137);
            Controls.Add(groupBox1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Margin = new Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ReTryDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Download completed with errors!";
            TopMost = true;
            FormClosing += ReTryDialog_FormClosing;
            Load += ReTryDialog_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((ISupportInitialize)PictureBox).EndInit();
            ResumeLayout(false);
        }

    }
}
