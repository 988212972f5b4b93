/*
 * Provides a modal dialog for adding one redirect rule: a request URL, GET or POST with a content
 * type and body, a regular expression with a match index and result URL template, and lines of
 * name = value parameters to save from the response. The caller sets stepIndex before the form
 * loads, so the load handler can offer the variable names saved by earlier rules. Three drop-down
 * buttons open one shared variables menu, and each remembers which box should receive the chosen
 * "{NAME}" placeholder. A fourth drop-down fills the regex box with preset patterns. The OK
 * handler trims and checks the input for the chosen method, and only then sets DialogResult.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Windows.Forms;

namespace DRARETRO
{
    /// <summary>
    /// The caller reads the public boxes and radio buttons after the dialog returns OK. Those
    /// controls hold the only result; the form returns nothing else.
    /// </summary>
    public class AddRedirectRule : System.Windows.Forms.Form
    {
        /// <summary>
        /// Box that receives the next placeholder from the variables menu. It is set by
        /// SystemVariablesDDButton_Click, and at most one of this and targetRichTextBox is
        /// non-null.
        /// </summary>
        private TextBox targetTextBox = null;
        private RichTextBox targetRichTextBox = null;

        /// <summary>
        /// Number of earlier rules whose saved variables appear in the menu. It must be set before
        /// the form loads; 0 gives only the seven fixed entries.
        /// </summary>
        public int stepIndex;

		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.PictureBox regExDDButton;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CancButton;
        private System.Windows.Forms.Label RegExLabel;
        private System.Windows.Forms.ToolStripMenuItem winlocToolStripMenuItem;
        public System.Windows.Forms.TextBox RegExBox;
        public System.Windows.Forms.ContextMenuStrip regexListMenu;
        private System.Windows.Forms.Label MatchIndexLabel;
        public System.Windows.Forms.NumericUpDown MatchIndexBox;
        private System.Windows.Forms.ToolStripMenuItem srcjpgToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imagevenueToolStripMenuItem;
        public System.Windows.Forms.TextBox ResultTemplateBox;
        private System.Windows.Forms.Label ResultTemplateLabel;
        private System.Windows.Forms.Label PostContentTypeLabel;
        public System.Windows.Forms.TextBox PostContentTypeBox;
        private System.Windows.Forms.Label PostContentLabel;
        private System.Windows.Forms.Label UrlLabel;
        public System.Windows.Forms.TextBox UrlBox;
        public System.Windows.Forms.RadioButton MethodGetRadioButton;
        public System.Windows.Forms.RadioButton MethodPostRadioButton;
        public System.Windows.Forms.RichTextBox PostContentBox;
        private System.Windows.Forms.Panel PostContentPanel;
        private System.Windows.Forms.ContextMenuStrip SystemVariablesMenu;
        private System.Windows.Forms.PictureBox ParametersSavingTemplateDDButton;
        private System.Windows.Forms.Panel ParametersSavingTemplatePanel;
        public System.Windows.Forms.RichTextBox ParametersSavingTemplateBox;
        private System.Windows.Forms.Label ParametersSavingTemplateLabel;
        private System.Windows.Forms.PictureBox PostContentDDButton;
        private System.Windows.Forms.PictureBox UrlDDButton;

        public AddRedirectRule()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the preset menu 24 pixels below the top of the drop-down button. The point starts
        /// in the parent's coordinates and is then converted to screen coordinates, as Show
        /// expects.
        /// </summary>
        private void showRegexListMenu(object sender, System.EventArgs e)
        {
            Point p = new Point(this.regExDDButton.Location.X,
                 this.regExDDButton.Location.Y + 24);
            p = this.regExDDButton.Parent.PointToScreen(p);
            this.regexListMenu.Show(p);
        }

        /// <summary>
        /// OK has no DialogResult of its own, so the form stays open until this handler sets one.
        /// Every early return keeps the dialog open with focus on the box at fault.
        /// </summary>
        private void OkButton_Click(object sender, System.EventArgs e)
        {
            // Trimming here means the caller reads trimmed values. It also means a box holding
            // only spaces counts as empty below.
            UrlBox.Text = UrlBox.Text.Trim();
            PostContentTypeBox.Text = PostContentTypeBox.Text.Trim();
            PostContentBox.Text = PostContentBox.Text.Trim();
            RegExBox.Text = RegExBox.Text.Trim();
            ResultTemplateBox.Text = ResultTemplateBox.Text.Trim();
            ParametersSavingTemplateBox.Text = ParametersSavingTemplateBox.Text.Trim();

            // With GET, only the regex is checked; with POST, only the POST boxes are, so a POST
            // rule may carry an empty or invalid regex.
            if (MethodGetRadioButton.Checked)
            {
                if (RegExBox.Text == "")
                {
                    MessageBox.Show("Fill in the \"Regular expression\" box!", "Warning",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    RegExBox.Focus();
                    return;
                }

                try
                {
                    // Building the Regex with the same options a rule would use throws on bad
                    // syntax. The object is discarded; it only serves as a syntax check.
                    new Regex(RegExBox.Text,
                        RegexOptions.IgnoreCase | RegexOptions.Singleline);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Regular expression is invalid!",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    RegExBox.Focus();
                    return;
                }

                // This is a plain text search for the group opener. A name written with quotes, or
                // one spelled with different spacing, fails this check even if it is valid.
                if (!RegExBox.Text.Contains("(?<lnk>"))
                {
                    MessageBox.Show("Regular expression must contain (?<lnk>...) group to work properly!",
                        "Regular expression warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    RegExBox.Focus();
                    return;
                }
            }
            else
            {
                if (PostContentTypeBox.Text == "")
                {
                    MessageBox.Show("Fill in the \"POST Content type\" box!", "Warning",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    PostContentTypeBox.Focus();
                    return;
                }

                if (PostContentBox.Text == "")
                {
                    MessageBox.Show("Fill in the \"POST Content\" box!", "Warning",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    PostContentBox.Focus();
                    return;
                }
            }

            DialogResult = DialogResult.OK;
        }

        private void winlocToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The two alternatives both capture into lnk: a quoted value without the quotes, or
            // else the next run of non-space characters. .NET allows the same group name in both
            // branches.
            RegExBox.Text = @"window.location\s*=\s*(?:""(?<lnk>[^""]*?)""|(?<lnk>\S+))";
        }

        private void refreshToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            RegExBox.Text = @"<\s*META\s+http-equiv\s*=\s*""*refresh""*.*?URL\s*=\s*(?<lnk>\S*?)""*\s*>";
        }

        private void srcjpgToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            RegExBox.Text = @"src\s*=\s*""(?<lnk>[^""]+?jpg)""";
        }

        private void imagevenueToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            RegExBox.Text = @"(?<lnk>http[^""]+imagevenue\.com/img\.php[^""]*jpg)";
        }

        /// <summary>
        /// Fires when POST is checked or unchecked, because the two radio buttons share a group.
        /// Turning POST off also clears both POST boxes, so their text is lost when switching back
        /// to GET.
        /// </summary>
        private void MethodPostRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            if (MethodPostRadioButton.Checked)
            {
                PostContentTypeBox.Enabled = true;
                PostContentBox.Enabled = true;
                if (PostContentTypeBox.Text == "")
                {
                    // A default is filled in only when the box is empty, so a typed content type
                    // survives a GET and POST round trip only if it was never cleared.
                    PostContentTypeBox.Text = "application/x-www-form-urlencoded";
                }
            }
            else
            {
                PostContentTypeBox.Enabled = false;
                PostContentBox.Enabled = false;
                PostContentTypeBox.Text = "";
                PostContentBox.Text = "";
            }
        }

        /// <summary>
        /// Rebuilds the variables menu on each load: seven fixed entries, then each name saved by
        /// the rules before stepIndex. Names repeated across rules appear more than once.
        /// </summary>
        private void AddRedirectRule_Load(object sender, EventArgs e)
        {
            try
            {
                string varName = "";

                SystemVariablesMenu.Items.Clear();

                SystemVariablesMenu.Items.Add("Login", null, new EventHandler(SystemVariablesMenuItem_Click));
                SystemVariablesMenu.Items.Add("Password", null, new EventHandler(SystemVariablesMenuItem_Click));
                SystemVariablesMenu.Items.Add("Subdirectory", null, new EventHandler(SystemVariablesMenuItem_Click));
                SystemVariablesMenu.Items.Add("Random number", null, new EventHandler(SystemVariablesMenuItem_Click));
                SystemVariablesMenu.Items.Add("Hex random number", null, new EventHandler(SystemVariablesMenuItem_Click));
                SystemVariablesMenu.Items.Add("Date time ticks", null, new EventHandler(SystemVariablesMenuItem_Click));
                SystemVariablesMenu.Items.Add("Hex date time ticks", null, new EventHandler(SystemVariablesMenuItem_Click));
                
                for (int i = 0; i < stepIndex; i++)
                {
                    // Column 7 of each earlier row holds its name = value lines. A stepIndex
                    // larger than the row count throws, and the catch below then shows a warning
                    // over a partly built menu.
                    string[] lines =
                        EditPlugin.myEditPlugin.RedirectRulesList.Items[i].SubItems[7].Text.Split(new char[] { '\n' },
                        StringSplitOptions.RemoveEmptyEntries);

                    foreach (string line in lines)
                    {
                        // A line qualifies only if its first "=" is neither the first nor the last
                        // character. For example, "token = abc" yields "token", while "=abc" and
                        // "token=" are skipped.
                        if (line.Contains("=") && (line.IndexOf("=", 0) > 0) &&
                            ((line.IndexOf("=", 0) + 1) < line.Length))
                        {
                            varName = line.Remove(line.IndexOf("=", 0)).Replace(" ", "").Trim();
                            SystemVariablesMenu.Items.Add(varName, null, new EventHandler(SystemVariablesMenuItem_Click));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Building variables menu error!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Also wired to the menu strip's own Click, where the sender is the ContextMenuStrip
        /// itself. The exact-type check ignores that call, so only an item click inserts anything.
        /// </summary>
        private void SystemVariablesMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender.GetType() == typeof(ToolStripMenuItem))
                {
                    if ((targetTextBox != null) && targetTextBox.Enabled)
                    {
                        // The entry text is uppercased and its spaces removed, so "Random number"
                        // inserts "{RANDOMNUMBER}" and replaces any selected text. A text box
                        // target takes priority over a rich text box.
                        targetTextBox.SelectedText = "{" + (sender as ToolStripMenuItem).Text.ToUpper().Replace(" ", "") + "}";
                        return;
                    }

                    if ((targetRichTextBox != null) && targetRichTextBox.Enabled)
                    {
                        targetRichTextBox.SelectedText = "{" + (sender as ToolStripMenuItem).Text.ToUpper().Replace(" ", "") + "}";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Both targets are cleared first, so a button with no matching box never inserts into the
        /// box from an earlier click.
        /// </summary>
        private void SystemVariablesDDButton_Click(object sender, EventArgs e)
        {
            try
            {
                targetTextBox = null;
                targetRichTextBox = null;

                Control button = (sender as Control);
                Point p = new Point(button.Location.X, button.Location.Y + 24);

                p = button.Parent.PointToScreen(p);

                // Maps a drop-down button to the box it fills by name, for example "UrlDDButton"
                // to "UrlBox". Renaming either control breaks the pairing. If no box is found,
                // targetTextBox and targetRichTextBox stay null and choosing a variable inserts
                // nothing.
                string boxName = button.Name.Replace("DDButton", "") + "Box";
                // The search is recursive because the two RichTextBoxes sit inside panels, not
                // directly on the form.
                Control[] foundBoxes = this.Controls.Find(boxName, true);

                if (foundBoxes.Length > 0)
                {
                    // The match must be exactly a TextBox; any other control is cast to
                    // RichTextBox. A cast failure reaches the catch, and the menu is not shown.
                    if (foundBoxes[0].GetType() == typeof(TextBox))
                    {
                        targetTextBox = (TextBox)foundBoxes[0];
                    }
                    else
                    {
                        targetRichTextBox = (RichTextBox)foundBoxes[0];
                    }
                }

                SystemVariablesMenu.Show(p);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Disposes the components container, which owns both context menus.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the dialog. GET starts checked and both POST boxes start disabled, and the
        /// match index cannot go below 1. Cancel carries DialogResult.Cancel and is the form's
        /// CancelButton, so Esc closes the dialog without running the OK checks.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DRARETRO.AddRedirectRule));
            this.RegExLabel = new System.Windows.Forms.Label();
            this.regexListMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.winlocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.srcjpgToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imagevenueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancButton = new System.Windows.Forms.Button();
            this.regExDDButton = new System.Windows.Forms.PictureBox();
            this.RegExBox = new System.Windows.Forms.TextBox();
            this.MatchIndexLabel = new System.Windows.Forms.Label();
            this.MatchIndexBox = new System.Windows.Forms.NumericUpDown();
            this.ResultTemplateBox = new System.Windows.Forms.TextBox();
            this.ResultTemplateLabel = new System.Windows.Forms.Label();
            this.MethodGetRadioButton = new System.Windows.Forms.RadioButton();
            this.MethodPostRadioButton = new System.Windows.Forms.RadioButton();
            this.PostContentTypeLabel = new System.Windows.Forms.Label();
            this.PostContentTypeBox = new System.Windows.Forms.TextBox();
            this.PostContentLabel = new System.Windows.Forms.Label();
            this.UrlLabel = new System.Windows.Forms.Label();
            this.UrlBox = new System.Windows.Forms.TextBox();
            this.PostContentBox = new System.Windows.Forms.RichTextBox();
            this.PostContentPanel = new System.Windows.Forms.Panel();
            this.SystemVariablesMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ParametersSavingTemplateDDButton = new System.Windows.Forms.PictureBox();
            this.ParametersSavingTemplatePanel = new System.Windows.Forms.Panel();
            this.ParametersSavingTemplateBox = new System.Windows.Forms.RichTextBox();
            this.ParametersSavingTemplateLabel = new System.Windows.Forms.Label();
            this.PostContentDDButton = new System.Windows.Forms.PictureBox();
            this.UrlDDButton = new System.Windows.Forms.PictureBox();
            this.regexListMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.regExDDButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MatchIndexBox)).BeginInit();
            this.PostContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ParametersSavingTemplateDDButton)).BeginInit();
            this.ParametersSavingTemplatePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PostContentDDButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UrlDDButton)).BeginInit();
            this.SuspendLayout();
            // 
            // RegExLabel
            // 
            this.RegExLabel.AutoSize = true;
            this.RegExLabel.Location = new System.Drawing.Point(12, 198);
            this.RegExLabel.Name = "RegExLabel";
            this.RegExLabel.Size = new System.Drawing.Size(399, 13);
            this.RegExLabel.TabIndex = 9;
            this.RegExLabel.Text = "Use this regular expression to parse web page source code to match a redirect link" +
                ":";
            // 
            // regexListMenu
            // 
            this.regexListMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.winlocToolStripMenuItem,
            this.refreshToolStripMenuItem,
            this.srcjpgToolStripMenuItem,
            this.imagevenueToolStripMenuItem});
            this.regexListMenu.Name = "stringList";
            this.regexListMenu.ShowImageMargin = false;
            this.regexListMenu.Size = new System.Drawing.Size(169, 92);
            // 
            // winlocToolStripMenuItem
            // 
            this.winlocToolStripMenuItem.Name = "winlocToolStripMenuItem";
            this.winlocToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.winlocToolStripMenuItem.Text = "window.location=...";
            this.winlocToolStripMenuItem.Click += new System.EventHandler(this.winlocToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.refreshToolStripMenuItem.Text = "http-equiv=\"refresh\"...";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // srcjpgToolStripMenuItem
            // 
            this.srcjpgToolStripMenuItem.Name = "srcjpgToolStripMenuItem";
            this.srcjpgToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.srcjpgToolStripMenuItem.Text = "src= ...jpg";
            this.srcjpgToolStripMenuItem.Click += new System.EventHandler(this.srcjpgToolStripMenuItem_Click);
            // 
            // imagevenueToolStripMenuItem
            // 
            this.imagevenueToolStripMenuItem.Name = "imagevenueToolStripMenuItem";
            this.imagevenueToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.imagevenueToolStripMenuItem.Text = "imagevenue";
            this.imagevenueToolStripMenuItem.Click += new System.EventHandler(this.imagevenueToolStripMenuItem_Click);
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OkButton.Image = global::DRARETRO.Properties.Resources.ok;
            this.OkButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.OkButton.Location = new System.Drawing.Point(554, 421);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(93, 23);
            this.OkButton.TabIndex = 2;
            this.OkButton.Text = "   Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CancButton
            // 
            this.CancButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CancButton.Image = global::DRARETRO.Properties.Resources.Delete;
            this.CancButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CancButton.Location = new System.Drawing.Point(653, 421);
            this.CancButton.Name = "CancButton";
            this.CancButton.Size = new System.Drawing.Size(90, 23);
            this.CancButton.TabIndex = 3;
            this.CancButton.Text = "      Cancel";
            this.CancButton.UseVisualStyleBackColor = true;
            // 
            // regExDDButton
            // 
            this.regExDDButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.regExDDButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.regExDDButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.regExDDButton.Image = global::DRARETRO.Properties.Resources.DropDown;
            this.regExDDButton.Location = new System.Drawing.Point(655, 214);
            this.regExDDButton.Name = "regExDDButton";
            this.regExDDButton.Size = new System.Drawing.Size(17, 22);
            this.regExDDButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.regExDDButton.TabIndex = 4;
            this.regExDDButton.TabStop = false;
            this.regExDDButton.Click += new System.EventHandler(this.showRegexListMenu);
            // 
            // RegExBox
            // 
            this.RegExBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RegExBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RegExBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.RegExBox.Location = new System.Drawing.Point(15, 214);
            this.RegExBox.Name = "RegExBox";
            this.RegExBox.Size = new System.Drawing.Size(641, 22);
            this.RegExBox.TabIndex = 0;
            // 
            // MatchIndexLabel
            // 
            this.MatchIndexLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MatchIndexLabel.AutoSize = true;
            this.MatchIndexLabel.Location = new System.Drawing.Point(675, 198);
            this.MatchIndexLabel.Name = "MatchIndexLabel";
            this.MatchIndexLabel.Size = new System.Drawing.Size(68, 13);
            this.MatchIndexLabel.TabIndex = 17;
            this.MatchIndexLabel.Text = "Match index:";
            // 
            // MatchIndexBox
            // 
            this.MatchIndexBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MatchIndexBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MatchIndexBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MatchIndexBox.Location = new System.Drawing.Point(678, 214);
            this.MatchIndexBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.MatchIndexBox.Name = "MatchIndexBox";
            this.MatchIndexBox.Size = new System.Drawing.Size(65, 22);
            this.MatchIndexBox.TabIndex = 1;
            this.MatchIndexBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ResultTemplateBox
            // 
            this.ResultTemplateBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ResultTemplateBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ResultTemplateBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ResultTemplateBox.Location = new System.Drawing.Point(15, 258);
            this.ResultTemplateBox.Name = "ResultTemplateBox";
            this.ResultTemplateBox.Size = new System.Drawing.Size(728, 22);
            this.ResultTemplateBox.TabIndex = 18;
            // 
            // ResultTemplateLabel
            // 
            this.ResultTemplateLabel.AutoSize = true;
            this.ResultTemplateLabel.Location = new System.Drawing.Point(12, 242);
            this.ResultTemplateLabel.Name = "ResultTemplateLabel";
            this.ResultTemplateLabel.Size = new System.Drawing.Size(297, 13);
            this.ResultTemplateLabel.TabIndex = 19;
            this.ResultTemplateLabel.Text = "Result URL template ({RXGn} = regular expression group #n):";
            // 
            // MethodGetRadioButton
            // 
            this.MethodGetRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MethodGetRadioButton.AutoSize = true;
            this.MethodGetRadioButton.Checked = true;
            this.MethodGetRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MethodGetRadioButton.Location = new System.Drawing.Point(643, 34);
            this.MethodGetRadioButton.Name = "MethodGetRadioButton";
            this.MethodGetRadioButton.Size = new System.Drawing.Size(46, 17);
            this.MethodGetRadioButton.TabIndex = 20;
            this.MethodGetRadioButton.TabStop = true;
            this.MethodGetRadioButton.Text = "GET";
            this.MethodGetRadioButton.UseVisualStyleBackColor = true;
            // 
            // MethodPostRadioButton
            // 
            this.MethodPostRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MethodPostRadioButton.AutoSize = true;
            this.MethodPostRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MethodPostRadioButton.Location = new System.Drawing.Point(695, 34);
            this.MethodPostRadioButton.Name = "MethodPostRadioButton";
            this.MethodPostRadioButton.Size = new System.Drawing.Size(53, 17);
            this.MethodPostRadioButton.TabIndex = 20;
            this.MethodPostRadioButton.Text = "POST";
            this.MethodPostRadioButton.UseVisualStyleBackColor = true;
            this.MethodPostRadioButton.CheckedChanged += new System.EventHandler(this.MethodPostRadioButton_CheckedChanged);
            // 
            // PostContentTypeLabel
            // 
            this.PostContentTypeLabel.AutoSize = true;
            this.PostContentTypeLabel.Location = new System.Drawing.Point(12, 60);
            this.PostContentTypeLabel.Name = "PostContentTypeLabel";
            this.PostContentTypeLabel.Size = new System.Drawing.Size(102, 13);
            this.PostContentTypeLabel.TabIndex = 19;
            this.PostContentTypeLabel.Text = "POST Content type:";
            // 
            // PostContentTypeBox
            // 
            this.PostContentTypeBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PostContentTypeBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PostContentTypeBox.Enabled = false;
            this.PostContentTypeBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.PostContentTypeBox.Location = new System.Drawing.Point(15, 76);
            this.PostContentTypeBox.Name = "PostContentTypeBox";
            this.PostContentTypeBox.Size = new System.Drawing.Size(728, 22);
            this.PostContentTypeBox.TabIndex = 18;
            // 
            // PostContentLabel
            // 
            this.PostContentLabel.AutoSize = true;
            this.PostContentLabel.Location = new System.Drawing.Point(12, 104);
            this.PostContentLabel.Name = "PostContentLabel";
            this.PostContentLabel.Size = new System.Drawing.Size(79, 13);
            this.PostContentLabel.TabIndex = 19;
            this.PostContentLabel.Text = "POST Content:";
            // 
            // UrlLabel
            // 
            this.UrlLabel.AutoSize = true;
            this.UrlLabel.Location = new System.Drawing.Point(12, 16);
            this.UrlLabel.Name = "UrlLabel";
            this.UrlLabel.Size = new System.Drawing.Size(32, 13);
            this.UrlLabel.TabIndex = 19;
            this.UrlLabel.Text = "URL:";
            // 
            // UrlBox
            // 
            this.UrlBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UrlBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.UrlBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UrlBox.Location = new System.Drawing.Point(15, 32);
            this.UrlBox.Name = "UrlBox";
            this.UrlBox.Size = new System.Drawing.Size(606, 22);
            this.UrlBox.TabIndex = 18;
            // 
            // PostContentBox
            // 
            this.PostContentBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PostContentBox.DetectUrls = false;
            this.PostContentBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PostContentBox.Enabled = false;
            this.PostContentBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.PostContentBox.Location = new System.Drawing.Point(0, 0);
            this.PostContentBox.Name = "PostContentBox";
            this.PostContentBox.Size = new System.Drawing.Size(726, 70);
            this.PostContentBox.TabIndex = 21;
            this.PostContentBox.Text = "";
            this.PostContentBox.WordWrap = false;
            // 
            // PostContentPanel
            // 
            this.PostContentPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PostContentPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PostContentPanel.Controls.Add(this.PostContentBox);
            this.PostContentPanel.Location = new System.Drawing.Point(15, 120);
            this.PostContentPanel.Name = "PostContentPanel";
            this.PostContentPanel.Size = new System.Drawing.Size(728, 72);
            this.PostContentPanel.TabIndex = 22;
            // 
            // SystemVariablesMenu
            // 
            this.SystemVariablesMenu.Name = "stringList";
            this.SystemVariablesMenu.ShowImageMargin = false;
            this.SystemVariablesMenu.Size = new System.Drawing.Size(36, 4);
            this.SystemVariablesMenu.Click += new System.EventHandler(this.SystemVariablesMenuItem_Click);
            // 
            // ParametersSavingTemplateDDButton
            // 
            this.ParametersSavingTemplateDDButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ParametersSavingTemplateDDButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ParametersSavingTemplateDDButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ParametersSavingTemplateDDButton.Image = global::DRARETRO.Properties.Resources.DropDown;
            this.ParametersSavingTemplateDDButton.Location = new System.Drawing.Point(726, 302);
            this.ParametersSavingTemplateDDButton.Name = "ParametersSavingTemplateDDButton";
            this.ParametersSavingTemplateDDButton.Size = new System.Drawing.Size(17, 17);
            this.ParametersSavingTemplateDDButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ParametersSavingTemplateDDButton.TabIndex = 39;
            this.ParametersSavingTemplateDDButton.TabStop = false;
            this.ParametersSavingTemplateDDButton.Click += new System.EventHandler(this.SystemVariablesDDButton_Click);
            // 
            // ParametersSavingTemplatePanel
            // 
            this.ParametersSavingTemplatePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ParametersSavingTemplatePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ParametersSavingTemplatePanel.Controls.Add(this.ParametersSavingTemplateBox);
            this.ParametersSavingTemplatePanel.Location = new System.Drawing.Point(15, 318);
            this.ParametersSavingTemplatePanel.Name = "ParametersSavingTemplatePanel";
            this.ParametersSavingTemplatePanel.Size = new System.Drawing.Size(728, 88);
            this.ParametersSavingTemplatePanel.TabIndex = 38;
            // 
            // ParametersSavingTemplateBox
            // 
            this.ParametersSavingTemplateBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ParametersSavingTemplateBox.DetectUrls = false;
            this.ParametersSavingTemplateBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ParametersSavingTemplateBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ParametersSavingTemplateBox.Location = new System.Drawing.Point(0, 0);
            this.ParametersSavingTemplateBox.Name = "ParametersSavingTemplateBox";
            this.ParametersSavingTemplateBox.Size = new System.Drawing.Size(726, 86);
            this.ParametersSavingTemplateBox.TabIndex = 0;
            this.ParametersSavingTemplateBox.Text = "";
            this.ParametersSavingTemplateBox.WordWrap = false;
            // 
            // ParametersSavingTemplateLabel
            // 
            this.ParametersSavingTemplateLabel.AutoSize = true;
            this.ParametersSavingTemplateLabel.Location = new System.Drawing.Point(12, 287);
            this.ParametersSavingTemplateLabel.Name = "ParametersSavingTemplateLabel";
            this.ParametersSavingTemplateLabel.Size = new System.Drawing.Size(574, 26);
            this.ParametersSavingTemplateLabel.TabIndex = 37;
            this.ParametersSavingTemplateLabel.Text = "Save response parameters (name = value) one per line\r\n({RXGn} = regular expression" +
                " group #n, {COOKIE:name} = cookie\'s value, {HEADER:name} = response header\'s valu" +
                "e):";
            // 
            // PostContentDDButton
            // 
            this.PostContentDDButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PostContentDDButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PostContentDDButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PostContentDDButton.Image = global::DRARETRO.Properties.Resources.DropDown;
            this.PostContentDDButton.Location = new System.Drawing.Point(726, 104);
            this.PostContentDDButton.Name = "PostContentDDButton";
            this.PostContentDDButton.Size = new System.Drawing.Size(17, 17);
            this.PostContentDDButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PostContentDDButton.TabIndex = 40;
            this.PostContentDDButton.TabStop = false;
            this.PostContentDDButton.Click += new System.EventHandler(this.SystemVariablesDDButton_Click);
            // 
            // UrlDDButton
            // 
            this.UrlDDButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UrlDDButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.UrlDDButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UrlDDButton.Image = global::DRARETRO.Properties.Resources.DropDown;
            this.UrlDDButton.Location = new System.Drawing.Point(620, 32);
            this.UrlDDButton.Name = "UrlDDButton";
            this.UrlDDButton.Size = new System.Drawing.Size(17, 22);
            this.UrlDDButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.UrlDDButton.TabIndex = 39;
            this.UrlDDButton.TabStop = false;
            this.UrlDDButton.Click += new System.EventHandler(this.SystemVariablesDDButton_Click);
            // 
            // AddRedirectRule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancButton;
            this.ClientSize = new System.Drawing.Size(758, 456);
            this.Controls.Add(this.PostContentDDButton);
            this.Controls.Add(this.UrlDDButton);
            this.Controls.Add(this.ParametersSavingTemplateDDButton);
            this.Controls.Add(this.ParametersSavingTemplatePanel);
            this.Controls.Add(this.ParametersSavingTemplateLabel);
            this.Controls.Add(this.PostContentPanel);
            this.Controls.Add(this.ResultTemplateBox);
            this.Controls.Add(this.PostContentTypeBox);
            this.Controls.Add(this.UrlBox);
            this.Controls.Add(this.MatchIndexBox);
            this.Controls.Add(this.RegExBox);
            this.Controls.Add(this.MethodGetRadioButton);
            this.Controls.Add(this.PostContentLabel);
            this.Controls.Add(this.CancButton);
            this.Controls.Add(this.ResultTemplateLabel);
            this.Controls.Add(this.MethodPostRadioButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.MatchIndexLabel);
            this.Controls.Add(this.UrlLabel);
            this.Controls.Add(this.PostContentTypeLabel);
            this.Controls.Add(this.RegExLabel);
            this.Controls.Add(this.regExDDButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddRedirectRule";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add redirect rule";
            this.Load += new System.EventHandler(this.AddRedirectRule_Load);
            this.regexListMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.regExDDButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MatchIndexBox)).EndInit();
            this.PostContentPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ParametersSavingTemplateDDButton)).EndInit();
            this.ParametersSavingTemplatePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PostContentDDButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UrlDDButton)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
