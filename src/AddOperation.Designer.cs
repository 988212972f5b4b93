namespace DRARETRO
{
    partial class AddOperation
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
            this.OperationsTabControl = new System.Windows.Forms.TabControl();
            this.asnTabPage = new System.Windows.Forms.TabPage();
            this.asnResBox = new System.Windows.Forms.TextBox();
            this.asnResLabel = new System.Windows.Forms.Label();
            this.asnPar1Box = new System.Windows.Forms.TextBox();
            this.asnPar2Box = new System.Windows.Forms.TextBox();
            this.idxTabPage = new System.Windows.Forms.TabPage();
            this.idxResBox = new System.Windows.Forms.TextBox();
            this.idxResLabel = new System.Windows.Forms.Label();
            this.idxPar1Box = new System.Windows.Forms.TextBox();
            this.idxPar1Label = new System.Windows.Forms.Label();
            this.idxPar2Box = new System.Windows.Forms.TextBox();
            this.idxPar2Label = new System.Windows.Forms.Label();
            this.subTabPage = new System.Windows.Forms.TabPage();
            this.subResBox = new System.Windows.Forms.TextBox();
            this.subResLabel = new System.Windows.Forms.Label();
            this.subPar1Box = new System.Windows.Forms.TextBox();
            this.subPar1Label = new System.Windows.Forms.Label();
            this.subPar2Box = new System.Windows.Forms.TextBox();
            this.subPar2Label = new System.Windows.Forms.Label();
            this.remTabPage = new System.Windows.Forms.TabPage();
            this.remResBox = new System.Windows.Forms.TextBox();
            this.remResLabel = new System.Windows.Forms.Label();
            this.remPar1Box = new System.Windows.Forms.TextBox();
            this.remPar1Label = new System.Windows.Forms.Label();
            this.remPar2Box = new System.Windows.Forms.TextBox();
            this.remPar2Label = new System.Windows.Forms.Label();
            this.rplTabPage = new System.Windows.Forms.TabPage();
            this.rplResBox = new System.Windows.Forms.TextBox();
            this.rplResLabel = new System.Windows.Forms.Label();
            this.rplPar1Box = new System.Windows.Forms.TextBox();
            this.rplPar1Label = new System.Windows.Forms.Label();
            this.rplPar2Box = new System.Windows.Forms.TextBox();
            this.rplPar2Label = new System.Windows.Forms.Label();
            this.rplPar3Box = new System.Windows.Forms.TextBox();
            this.rplPar3Label = new System.Windows.Forms.Label();
            this.insTabPage = new System.Windows.Forms.TabPage();
            this.insResBox = new System.Windows.Forms.TextBox();
            this.insResLabel = new System.Windows.Forms.Label();
            this.insPar1Box = new System.Windows.Forms.TextBox();
            this.insPar1Label = new System.Windows.Forms.Label();
            this.insPar2Box = new System.Windows.Forms.TextBox();
            this.insPar2Label = new System.Windows.Forms.Label();
            this.insPar3Box = new System.Windows.Forms.TextBox();
            this.insPar3Label = new System.Windows.Forms.Label();
            this.addTabPage = new System.Windows.Forms.TabPage();
            this.addResBox = new System.Windows.Forms.TextBox();
            this.addResLabel = new System.Windows.Forms.Label();
            this.addPar1Box = new System.Windows.Forms.TextBox();
            this.addPar1Label = new System.Windows.Forms.Label();
            this.addPar2Box = new System.Windows.Forms.TextBox();
            this.addPar2Label = new System.Windows.Forms.Label();
            this.sbtTabPage = new System.Windows.Forms.TabPage();
            this.sbtResBox = new System.Windows.Forms.TextBox();
            this.sbtResLabel = new System.Windows.Forms.Label();
            this.sbtPar1Box = new System.Windows.Forms.TextBox();
            this.sbtPar1Label = new System.Windows.Forms.Label();
            this.sbtPar2Box = new System.Windows.Forms.TextBox();
            this.sbtPar2Label = new System.Windows.Forms.Label();
            this.asnParRButton = new System.Windows.Forms.RadioButton();
            this.asnValRButton = new System.Windows.Forms.RadioButton();
            this.VariablesLabel = new System.Windows.Forms.Label();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancButton = new System.Windows.Forms.Button();
            this.OperationsTabControl.SuspendLayout();
            this.asnTabPage.SuspendLayout();
            this.idxTabPage.SuspendLayout();
            this.subTabPage.SuspendLayout();
            this.remTabPage.SuspendLayout();
            this.rplTabPage.SuspendLayout();
            this.insTabPage.SuspendLayout();
            this.addTabPage.SuspendLayout();
            this.sbtTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // OperationsTabControl
            // 
            this.OperationsTabControl.Controls.Add(this.asnTabPage);
            this.OperationsTabControl.Controls.Add(this.idxTabPage);
            this.OperationsTabControl.Controls.Add(this.subTabPage);
            this.OperationsTabControl.Controls.Add(this.remTabPage);
            this.OperationsTabControl.Controls.Add(this.rplTabPage);
            this.OperationsTabControl.Controls.Add(this.insTabPage);
            this.OperationsTabControl.Controls.Add(this.addTabPage);
            this.OperationsTabControl.Controls.Add(this.sbtTabPage);
            this.OperationsTabControl.Location = new System.Drawing.Point(12, 12);
            this.OperationsTabControl.Multiline = true;
            this.OperationsTabControl.Name = "OperationsTabControl";
            this.OperationsTabControl.SelectedIndex = 0;
            this.OperationsTabControl.Size = new System.Drawing.Size(500, 170);
            this.OperationsTabControl.TabIndex = 0;
            // 
            // asnTabPage
            // 
            this.asnTabPage.Controls.Add(this.asnResBox);
            this.asnTabPage.Controls.Add(this.asnResLabel);
            this.asnTabPage.Controls.Add(this.asnPar1Box);
            this.asnTabPage.Controls.Add(this.asnPar2Box);
            this.asnTabPage.Controls.Add(this.asnParRButton);
            this.asnTabPage.Controls.Add(this.asnValRButton);
            this.asnTabPage.Location = new System.Drawing.Point(4, 40);
            this.asnTabPage.Name = "asnTabPage";
            this.asnTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.asnTabPage.Size = new System.Drawing.Size(492, 126);
            this.asnTabPage.TabIndex = 0;
            this.asnTabPage.Text = "Assignment";
            this.asnTabPage.UseVisualStyleBackColor = true;
            // 
            // asnResLabel
            // 
            this.asnResLabel.AutoSize = true;
            this.asnResLabel.Location = new System.Drawing.Point(10, 15);
            this.asnResLabel.Name = "asnResLabel";
            this.asnResLabel.Size = new System.Drawing.Size(42, 13);
            this.asnResLabel.TabIndex = 10;
            this.asnResLabel.Text = "Result:";
            // 
            // asnResBox
            // 
            this.asnResBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.asnResBox.Location = new System.Drawing.Point(100, 12);
            this.asnResBox.Name = "asnResBox";
            this.asnResBox.Size = new System.Drawing.Size(380, 20);
            this.asnResBox.TabIndex = 0;
            // 
            // asnParRButton
            // 
            this.asnParRButton.AutoSize = true;
            this.asnParRButton.Checked = true;
            this.asnParRButton.Location = new System.Drawing.Point(10, 39);
            this.asnParRButton.Name = "asnParRButton";
            this.asnParRButton.Size = new System.Drawing.Size(50, 17);
            this.asnParRButton.TabIndex = 1;
            this.asnParRButton.TabStop = true;
            this.asnParRButton.Text = "(var)";
            this.asnParRButton.UseVisualStyleBackColor = true;
            this.asnParRButton.CheckedChanged += new System.EventHandler(this.asnParRButton_CheckedChanged);
            // 
            // asnPar1Box
            // 
            this.asnPar1Box.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.asnPar1Box.Location = new System.Drawing.Point(100, 38);
            this.asnPar1Box.Name = "asnPar1Box";
            this.asnPar1Box.Size = new System.Drawing.Size(380, 20);
            this.asnPar1Box.TabIndex = 2;
            // 
            // asnValRButton
            // 
            this.asnValRButton.AutoSize = true;
            this.asnValRButton.Location = new System.Drawing.Point(10, 65);
            this.asnValRButton.Name = "asnValRButton";
            this.asnValRButton.Size = new System.Drawing.Size(50, 17);
            this.asnValRButton.TabIndex = 3;
            this.asnValRButton.Text = "(val)";
            this.asnValRButton.UseVisualStyleBackColor = true;
            // 
            // asnPar2Box
            // 
            this.asnPar2Box.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.asnPar2Box.Location = new System.Drawing.Point(100, 64);
            this.asnPar2Box.Name = "asnPar2Box";
            this.asnPar2Box.Size = new System.Drawing.Size(380, 20);
            this.asnPar2Box.TabIndex = 4;
            // 
            // idxTabPage
            // 
            this.idxTabPage.Controls.Add(this.idxResBox);
            this.idxTabPage.Controls.Add(this.idxResLabel);
            this.idxTabPage.Controls.Add(this.idxPar1Box);
            this.idxTabPage.Controls.Add(this.idxPar1Label);
            this.idxTabPage.Controls.Add(this.idxPar2Box);
            this.idxTabPage.Controls.Add(this.idxPar2Label);
            this.idxTabPage.Location = new System.Drawing.Point(4, 40);
            this.idxTabPage.Name = "idxTabPage";
            this.idxTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.idxTabPage.Size = new System.Drawing.Size(492, 126);
            this.idxTabPage.TabIndex = 1;
            this.idxTabPage.Text = "Index of";
            this.idxTabPage.UseVisualStyleBackColor = true;
            // 
            // idxResLabel
            // 
            this.idxResLabel.AutoSize = true;
            this.idxResLabel.Location = new System.Drawing.Point(10, 15);
            this.idxResLabel.Name = "idxResLabel";
            this.idxResLabel.Size = new System.Drawing.Size(78, 13);
            this.idxResLabel.TabIndex = 10;
            this.idxResLabel.Text = "Result (int):";
            // 
            // idxResBox
            // 
            this.idxResBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.idxResBox.Location = new System.Drawing.Point(100, 12);
            this.idxResBox.Name = "idxResBox";
            this.idxResBox.Size = new System.Drawing.Size(380, 20);
            this.idxResBox.TabIndex = 0;
            // 
            // idxPar1Label
            // 
            this.idxPar1Label.AutoSize = true;
            this.idxPar1Label.Location = new System.Drawing.Point(10, 41);
            this.idxPar1Label.Name = "idxPar1Label";
            this.idxPar1Label.Size = new System.Drawing.Size(60, 13);
            this.idxPar1Label.TabIndex = 11;
            this.idxPar1Label.Text = "Search in:";
            // 
            // idxPar1Box
            // 
            this.idxPar1Box.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.idxPar1Box.Location = new System.Drawing.Point(100, 38);
            this.idxPar1Box.Name = "idxPar1Box";
            this.idxPar1Box.Size = new System.Drawing.Size(380, 20);
            this.idxPar1Box.TabIndex = 2;
            // 
            // idxPar2Label
            // 
            this.idxPar2Label.AutoSize = true;
            this.idxPar2Label.Location = new System.Drawing.Point(10, 67);
            this.idxPar2Label.Name = "idxPar2Label";
            this.idxPar2Label.Size = new System.Drawing.Size(66, 13);
            this.idxPar2Label.TabIndex = 12;
            this.idxPar2Label.Text = "Search for:";
            // 
            // idxPar2Box
            // 
            this.idxPar2Box.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.idxPar2Box.Location = new System.Drawing.Point(100, 64);
            this.idxPar2Box.Name = "idxPar2Box";
            this.idxPar2Box.Size = new System.Drawing.Size(380, 20);
            this.idxPar2Box.TabIndex = 4;
            // 
            // subTabPage
            // 
            this.subTabPage.Controls.Add(this.subResBox);
            this.subTabPage.Controls.Add(this.subResLabel);
            this.subTabPage.Controls.Add(this.subPar1Box);
            this.subTabPage.Controls.Add(this.subPar1Label);
            this.subTabPage.Controls.Add(this.subPar2Box);
            this.subTabPage.Controls.Add(this.subPar2Label);
            this.subTabPage.Location = new System.Drawing.Point(4, 40);
            this.subTabPage.Name = "subTabPage";
            this.subTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.subTabPage.Size = new System.Drawing.Size(492, 126);
            this.subTabPage.TabIndex = 2;
            this.subTabPage.Text = "Substring";
            this.subTabPage.UseVisualStyleBackColor = true;
            // 
            // subResLabel
            // 
            this.subResLabel.AutoSize = true;
            this.subResLabel.Location = new System.Drawing.Point(10, 15);
            this.subResLabel.Name = "subResLabel";
            this.subResLabel.Size = new System.Drawing.Size(42, 13);
            this.subResLabel.TabIndex = 10;
            this.subResLabel.Text = "Result:";
            // 
            // subResBox
            // 
            this.subResBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.subResBox.Location = new System.Drawing.Point(100, 12);
            this.subResBox.Name = "subResBox";
            this.subResBox.Size = new System.Drawing.Size(380, 20);
            this.subResBox.TabIndex = 0;
            // 
            // subPar1Label
            // 
            this.subPar1Label.AutoSize = true;
            this.subPar1Label.Location = new System.Drawing.Point(10, 41);
            this.subPar1Label.Name = "subPar1Label";
            this.subPar1Label.Size = new System.Drawing.Size(42, 13);
            this.subPar1Label.TabIndex = 11;
            this.subPar1Label.Text = "String:";
            // 
            // subPar1Box
            // 
            this.subPar1Box.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.subPar1Box.Location = new System.Drawing.Point(100, 38);
            this.subPar1Box.Name = "subPar1Box";
            this.subPar1Box.Size = new System.Drawing.Size(380, 20);
            this.subPar1Box.TabIndex = 2;
            // 
            // subPar2Label
            // 
            this.subPar2Label.AutoSize = true;
            this.subPar2Label.Location = new System.Drawing.Point(10, 67);
            this.subPar2Label.Name = "subPar2Label";
            this.subPar2Label.Size = new System.Drawing.Size(72, 13);
            this.subPar2Label.TabIndex = 12;
            this.subPar2Label.Text = "Start index:";
            // 
            // subPar2Box
            // 
            this.subPar2Box.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.subPar2Box.Location = new System.Drawing.Point(100, 64);
            this.subPar2Box.Name = "subPar2Box";
            this.subPar2Box.Size = new System.Drawing.Size(380, 20);
            this.subPar2Box.TabIndex = 4;
            // 
            // remTabPage
            // 
            this.remTabPage.Controls.Add(this.remResBox);
            this.remTabPage.Controls.Add(this.remResLabel);
            this.remTabPage.Controls.Add(this.remPar1Box);
            this.remTabPage.Controls.Add(this.remPar1Label);
            this.remTabPage.Controls.Add(this.remPar2Box);
            this.remTabPage.Controls.Add(this.remPar2Label);
            this.remTabPage.Location = new System.Drawing.Point(4, 40);
            this.remTabPage.Name = "remTabPage";
            this.remTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.remTabPage.Size = new System.Drawing.Size(492, 126);
            this.remTabPage.TabIndex = 3;
            this.remTabPage.Text = "Remove";
            this.remTabPage.UseVisualStyleBackColor = true;
            // 
            // remResLabel
            // 
            this.remResLabel.AutoSize = true;
            this.remResLabel.Location = new System.Drawing.Point(10, 15);
            this.remResLabel.Name = "remResLabel";
            this.remResLabel.Size = new System.Drawing.Size(42, 13);
            this.remResLabel.TabIndex = 10;
            this.remResLabel.Text = "Result:";
            // 
            // remResBox
            // 
            this.remResBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.remResBox.Location = new System.Drawing.Point(100, 12);
            this.remResBox.Name = "remResBox";
            this.remResBox.Size = new System.Drawing.Size(380, 20);
            this.remResBox.TabIndex = 0;
            // 
            // remPar1Label
            // 
            this.remPar1Label.AutoSize = true;
            this.remPar1Label.Location = new System.Drawing.Point(10, 41);
            this.remPar1Label.Name = "remPar1Label";
            this.remPar1Label.Size = new System.Drawing.Size(42, 13);
            this.remPar1Label.TabIndex = 11;
            this.remPar1Label.Text = "String:";
            // 
            // remPar1Box
            // 
            this.remPar1Box.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.remPar1Box.Location = new System.Drawing.Point(100, 38);
            this.remPar1Box.Name = "remPar1Box";
            this.remPar1Box.Size = new System.Drawing.Size(380, 20);
            this.remPar1Box.TabIndex = 2;
            // 
            // remPar2Label
            // 
            this.remPar2Label.AutoSize = true;
            this.remPar2Label.Location = new System.Drawing.Point(10, 67);
            this.remPar2Label.Name = "remPar2Label";
            this.remPar2Label.Size = new System.Drawing.Size(72, 13);
            this.remPar2Label.TabIndex = 12;
            this.remPar2Label.Text = "Start index:";
            // 
            // remPar2Box
            // 
            this.remPar2Box.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.remPar2Box.Location = new System.Drawing.Point(100, 64);
            this.remPar2Box.Name = "remPar2Box";
            this.remPar2Box.Size = new System.Drawing.Size(380, 20);
            this.remPar2Box.TabIndex = 4;
            // 
            // rplTabPage
            // 
            this.rplTabPage.Controls.Add(this.rplResBox);
            this.rplTabPage.Controls.Add(this.rplResLabel);
            this.rplTabPage.Controls.Add(this.rplPar1Box);
            this.rplTabPage.Controls.Add(this.rplPar1Label);
            this.rplTabPage.Controls.Add(this.rplPar2Box);
            this.rplTabPage.Controls.Add(this.rplPar2Label);
            this.rplTabPage.Controls.Add(this.rplPar3Box);
            this.rplTabPage.Controls.Add(this.rplPar3Label);
            this.rplTabPage.Location = new System.Drawing.Point(4, 40);
            this.rplTabPage.Name = "rplTabPage";
            this.rplTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.rplTabPage.Size = new System.Drawing.Size(492, 126);
            this.rplTabPage.TabIndex = 4;
            this.rplTabPage.Text = "Replace";
            this.rplTabPage.UseVisualStyleBackColor = true;
            // 
            // rplResLabel
            // 
            this.rplResLabel.AutoSize = true;
            this.rplResLabel.Location = new System.Drawing.Point(10, 15);
            this.rplResLabel.Name = "rplResLabel";
            this.rplResLabel.Size = new System.Drawing.Size(42, 13);
            this.rplResLabel.TabIndex = 10;
            this.rplResLabel.Text = "Result:";
            // 
            // rplResBox
            // 
            this.rplResBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rplResBox.Location = new System.Drawing.Point(100, 12);
            this.rplResBox.Name = "rplResBox";
            this.rplResBox.Size = new System.Drawing.Size(380, 20);
            this.rplResBox.TabIndex = 0;
            // 
            // rplPar1Label
            // 
            this.rplPar1Label.AutoSize = true;
            this.rplPar1Label.Location = new System.Drawing.Point(10, 41);
            this.rplPar1Label.Name = "rplPar1Label";
            this.rplPar1Label.Size = new System.Drawing.Size(66, 13);
            this.rplPar1Label.TabIndex = 11;
            this.rplPar1Label.Text = "Replace in:";
            // 
            // rplPar1Box
            // 
            this.rplPar1Box.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rplPar1Box.Location = new System.Drawing.Point(100, 38);
            this.rplPar1Box.Name = "rplPar1Box";
            this.rplPar1Box.Size = new System.Drawing.Size(380, 20);
            this.rplPar1Box.TabIndex = 2;
            // 
            // rplPar2Label
            // 
            this.rplPar2Label.AutoSize = true;
            this.rplPar2Label.Location = new System.Drawing.Point(10, 67);
            this.rplPar2Label.Name = "rplPar2Label";
            this.rplPar2Label.Size = new System.Drawing.Size(60, 13);
            this.rplPar2Label.TabIndex = 12;
            this.rplPar2Label.Text = "Old value:";
            // 
            // rplPar2Box
            // 
            this.rplPar2Box.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rplPar2Box.Location = new System.Drawing.Point(100, 64);
            this.rplPar2Box.Name = "rplPar2Box";
            this.rplPar2Box.Size = new System.Drawing.Size(380, 20);
            this.rplPar2Box.TabIndex = 4;
            // 
            // rplPar3Label
            // 
            this.rplPar3Label.AutoSize = true;
            this.rplPar3Label.Location = new System.Drawing.Point(10, 93);
            this.rplPar3Label.Name = "rplPar3Label";
            this.rplPar3Label.Size = new System.Drawing.Size(60, 13);
            this.rplPar3Label.TabIndex = 13;
            this.rplPar3Label.Text = "New value:";
            // 
            // rplPar3Box
            // 
            this.rplPar3Box.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rplPar3Box.Location = new System.Drawing.Point(100, 90);
            this.rplPar3Box.Name = "rplPar3Box";
            this.rplPar3Box.Size = new System.Drawing.Size(380, 20);
            this.rplPar3Box.TabIndex = 6;
            // 
            // insTabPage
            // 
            this.insTabPage.Controls.Add(this.insResBox);
            this.insTabPage.Controls.Add(this.insResLabel);
            this.insTabPage.Controls.Add(this.insPar1Box);
            this.insTabPage.Controls.Add(this.insPar1Label);
            this.insTabPage.Controls.Add(this.insPar2Box);
            this.insTabPage.Controls.Add(this.insPar2Label);
            this.insTabPage.Controls.Add(this.insPar3Box);
            this.insTabPage.Controls.Add(this.insPar3Label);
            this.insTabPage.Location = new System.Drawing.Point(4, 40);
            this.insTabPage.Name = "insTabPage";
            this.insTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.insTabPage.Size = new System.Drawing.Size(492, 126);
            this.insTabPage.TabIndex = 5;
            this.insTabPage.Text = "Insert";
            this.insTabPage.UseVisualStyleBackColor = true;
            // 
            // insResLabel
            // 
            this.insResLabel.AutoSize = true;
            this.insResLabel.Location = new System.Drawing.Point(10, 15);
            this.insResLabel.Name = "insResLabel";
            this.insResLabel.Size = new System.Drawing.Size(42, 13);
            this.insResLabel.TabIndex = 10;
            this.insResLabel.Text = "Result:";
            // 
            // insResBox
            // 
            this.insResBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.insResBox.Location = new System.Drawing.Point(100, 12);
            this.insResBox.Name = "insResBox";
            this.insResBox.Size = new System.Drawing.Size(380, 20);
            this.insResBox.TabIndex = 0;
            // 
            // insPar1Label
            // 
            this.insPar1Label.AutoSize = true;
            this.insPar1Label.Location = new System.Drawing.Point(10, 41);
            this.insPar1Label.Name = "insPar1Label";
            this.insPar1Label.Size = new System.Drawing.Size(72, 13);
            this.insPar1Label.TabIndex = 11;
            this.insPar1Label.Text = "Insert into:";
            // 
            // insPar1Box
            // 
            this.insPar1Box.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.insPar1Box.Location = new System.Drawing.Point(100, 38);
            this.insPar1Box.Name = "insPar1Box";
            this.insPar1Box.Size = new System.Drawing.Size(380, 20);
            this.insPar1Box.TabIndex = 2;
            // 
            // insPar2Label
            // 
            this.insPar2Label.AutoSize = true;
            this.insPar2Label.Location = new System.Drawing.Point(10, 67);
            this.insPar2Label.Name = "insPar2Label";
            this.insPar2Label.Size = new System.Drawing.Size(36, 13);
            this.insPar2Label.TabIndex = 12;
            this.insPar2Label.Text = "Value:";
            // 
            // insPar2Box
            // 
            this.insPar2Box.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.insPar2Box.Location = new System.Drawing.Point(100, 64);
            this.insPar2Box.Name = "insPar2Box";
            this.insPar2Box.Size = new System.Drawing.Size(380, 20);
            this.insPar2Box.TabIndex = 4;
            // 
            // insPar3Label
            // 
            this.insPar3Label.AutoSize = true;
            this.insPar3Label.Location = new System.Drawing.Point(10, 93);
            this.insPar3Label.Name = "insPar3Label";
            this.insPar3Label.Size = new System.Drawing.Size(36, 13);
            this.insPar3Label.TabIndex = 13;
            this.insPar3Label.Text = "Index:";
            // 
            // insPar3Box
            // 
            this.insPar3Box.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.insPar3Box.Location = new System.Drawing.Point(100, 90);
            this.insPar3Box.Name = "insPar3Box";
            this.insPar3Box.Size = new System.Drawing.Size(380, 20);
            this.insPar3Box.TabIndex = 6;
            // 
            // addTabPage
            // 
            this.addTabPage.Controls.Add(this.addResBox);
            this.addTabPage.Controls.Add(this.addResLabel);
            this.addTabPage.Controls.Add(this.addPar1Box);
            this.addTabPage.Controls.Add(this.addPar1Label);
            this.addTabPage.Controls.Add(this.addPar2Box);
            this.addTabPage.Controls.Add(this.addPar2Label);
            this.addTabPage.Location = new System.Drawing.Point(4, 40);
            this.addTabPage.Name = "addTabPage";
            this.addTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.addTabPage.Size = new System.Drawing.Size(492, 126);
            this.addTabPage.TabIndex = 6;
            this.addTabPage.Text = "Addition";
            this.addTabPage.UseVisualStyleBackColor = true;
            // 
            // addResLabel
            // 
            this.addResLabel.AutoSize = true;
            this.addResLabel.Location = new System.Drawing.Point(10, 15);
            this.addResLabel.Name = "addResLabel";
            this.addResLabel.Size = new System.Drawing.Size(42, 13);
            this.addResLabel.TabIndex = 10;
            this.addResLabel.Text = "Result:";
            // 
            // addResBox
            // 
            this.addResBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addResBox.Location = new System.Drawing.Point(100, 12);
            this.addResBox.Name = "addResBox";
            this.addResBox.Size = new System.Drawing.Size(380, 20);
            this.addResBox.TabIndex = 0;
            // 
            // addPar1Label
            // 
            this.addPar1Label.AutoSize = true;
            this.addPar1Label.Location = new System.Drawing.Point(10, 41);
            this.addPar1Label.Name = "addPar1Label";
            this.addPar1Label.Size = new System.Drawing.Size(36, 13);
            this.addPar1Label.TabIndex = 11;
            this.addPar1Label.Text = "First:";
            // 
            // addPar1Box
            // 
            this.addPar1Box.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addPar1Box.Location = new System.Drawing.Point(100, 38);
            this.addPar1Box.Name = "addPar1Box";
            this.addPar1Box.Size = new System.Drawing.Size(380, 20);
            this.addPar1Box.TabIndex = 2;
            // 
            // addPar2Label
            // 
            this.addPar2Label.AutoSize = true;
            this.addPar2Label.Location = new System.Drawing.Point(10, 67);
            this.addPar2Label.Name = "addPar2Label";
            this.addPar2Label.Size = new System.Drawing.Size(42, 13);
            this.addPar2Label.TabIndex = 12;
            this.addPar2Label.Text = "Second:";
            // 
            // addPar2Box
            // 
            this.addPar2Box.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addPar2Box.Location = new System.Drawing.Point(100, 64);
            this.addPar2Box.Name = "addPar2Box";
            this.addPar2Box.Size = new System.Drawing.Size(380, 20);
            this.addPar2Box.TabIndex = 4;
            // 
            // sbtTabPage
            // 
            this.sbtTabPage.Controls.Add(this.sbtResBox);
            this.sbtTabPage.Controls.Add(this.sbtResLabel);
            this.sbtTabPage.Controls.Add(this.sbtPar1Box);
            this.sbtTabPage.Controls.Add(this.sbtPar1Label);
            this.sbtTabPage.Controls.Add(this.sbtPar2Box);
            this.sbtTabPage.Controls.Add(this.sbtPar2Label);
            this.sbtTabPage.Location = new System.Drawing.Point(4, 40);
            this.sbtTabPage.Name = "sbtTabPage";
            this.sbtTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.sbtTabPage.Size = new System.Drawing.Size(492, 126);
            this.sbtTabPage.TabIndex = 7;
            this.sbtTabPage.Text = "Subtraction";
            this.sbtTabPage.UseVisualStyleBackColor = true;
            // 
            // sbtResLabel
            // 
            this.sbtResLabel.AutoSize = true;
            this.sbtResLabel.Location = new System.Drawing.Point(10, 15);
            this.sbtResLabel.Name = "sbtResLabel";
            this.sbtResLabel.Size = new System.Drawing.Size(78, 13);
            this.sbtResLabel.TabIndex = 10;
            this.sbtResLabel.Text = "Result (int):";
            // 
            // sbtResBox
            // 
            this.sbtResBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sbtResBox.Location = new System.Drawing.Point(100, 12);
            this.sbtResBox.Name = "sbtResBox";
            this.sbtResBox.Size = new System.Drawing.Size(380, 20);
            this.sbtResBox.TabIndex = 0;
            // 
            // sbtPar1Label
            // 
            this.sbtPar1Label.AutoSize = true;
            this.sbtPar1Label.Location = new System.Drawing.Point(10, 41);
            this.sbtPar1Label.Name = "sbtPar1Label";
            this.sbtPar1Label.Size = new System.Drawing.Size(36, 13);
            this.sbtPar1Label.TabIndex = 11;
            this.sbtPar1Label.Text = "First:";
            // 
            // sbtPar1Box
            // 
            this.sbtPar1Box.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sbtPar1Box.Location = new System.Drawing.Point(100, 38);
            this.sbtPar1Box.Name = "sbtPar1Box";
            this.sbtPar1Box.Size = new System.Drawing.Size(380, 20);
            this.sbtPar1Box.TabIndex = 2;
            // 
            // sbtPar2Label
            // 
            this.sbtPar2Label.AutoSize = true;
            this.sbtPar2Label.Location = new System.Drawing.Point(10, 67);
            this.sbtPar2Label.Name = "sbtPar2Label";
            this.sbtPar2Label.Size = new System.Drawing.Size(42, 13);
            this.sbtPar2Label.TabIndex = 12;
            this.sbtPar2Label.Text = "Second:";
            // 
            // sbtPar2Box
            // 
            this.sbtPar2Box.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sbtPar2Box.Location = new System.Drawing.Point(100, 64);
            this.sbtPar2Box.Name = "sbtPar2Box";
            this.sbtPar2Box.Size = new System.Drawing.Size(380, 20);
            this.sbtPar2Box.TabIndex = 4;
            // 
            // VariablesLabel
            // 
            this.VariablesLabel.Location = new System.Drawing.Point(12, 188);
            this.VariablesLabel.Name = "VariablesLabel";
            this.VariablesLabel.Size = new System.Drawing.Size(500, 30);
            this.VariablesLabel.TabIndex = 3;
            this.VariablesLabel.Text = "Variables: int1, int2, int3, str1, str2, str3, pageURL, imageLink, previewLink";
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OkButton.Image = global::DRARETRO.Properties.Resources.ok;
            this.OkButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.OkButton.Location = new System.Drawing.Point(326, 224);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(90, 23);
            this.OkButton.TabIndex = 1;
            this.OkButton.Text = "   Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            // 
            // CancButton
            // 
            this.CancButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CancButton.Image = global::DRARETRO.Properties.Resources.Delete;
            this.CancButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CancButton.Location = new System.Drawing.Point(422, 224);
            this.CancButton.Name = "CancButton";
            this.CancButton.Size = new System.Drawing.Size(90, 23);
            this.CancButton.TabIndex = 2;
            this.CancButton.Text = "      Cancel";
            this.CancButton.UseVisualStyleBackColor = true;
            // 
            // AddOperation
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancButton;
            this.ClientSize = new System.Drawing.Size(524, 259);
            this.Controls.Add(this.OperationsTabControl);
            this.Controls.Add(this.VariablesLabel);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CancButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddOperation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add new operation";
            this.OperationsTabControl.ResumeLayout(false);
            this.asnTabPage.ResumeLayout(false);
            this.asnTabPage.PerformLayout();
            this.idxTabPage.ResumeLayout(false);
            this.idxTabPage.PerformLayout();
            this.subTabPage.ResumeLayout(false);
            this.subTabPage.PerformLayout();
            this.remTabPage.ResumeLayout(false);
            this.remTabPage.PerformLayout();
            this.rplTabPage.ResumeLayout(false);
            this.rplTabPage.PerformLayout();
            this.insTabPage.ResumeLayout(false);
            this.insTabPage.PerformLayout();
            this.addTabPage.ResumeLayout(false);
            this.addTabPage.PerformLayout();
            this.sbtTabPage.ResumeLayout(false);
            this.sbtTabPage.PerformLayout();
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.TabControl OperationsTabControl;
        private System.Windows.Forms.TabPage asnTabPage;
        private System.Windows.Forms.Label asnResLabel;
        public System.Windows.Forms.TextBox asnResBox;
        public System.Windows.Forms.RadioButton asnParRButton;
        public System.Windows.Forms.TextBox asnPar1Box;
        private System.Windows.Forms.RadioButton asnValRButton;
        public System.Windows.Forms.TextBox asnPar2Box;
        private System.Windows.Forms.TabPage idxTabPage;
        private System.Windows.Forms.Label idxResLabel;
        public System.Windows.Forms.TextBox idxResBox;
        private System.Windows.Forms.Label idxPar1Label;
        public System.Windows.Forms.TextBox idxPar1Box;
        private System.Windows.Forms.Label idxPar2Label;
        public System.Windows.Forms.TextBox idxPar2Box;
        private System.Windows.Forms.TabPage subTabPage;
        private System.Windows.Forms.Label subResLabel;
        public System.Windows.Forms.TextBox subResBox;
        private System.Windows.Forms.Label subPar1Label;
        public System.Windows.Forms.TextBox subPar1Box;
        private System.Windows.Forms.Label subPar2Label;
        public System.Windows.Forms.TextBox subPar2Box;
        private System.Windows.Forms.TabPage remTabPage;
        private System.Windows.Forms.Label remResLabel;
        public System.Windows.Forms.TextBox remResBox;
        private System.Windows.Forms.Label remPar1Label;
        public System.Windows.Forms.TextBox remPar1Box;
        private System.Windows.Forms.Label remPar2Label;
        public System.Windows.Forms.TextBox remPar2Box;
        private System.Windows.Forms.TabPage rplTabPage;
        private System.Windows.Forms.Label rplResLabel;
        public System.Windows.Forms.TextBox rplResBox;
        private System.Windows.Forms.Label rplPar1Label;
        public System.Windows.Forms.TextBox rplPar1Box;
        private System.Windows.Forms.Label rplPar2Label;
        public System.Windows.Forms.TextBox rplPar2Box;
        private System.Windows.Forms.Label rplPar3Label;
        public System.Windows.Forms.TextBox rplPar3Box;
        private System.Windows.Forms.TabPage insTabPage;
        private System.Windows.Forms.Label insResLabel;
        public System.Windows.Forms.TextBox insResBox;
        private System.Windows.Forms.Label insPar1Label;
        public System.Windows.Forms.TextBox insPar1Box;
        private System.Windows.Forms.Label insPar2Label;
        public System.Windows.Forms.TextBox insPar2Box;
        private System.Windows.Forms.Label insPar3Label;
        public System.Windows.Forms.TextBox insPar3Box;
        private System.Windows.Forms.TabPage addTabPage;
        private System.Windows.Forms.Label addResLabel;
        public System.Windows.Forms.TextBox addResBox;
        private System.Windows.Forms.Label addPar1Label;
        public System.Windows.Forms.TextBox addPar1Box;
        private System.Windows.Forms.Label addPar2Label;
        public System.Windows.Forms.TextBox addPar2Box;
        private System.Windows.Forms.TabPage sbtTabPage;
        private System.Windows.Forms.Label sbtResLabel;
        public System.Windows.Forms.TextBox sbtResBox;
        private System.Windows.Forms.Label sbtPar1Label;
        public System.Windows.Forms.TextBox sbtPar1Box;
        private System.Windows.Forms.Label sbtPar2Label;
        public System.Windows.Forms.TextBox sbtPar2Box;
        private System.Windows.Forms.Label VariablesLabel;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CancButton;
    }
}
