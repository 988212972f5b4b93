namespace DRARETRO
{
    partial class TimersDialog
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
            this.StartTimeCheckBox = new System.Windows.Forms.CheckBox();
            this.StartTimePicker = new System.Windows.Forms.DateTimePicker();
            this.CancelTimeCheckBox = new System.Windows.Forms.CheckBox();
            this.CancelTimePicker = new System.Windows.Forms.DateTimePicker();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // StartTimeCheckBox
            // 
            this.StartTimeCheckBox.AutoSize = true;
            this.StartTimeCheckBox.Location = new System.Drawing.Point(12, 15);
            this.StartTimeCheckBox.Name = "StartTimeCheckBox";
            this.StartTimeCheckBox.Size = new System.Drawing.Size(111, 17);
            this.StartTimeCheckBox.TabIndex = 0;
            this.StartTimeCheckBox.Text = "Start download at:";
            this.StartTimeCheckBox.UseVisualStyleBackColor = true;
            // 
            // StartTimePicker
            // 
            this.StartTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.StartTimePicker.Location = new System.Drawing.Point(140, 12);
            this.StartTimePicker.Name = "StartTimePicker";
            this.StartTimePicker.ShowUpDown = true;
            this.StartTimePicker.Size = new System.Drawing.Size(90, 20);
            this.StartTimePicker.TabIndex = 1;
            // 
            // CancelTimeCheckBox
            // 
            this.CancelTimeCheckBox.AutoSize = true;
            this.CancelTimeCheckBox.Location = new System.Drawing.Point(12, 44);
            this.CancelTimeCheckBox.Name = "CancelTimeCheckBox";
            this.CancelTimeCheckBox.Size = new System.Drawing.Size(120, 17);
            this.CancelTimeCheckBox.TabIndex = 2;
            this.CancelTimeCheckBox.Text = "Cancel download at:";
            this.CancelTimeCheckBox.UseVisualStyleBackColor = true;
            // 
            // CancelTimePicker
            // 
            this.CancelTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.CancelTimePicker.Location = new System.Drawing.Point(140, 41);
            this.CancelTimePicker.Name = "CancelTimePicker";
            this.CancelTimePicker.ShowUpDown = true;
            this.CancelTimePicker.Size = new System.Drawing.Size(90, 20);
            this.CancelTimePicker.TabIndex = 3;
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OkButton.Image = global::DRARETRO.Properties.Resources.ok;
            this.OkButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.OkButton.Location = new System.Drawing.Point(44, 75);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(90, 23);
            this.OkButton.TabIndex = 4;
            this.OkButton.Text = "   Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            // 
            // CancButton
            // 
            this.CancButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CancButton.Image = global::DRARETRO.Properties.Resources.Delete;
            this.CancButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CancButton.Location = new System.Drawing.Point(140, 75);
            this.CancButton.Name = "CancButton";
            this.CancButton.Size = new System.Drawing.Size(90, 23);
            this.CancButton.TabIndex = 5;
            this.CancButton.Text = "      Cancel";
            this.CancButton.UseVisualStyleBackColor = true;
            // 
            // TimersDialog
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancButton;
            this.ClientSize = new System.Drawing.Size(242, 110);
            this.Controls.Add(this.StartTimeCheckBox);
            this.Controls.Add(this.StartTimePicker);
            this.Controls.Add(this.CancelTimeCheckBox);
            this.Controls.Add(this.CancelTimePicker);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CancButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TimersDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Timers";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public System.Windows.Forms.CheckBox StartTimeCheckBox;
        public System.Windows.Forms.DateTimePicker StartTimePicker;
        public System.Windows.Forms.CheckBox CancelTimeCheckBox;
        public System.Windows.Forms.DateTimePicker CancelTimePicker;
        public System.Windows.Forms.Button OkButton;
        public System.Windows.Forms.Button CancButton;
    }
}
