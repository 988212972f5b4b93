namespace DRARETRO
{
    partial class AddCondition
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
            this.OkButton = new System.Windows.Forms.Button();
            this.CancButton = new System.Windows.Forms.Button();
            this.conParLabel = new System.Windows.Forms.Label();
            this.conTypeLabel = new System.Windows.Forms.Label();
            this.conValLabel = new System.Windows.Forms.Label();
            this.conParBox = new System.Windows.Forms.ComboBox();
            this.conTypeBox = new System.Windows.Forms.ComboBox();
            this.conValBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OkButton.Image = global::DRARETRO.Properties.Resources.ok;
            this.OkButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.OkButton.Location = new System.Drawing.Point(268, 58);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(90, 23);
            this.OkButton.TabIndex = 3;
            this.OkButton.Text = "   Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            // 
            // CancButton
            // 
            this.CancButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CancButton.Image = global::DRARETRO.Properties.Resources.Delete;
            this.CancButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CancButton.Location = new System.Drawing.Point(364, 58);
            this.CancButton.Name = "CancButton";
            this.CancButton.Size = new System.Drawing.Size(90, 23);
            this.CancButton.TabIndex = 4;
            this.CancButton.Text = "      Cancel";
            this.CancButton.UseVisualStyleBackColor = true;
            // 
            // conParLabel
            // 
            this.conParLabel.AutoSize = true;
            this.conParLabel.Location = new System.Drawing.Point(12, 9);
            this.conParLabel.Name = "conParLabel";
            this.conParLabel.Size = new System.Drawing.Size(89, 13);
            this.conParLabel.TabIndex = 5;
            this.conParLabel.Text = "Variable to check";
            // 
            // conTypeLabel
            // 
            this.conTypeLabel.AutoSize = true;
            this.conTypeLabel.Location = new System.Drawing.Point(148, 9);
            this.conTypeLabel.Name = "conTypeLabel";
            this.conTypeLabel.Size = new System.Drawing.Size(74, 13);
            this.conTypeLabel.TabIndex = 6;
            this.conTypeLabel.Text = "Checking type";
            // 
            // conValLabel
            // 
            this.conValLabel.AutoSize = true;
            this.conValLabel.Location = new System.Drawing.Point(274, 9);
            this.conValLabel.Name = "conValLabel";
            this.conValLabel.Size = new System.Drawing.Size(59, 13);
            this.conValLabel.TabIndex = 7;
            this.conValLabel.Text = "Check with";
            // 
            // conParBox
            // 
            this.conParBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.conParBox.Items.AddRange(new object[] {
            "pageURL",
            "imageLink",
            "previewLink"});
            this.conParBox.Location = new System.Drawing.Point(12, 25);
            this.conParBox.Name = "conParBox";
            this.conParBox.Size = new System.Drawing.Size(130, 21);
            this.conParBox.TabIndex = 0;
            // 
            // conTypeBox
            // 
            this.conTypeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.conTypeBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.conTypeBox.Items.AddRange(new object[] {
            "Contains",
            "Doesn't contain",
            "Starts with",
            "Doesn't start with",
            "Ends with",
            "Doesn't end with"});
            this.conTypeBox.Location = new System.Drawing.Point(148, 25);
            this.conTypeBox.Name = "conTypeBox";
            this.conTypeBox.Size = new System.Drawing.Size(120, 21);
            this.conTypeBox.TabIndex = 1;
            this.conTypeBox.SelectedIndex = 0;
            // 
            // conValBox
            // 
            this.conValBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.conValBox.Location = new System.Drawing.Point(274, 25);
            this.conValBox.Name = "conValBox";
            this.conValBox.Size = new System.Drawing.Size(180, 20);
            this.conValBox.TabIndex = 2;
            // 
            // AddCondition
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancButton;
            this.ClientSize = new System.Drawing.Size(466, 93);
            this.Controls.Add(this.conParLabel);
            this.Controls.Add(this.conTypeLabel);
            this.Controls.Add(this.conValLabel);
            this.Controls.Add(this.conParBox);
            this.Controls.Add(this.conTypeBox);
            this.Controls.Add(this.conValBox);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CancButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddCondition";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add new \"AND\" condition";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CancButton;
        private System.Windows.Forms.Label conParLabel;
        private System.Windows.Forms.Label conTypeLabel;
        private System.Windows.Forms.Label conValLabel;
        public System.Windows.Forms.ComboBox conParBox;
        public System.Windows.Forms.ComboBox conTypeBox;
        public System.Windows.Forms.TextBox conValBox;
    }
}
