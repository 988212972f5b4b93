namespace DRARETRO.Plugins
{
    partial class PluginManager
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
            this.PluginsList = new System.Windows.Forms.ListView();
            this.NameColumn = new System.Windows.Forms.ColumnHeader();
            this.TypeColumn = new System.Windows.Forms.ColumnHeader();
            this.NewDownloadingButton = new System.Windows.Forms.Button();
            this.NewParsingButton = new System.Windows.Forms.Button();
            this.EditButton = new System.Windows.Forms.Button();
            this.DeleteButton = new System.Windows.Forms.Button();
            this.UpdateButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // PluginsList
            // 
            this.PluginsList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PluginsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.NameColumn,
            this.TypeColumn});
            this.PluginsList.FullRowSelect = true;
            this.PluginsList.GridLines = true;
            this.PluginsList.HideSelection = false;
            this.PluginsList.Location = new System.Drawing.Point(12, 12);
            this.PluginsList.MultiSelect = false;
            this.PluginsList.Name = "PluginsList";
            this.PluginsList.Size = new System.Drawing.Size(300, 260);
            this.PluginsList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.PluginsList.TabIndex = 0;
            this.PluginsList.UseCompatibleStateImageBehavior = false;
            this.PluginsList.View = System.Windows.Forms.View.Details;
            // 
            // NameColumn
            // 
            this.NameColumn.Text = "Name";
            this.NameColumn.Width = 190;
            // 
            // TypeColumn
            // 
            this.TypeColumn.Text = "Type";
            this.TypeColumn.Width = 90;
            // 
            // NewDownloadingButton
            // 
            this.NewDownloadingButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NewDownloadingButton.Image = global::DRARETRO.Properties.Resources.AddDownloading;
            this.NewDownloadingButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.NewDownloadingButton.Location = new System.Drawing.Point(318, 12);
            this.NewDownloadingButton.Name = "NewDownloadingButton";
            this.NewDownloadingButton.Size = new System.Drawing.Size(160, 23);
            this.NewDownloadingButton.TabIndex = 1;
            this.NewDownloadingButton.Text = "     New downloading plugin";
            this.NewDownloadingButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.NewDownloadingButton.UseVisualStyleBackColor = true;
            this.NewDownloadingButton.Click += new System.EventHandler(this.NewDownloadingButton_Click);
            // 
            // NewParsingButton
            // 
            this.NewParsingButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NewParsingButton.Image = global::DRARETRO.Properties.Resources.AddParsing;
            this.NewParsingButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.NewParsingButton.Location = new System.Drawing.Point(318, 41);
            this.NewParsingButton.Name = "NewParsingButton";
            this.NewParsingButton.Size = new System.Drawing.Size(160, 23);
            this.NewParsingButton.TabIndex = 2;
            this.NewParsingButton.Text = "     New parsing plugin";
            this.NewParsingButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.NewParsingButton.UseVisualStyleBackColor = true;
            this.NewParsingButton.Click += new System.EventHandler(this.NewParsingButton_Click);
            // 
            // EditButton
            // 
            this.EditButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.EditButton.Image = global::DRARETRO.Properties.Resources.Edit;
            this.EditButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.EditButton.Location = new System.Drawing.Point(318, 70);
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new System.Drawing.Size(160, 23);
            this.EditButton.TabIndex = 3;
            this.EditButton.Text = "     Edit";
            this.EditButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.EditButton.UseVisualStyleBackColor = true;
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // DeleteButton
            // 
            this.DeleteButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DeleteButton.Image = global::DRARETRO.Properties.Resources.Delete;
            this.DeleteButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DeleteButton.Location = new System.Drawing.Point(318, 99);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(160, 23);
            this.DeleteButton.TabIndex = 4;
            this.DeleteButton.Text = "     Delete";
            this.DeleteButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DeleteButton.UseVisualStyleBackColor = true;
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // UpdateButton
            // 
            this.UpdateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UpdateButton.Image = global::DRARETRO.Properties.Resources.Update;
            this.UpdateButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UpdateButton.Location = new System.Drawing.Point(318, 140);
            this.UpdateButton.Name = "UpdateButton";
            this.UpdateButton.Size = new System.Drawing.Size(160, 23);
            this.UpdateButton.TabIndex = 5;
            this.UpdateButton.Text = "     Update plugins";
            this.UpdateButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UpdateButton.UseVisualStyleBackColor = true;
            this.UpdateButton.Click += new System.EventHandler(this.UpdateButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseButton.Image = global::DRARETRO.Properties.Resources.Door;
            this.CloseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CloseButton.Location = new System.Drawing.Point(318, 249);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(160, 23);
            this.CloseButton.TabIndex = 6;
            this.CloseButton.Text = "     Close";
            this.CloseButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CloseButton.UseVisualStyleBackColor = true;
            // 
            // PluginManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(490, 284);
            this.Controls.Add(this.PluginsList);
            this.Controls.Add(this.NewDownloadingButton);
            this.Controls.Add(this.NewParsingButton);
            this.Controls.Add(this.EditButton);
            this.Controls.Add(this.DeleteButton);
            this.Controls.Add(this.UpdateButton);
            this.Controls.Add(this.CloseButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PluginManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Plugin manager";
            this.Load += new System.EventHandler(this.PluginManager_Load);
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.ListView PluginsList;
        private System.Windows.Forms.ColumnHeader NameColumn;
        private System.Windows.Forms.ColumnHeader TypeColumn;
        private System.Windows.Forms.Button NewDownloadingButton;
        private System.Windows.Forms.Button NewParsingButton;
        private System.Windows.Forms.Button EditButton;
        private System.Windows.Forms.Button DeleteButton;
        private System.Windows.Forms.Button UpdateButton;
        private System.Windows.Forms.Button CloseButton;
    }
}
