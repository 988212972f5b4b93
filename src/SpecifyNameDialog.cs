/*
 * Dialog that gathers a subfolder name, a file name, a category, a starting number and the
 * per-post subfolder flag. Its controls are public fields, so code that opens it can fill and read
 * them. Load copies the per-post flag from Options.Instance, and FormClosing writes it back only
 * when the result is OK, so cancelling leaves the setting unchanged. The subfolder text is passed
 * through PluginControl.Instance.ValidateFileName on every change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace DRARETRO {

    public class SpecifyNameDialog : Form {
        private IContainer components;
        private Button OkButton;
        public TextBox SubDirNameBox;
        private GroupBox MainGroupBox;
        private ToolTip SubDirToolTip;
        public ComboBox FilenameBox;
        public Label StartingNumberLabel;
        public Label FileNameLabel;
        public PictureBox RefreshButton;
        public Panel FileNamePanel;
        public CheckBox SubdirForEachPostBox;
        public Panel CategoryPanel;
        public ComboBox CategoryBox;
        public Label CategoryLabel;
        public NumericUpDown StartingNumberBox;

        public SpecifyNameDialog() {
            InitializeComponent();
        }


        /// <summary>
        /// Enter trims the text and sets DialogResult to OK, which closes the dialog; Ctrl+A
        /// selects the whole name.
        /// </summary>
        private void SubDirNameBox_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                SubDirNameBox.Text = SubDirNameBox.Text.Trim();
                DialogResult = DialogResult.OK;
                return;
            }
            if (e.Control && e.KeyCode == Keys.A)
                SubDirNameBox.SelectAll();
        }

        private void SubDirNameBox_DragDrop(object sender, DragEventArgs e) {
            SubDirNameBox.Text = (string)e.Data.GetData(DataFormats.Text);
        }

        /// <summary>
        /// Text drops are the only ones accepted; any other data gets no drop effect, so the
        /// DragDrop handler is not reached.
        /// </summary>
        private void SubDirNameBox_DragEnter(object sender, DragEventArgs e) {
            if (e.Data.GetDataPresent(DataFormats.Text))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void FilenameBox_DragDrop(object sender, DragEventArgs e) {
            FilenameBox.Text = (string)e.Data.GetData(DataFormats.Text);
        }

        private void FilenameBox_DragEnter(object sender, DragEventArgs e) {
            if (e.Data.GetDataPresent(DataFormats.Text))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void SpecifyNameDialog_Load(object sender, EventArgs e) {
            SubdirForEachPostBox.Checked = Options.Instance.SubdirForEachPost;
            SubDirToolTip.SetToolTip(SubDirNameBox, "Enter subfolder name for saved files,\nor leave the box empty to save files to your default folder.\nDon't use:      / : * ? \" < > |");
            SubDirNameBox.Focus();
        }

        /// <summary>
        /// Resets the starting number to 1; the box itself allows 0 to 9999.
        /// </summary>
        private void RefreshButton_Click(object sender, EventArgs e) {
            StartingNumberBox.Value = 1;
        }

        /// <summary>
        /// Assigning Text moves the caret to the start, so the saved position is put back; editing
        /// in the middle of a name keeps the caret there after sanitizing.
        /// </summary>
        private void SubDirNameBox_TextChanged(object sender, EventArgs e) {
            int caretPosition = SubDirNameBox.SelectionStart;
            SubDirNameBox.Text = PluginControl.Instance.ValidateFileName(SubDirNameBox.Text);
            SubDirNameBox.SelectionStart = caretPosition;
        }

        /// <summary>
        /// Sending a Right arrow on entry collapses the auto-selected text and leaves the caret at
        /// its end, so typing appends rather than replaces; DropDownClosed does the same after a
        /// pick.
        /// </summary>
        private void FilenameBox_Enter(object sender, EventArgs e) {
            SendKeys.Send("{RIGHT}");
        }

        /// <summary>
        /// Enter adds the trimmed name to the drop-down list once; an exact, case-sensitive match
        /// already in Items is skipped.
        /// </summary>
        private void FilenameBox_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                FilenameBox.Text = FilenameBox.Text.Trim();
                if (!FilenameBox.Items.Contains(FilenameBox.Text))
                    FilenameBox.Items.Add(FilenameBox.Text);
            }
        }

        private void FilenameBox_DropDownClosed(object sender, EventArgs e) {
            SendKeys.Send("{RIGHT}");
        }

        private void FilenameBox_VisibleChanged(object sender, EventArgs e) {
            FilenameBox.SelectionLength = 0;
        }

        private void SpecifyNameDialog_FormClosing(object sender, FormClosingEventArgs e) {
            if (DialogResult == DialogResult.OK)
                Options.Instance.SubdirForEachPost = SubdirForEachPostBox.Checked;
        }

        private void FilenameBox_KeyDown(object sender, KeyEventArgs e) {
            if (e.Control && e.KeyCode == Keys.A)
                FilenameBox.SelectAll();
        }

        /// <summary>
        /// Trimming when focus leaves removes surrounding spaces even if the user never pressed
        /// Enter.
        /// </summary>
        private void SubDirNameBox_Validating(object sender, CancelEventArgs e) {
            SubDirNameBox.Text = SubDirNameBox.Text.Trim();
        }

        private void FilenameBox_Validating(object sender, CancelEventArgs e) {
            FilenameBox.Text = FilenameBox.Text.Trim();
        }

        /// <summary>
        /// Together with KeyPress swallowing every typed character, blocking Delete leaves picking
        /// from the list as the only way to change the category; the list starts with a single
        /// empty entry.
        /// </summary>
        private void CategoryBox_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Delete)
                e.Handled = true;
        }

        private void CategoryBox_KeyPress(object sender, KeyPressEventArgs e) {
            e.Handled = true;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new Container();
            OkButton = new Button();
            SubDirNameBox = new TextBox();
            MainGroupBox = new GroupBox();
            StartingNumberBox = new NumericUpDown();
            CategoryPanel = new Panel();
            CategoryBox = new ComboBox();
            CategoryLabel = new Label();
            FileNamePanel = new Panel();
            FilenameBox = new ComboBox();
            RefreshButton = new PictureBox();
            StartingNumberLabel = new Label();
            FileNameLabel = new Label();
            SubdirForEachPostBox = new CheckBox();
            SubDirToolTip = new ToolTip(components);
            MainGroupBox.SuspendLayout();
            ((ISupportInitialize)StartingNumberBox).BeginInit();
            CategoryPanel.SuspendLayout();
            FileNamePanel.SuspendLayout();
            ((ISupportInitialize)RefreshButton).BeginInit();
            SuspendLayout();

            OkButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            OkButton.DialogResult = DialogResult.OK;
            OkButton.FlatStyle = FlatStyle.Flat;
            OkButton.Image = Properties.Resources.ok;
            OkButton.ImageAlign = ContentAlignment.MiddleLeft;
            OkButton.Location = new Point(11, 141);
            OkButton.Name = "OkButton";
            OkButton.Size = new Size(229, 23);
            OkButton.TabIndex = 1;
            OkButton.Text = "Ok";

            SubDirNameBox.AllowDrop = true;
            SubDirNameBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            SubDirNameBox.BorderStyle = BorderStyle.FixedSingle;
            SubDirNameBox.Location = new Point(11, 12);
            SubDirNameBox.MaxLength = 250;
            SubDirNameBox.Name = "SubDirNameBox";
            SubDirNameBox.Size = new Size(229, 20);
            SubDirNameBox.TabIndex = 0;
            SubDirNameBox.TextChanged += SubDirNameBox_TextChanged;
            SubDirNameBox.DragDrop += SubDirNameBox_DragDrop;
            SubDirNameBox.DragEnter += SubDirNameBox_DragEnter;
            SubDirNameBox.KeyDown += SubDirNameBox_KeyDown;
            SubDirNameBox.Validating += SubDirNameBox_Validating;

            MainGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            MainGroupBox.Controls.Add(StartingNumberBox);
            MainGroupBox.Controls.Add(CategoryPanel);
            MainGroupBox.Controls.Add(CategoryLabel);
            MainGroupBox.Controls.Add(FileNamePanel);
            MainGroupBox.Controls.Add(RefreshButton);
            MainGroupBox.Controls.Add(StartingNumberLabel);
            MainGroupBox.Controls.Add(FileNameLabel);
            MainGroupBox.Controls.Add(OkButton);
            MainGroupBox.Controls.Add(SubDirNameBox);
            MainGroupBox.Controls.Add(SubdirForEachPostBox);
            MainGroupBox.Location = new Point(2, -2);
            MainGroupBox.Name = "MainGroupBox";
            MainGroupBox.Size = new Size(252, 173);
            MainGroupBox.TabIndex = 3;
            MainGroupBox.TabStop = false;

            StartingNumberBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            StartingNumberBox.BorderStyle = BorderStyle.FixedSingle;
            StartingNumberBox.Location = new Point(188, 90);
            StartingNumberBox.Maximum = 9999;
            StartingNumberBox.Name = "StartingNumberBox";
            StartingNumberBox.Size = new Size(52, 20);
            StartingNumberBox.TabIndex = 901;
            StartingNumberBox.Value = 1;

            CategoryPanel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            CategoryPanel.BorderStyle = BorderStyle.FixedSingle;
            CategoryPanel.Controls.Add(CategoryBox);
            CategoryPanel.Location = new Point(69, 38);
            CategoryPanel.Name = "CategoryPanel";
            CategoryPanel.Size = new Size(171, 20);
            CategoryPanel.TabIndex = 899;

            CategoryBox.AutoCompleteMode = AutoCompleteMode.Suggest;
            CategoryBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            CategoryBox.Dock = DockStyle.Fill;
            CategoryBox.FlatStyle = FlatStyle.Flat;
            CategoryBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            CategoryBox.Items.AddRange(new object[] { "" });
            CategoryBox.Location = new Point(0, 0);
            CategoryBox.MaxDropDownItems = 10;
            CategoryBox.Name = "CategoryBox";
            CategoryBox.RightToLeft = RightToLeft.No;
            CategoryBox.Size = new Size(169, 21);
            CategoryBox.TabIndex = 895;
            CategoryBox.KeyDown += CategoryBox_KeyDown;
            CategoryBox.KeyPress += CategoryBox_KeyPress;

            CategoryLabel.AutoSize = true;
            CategoryLabel.Location = new Point(8, 42);
            CategoryLabel.Name = "CategoryLabel";
            CategoryLabel.Size = new Size(52, 13);
            CategoryLabel.TabIndex = 898;
            CategoryLabel.Text = "Category:";

            FileNamePanel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            FileNamePanel.BorderStyle = BorderStyle.FixedSingle;
            FileNamePanel.Controls.Add(FilenameBox);
            FileNamePanel.Location = new Point(69, 64);
            FileNamePanel.Name = "FileNamePanel";
            FileNamePanel.Size = new Size(171, 20);
            FileNamePanel.TabIndex = 897;

            FilenameBox.AutoCompleteMode = AutoCompleteMode.Suggest;
            FilenameBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            FilenameBox.Dock = DockStyle.Fill;
            FilenameBox.FlatStyle = FlatStyle.Flat;
            FilenameBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            FilenameBox.Location = new Point(0, 0);
            FilenameBox.MaxDropDownItems = 10;
            FilenameBox.Name = "FilenameBox";
            FilenameBox.RightToLeft = RightToLeft.No;
            FilenameBox.Size = new Size(169, 21);
            FilenameBox.TabIndex = 895;
            FilenameBox.DropDownClosed += FilenameBox_DropDownClosed;
            FilenameBox.VisibleChanged += FilenameBox_VisibleChanged;
            FilenameBox.Enter += FilenameBox_Enter;
            FilenameBox.KeyDown += FilenameBox_KeyDown;
            FilenameBox.KeyUp += FilenameBox_KeyUp;
            FilenameBox.Validating += FilenameBox_Validating;

            RefreshButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            RefreshButton.Cursor = Cursors.Hand;
            RefreshButton.Image = Properties.Resources.Refresh;
            RefreshButton.Location = new Point(162, 91);
            RefreshButton.Name = "RefreshButton";
            RefreshButton.Size = new Size(20, 20);
            RefreshButton.SizeMode = PictureBoxSizeMode.CenterImage;
            RefreshButton.TabIndex = 7;
            RefreshButton.TabStop = false;
            RefreshButton.Click += RefreshButton_Click;

            StartingNumberLabel.AutoSize = true;
            StartingNumberLabel.Location = new Point(8, 93);
            StartingNumberLabel.Name = "StartingNumberLabel";
            StartingNumberLabel.Size = new Size(101, 13);
            StartingNumberLabel.TabIndex = 6;
            StartingNumberLabel.Text = "File starting number:";

            FileNameLabel.AutoSize = true;
            FileNameLabel.Location = new Point(8, 68);
            FileNameLabel.Name = "FileNameLabel";
            FileNameLabel.Size = new Size(55, 13);
            FileNameLabel.TabIndex = 5;
            FileNameLabel.Text = "File name:";

            SubdirForEachPostBox.AutoSize = true;
            SubdirForEachPostBox.BackColor = Color.Transparent;
            SubdirForEachPostBox.FlatStyle = FlatStyle.Flat;
            SubdirForEachPostBox.Location = new Point(11, 116);
            SubdirForEachPostBox.Name = "SubdirForEachPostBox";
            SubdirForEachPostBox.Size = new Size(220, 17);
            SubdirForEachPostBox.TabIndex = 900;
            SubdirForEachPostBox.Text = "Create subfolder for each post (Post  #... )";
            SubdirForEachPostBox.UseVisualStyleBackColor = false;

            SubDirToolTip.AutoPopDelay = 10000;
            SubDirToolTip.BackColor = Color.Silver;
            SubDirToolTip.ForeColor = Color.Navy;
            SubDirToolTip.InitialDelay = 500;
            SubDirToolTip.IsBalloon = true;
            SubDirToolTip.ReshowDelay = 100;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(255, 173);
            Controls.Add(MainGroupBox);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SpecifyNameDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Specify subfolder name:";
            TopMost = true;
            FormClosing += SpecifyNameDialog_FormClosing;
            Load += SpecifyNameDialog_Load;
            MainGroupBox.ResumeLayout(false);
            MainGroupBox.PerformLayout();
            ((ISupportInitialize)StartingNumberBox).EndInit();
            CategoryPanel.ResumeLayout(false);
            FileNamePanel.ResumeLayout(false);
            ((ISupportInitialize)RefreshButton).EndInit();
            ResumeLayout(false);
        }
    }
}
