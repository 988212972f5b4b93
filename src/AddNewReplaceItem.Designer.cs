using System.Drawing;
using System.Windows.Forms;

namespace DRARETRO
{
    partial class AddNewReplaceItem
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
            label1 = new Label();
            NameBox = new TextBox();
            label2 = new Label();
            LinkBox = new TextBox();
            OkButton = new Button();
            CancButton = new Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 15);
            label1.Name = "label1";
            label1.Text = "Name:";
            // 
            // NameBox
            // 
            NameBox.BorderStyle = BorderStyle.FixedSingle;
            NameBox.Location = new Point(60, 12);
            NameBox.Name = "NameBox";
            NameBox.Size = new Size(402, 20);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(12, 41);
            label2.Name = "label2";
            label2.Text = "Link:";
            // 
            // LinkBox
            // 
            LinkBox.BorderStyle = BorderStyle.FixedSingle;
            LinkBox.Location = new Point(60, 38);
            LinkBox.Name = "LinkBox";
            LinkBox.Size = new Size(402, 20);
            // 
            // OkButton
            // 
            OkButton.DialogResult = DialogResult.OK;
            OkButton.FlatStyle = FlatStyle.Flat;
            OkButton.Image = Properties.Resources.ok;
            OkButton.ImageAlign = ContentAlignment.MiddleLeft;
            OkButton.Location = new Point(276, 70);
            OkButton.Name = "OkButton";
            OkButton.Size = new Size(90, 23);
            OkButton.Text = "   Ok";
            // 
            // CancButton
            // 
            CancButton.DialogResult = DialogResult.Cancel;
            CancButton.FlatStyle = FlatStyle.Flat;
            CancButton.Image = Properties.Resources.Delete;
            CancButton.ImageAlign = ContentAlignment.MiddleLeft;
            CancButton.Location = new Point(372, 70);
            CancButton.Name = "CancButton";
            CancButton.Size = new Size(90, 23);
            CancButton.Text = "      Cancel";
            // 
            // AddNewReplaceItem
            // 
            AcceptButton = OkButton;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = CancButton;
            ClientSize = new Size(474, 105);
            Controls.Add(label1);
            Controls.Add(NameBox);
            Controls.Add(label2);
            Controls.Add(LinkBox);
            Controls.Add(OkButton);
            Controls.Add(CancButton);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AddNewReplaceItem";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Add new auto-replace item";
            ResumeLayout(false);
            PerformLayout();
        }

        private Label label1;
        public TextBox NameBox;
        private Label label2;
        public TextBox LinkBox;
        private Button OkButton;
        private Button CancButton;
    }
}
