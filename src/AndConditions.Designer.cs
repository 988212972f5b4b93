namespace DRARETRO
{
    partial class AndConditions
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AndConditions));
            this.OkButton = new System.Windows.Forms.Button();
            this.CancButton = new System.Windows.Forms.Button();
            this.AndConditionsList = new System.Windows.Forms.ListView();
            this.VariableColumn = new System.Windows.Forms.ColumnHeader();
            this.CheckingTypeColumn = new System.Windows.Forms.ColumnHeader();
            this.CheckWithColumn = new System.Windows.Forms.ColumnHeader();
            this.EditConButton = new System.Windows.Forms.Button();
            this.AddConButton = new System.Windows.Forms.Button();
            this.RemoveConButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OkButton.Image = global::DRARETRO.Properties.Resources.ok;
            this.OkButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.OkButton.Location = new System.Drawing.Point(368, 192);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(90, 23);
            this.OkButton.TabIndex = 1;
            this.OkButton.Text = "   Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            // 
            // CancButton
            // 
            this.CancButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CancButton.Image = global::DRARETRO.Properties.Resources.Delete;
            this.CancButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CancButton.Location = new System.Drawing.Point(464, 192);
            this.CancButton.Name = "CancButton";
            this.CancButton.Size = new System.Drawing.Size(90, 23);
            this.CancButton.TabIndex = 1;
            this.CancButton.Text = "      Cancel";
            this.CancButton.UseVisualStyleBackColor = true;
            // 
            // AndConditionsList
            // 
            this.AndConditionsList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AndConditionsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.VariableColumn,
            this.CheckingTypeColumn,
            this.CheckWithColumn});
            this.AndConditionsList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.AndConditionsList.FullRowSelect = true;
            this.AndConditionsList.GridLines = true;
            this.AndConditionsList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.AndConditionsList.HideSelection = false;
            this.AndConditionsList.Location = new System.Drawing.Point(12, 12);
            this.AndConditionsList.Name = "AndConditionsList";
            this.AndConditionsList.Size = new System.Drawing.Size(446, 174);
            this.AndConditionsList.TabIndex = 5;
            this.AndConditionsList.UseCompatibleStateImageBehavior = false;
            this.AndConditionsList.View = System.Windows.Forms.View.Details;
            this.AndConditionsList.DoubleClick += new System.EventHandler(this.ConditionsList_DoubleClick);
            this.AndConditionsList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConditionsList_KeyDown);
            // 
            // VariableColumn
            // 
            this.VariableColumn.Text = "Variable to check";
            this.VariableColumn.Width = 140;
            // 
            // CheckingTypeColumn
            // 
            this.CheckingTypeColumn.Text = "Checking type";
            this.CheckingTypeColumn.Width = 110;
            // 
            // CheckWithColumn
            // 
            this.CheckWithColumn.Text = "Check with";
            this.CheckWithColumn.Width = 170;
            // 
            // EditConButton
            // 
            this.EditConButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.EditConButton.Image = global::DRARETRO.Properties.Resources.Edit;
            this.EditConButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.EditConButton.Location = new System.Drawing.Point(464, 41);
            this.EditConButton.Name = "EditConButton";
            this.EditConButton.Size = new System.Drawing.Size(90, 23);
            this.EditConButton.TabIndex = 6;
            this.EditConButton.Text = "     Edit";
            this.EditConButton.UseVisualStyleBackColor = true;
            this.EditConButton.Click += new System.EventHandler(this.EditConButton_Click);
            // 
            // AddConButton
            // 
            this.AddConButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AddConButton.Image = global::DRARETRO.Properties.Resources.Add;
            this.AddConButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.AddConButton.Location = new System.Drawing.Point(464, 12);
            this.AddConButton.Name = "AddConButton";
            this.AddConButton.Size = new System.Drawing.Size(90, 23);
            this.AddConButton.TabIndex = 3;
            this.AddConButton.Text = "     Add New";
            this.AddConButton.UseVisualStyleBackColor = true;
            this.AddConButton.Click += new System.EventHandler(this.AddConButton_Click);
            // 
            // RemoveConButton
            // 
            this.RemoveConButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RemoveConButton.Image = global::DRARETRO.Properties.Resources.Delete;
            this.RemoveConButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RemoveConButton.Location = new System.Drawing.Point(464, 70);
            this.RemoveConButton.Name = "RemoveConButton";
            this.RemoveConButton.Size = new System.Drawing.Size(90, 23);
            this.RemoveConButton.TabIndex = 4;
            this.RemoveConButton.Text = "     Remove";
            this.RemoveConButton.UseVisualStyleBackColor = true;
            this.RemoveConButton.Click += new System.EventHandler(this.RemoveConButton_Click);
            // 
            // AndConditions
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancButton;
            this.ClientSize = new System.Drawing.Size(566, 227);
            this.Controls.Add(this.AndConditionsList);
            this.Controls.Add(this.EditConButton);
            this.Controls.Add(this.AddConButton);
            this.Controls.Add(this.RemoveConButton);
            this.Controls.Add(this.CancButton);
            this.Controls.Add(this.OkButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AndConditions";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "\"AND\" Conditions";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CancButton;
        public System.Windows.Forms.ListView AndConditionsList;
        private System.Windows.Forms.ColumnHeader VariableColumn;
        private System.Windows.Forms.ColumnHeader CheckingTypeColumn;
        private System.Windows.Forms.ColumnHeader CheckWithColumn;
        private System.Windows.Forms.Button EditConButton;
        private System.Windows.Forms.Button AddConButton;
        private System.Windows.Forms.Button RemoveConButton;
    }
}
