/*
 * A modal form that edits one plugin, held in the shared Plugin.Instance, and tests it before
 * saving. The constructor copies either the parsing fields or the getting-links and downloading
 * fields into the controls, and removes the tabs of the other kind. prepareCurPlugin copies every
 * control back into Plugin.Instance. OkButton_Click validates the plugin, saves it as an XML file
 * in the plugins directory and closes the form with OK. Three test handlers run the plugin step by
 * step against the Test tab's URL and page code, writing a colored trace to LogBox; the redirect
 * test keeps parameters between rules in paramsHT.
 */
namespace DRARETRO
{
	using System;
	using System.IO;							// Path.GetInvalidFileNameChars()
	using System.Text;							// Encoding
	using System.Web;							// HttpUtility.HtmlDecode()
	using System.Net;							// HttpWebRequest, HttpWebResponse, cookies
	using System.Drawing;						// Point
	using System.Windows.Forms;
	using System.Threading;						// Thread
	using System.Resources;						// ResourceManager
	using System.Diagnostics;					// Process
	using System.Collections;					// ArrayList
	using System.ComponentModel;				// IContainer
	using System.Data.SQLite;					// SQLite...
	using System.Collections.Generic;
	using System.Text.RegularExpressions;		// Regex (validation), Match, MatchCollection (parsing)

	/// <summary>
	/// Several handlers call prepareCurPlugin, so running a test already changes Plugin.Instance,
	/// whether or not the form later closes with OK.
	/// </summary>
	public class EditPlugin : Form
	{
		/// <summary>
		/// Set in the constructor, so it refers to the EditPlugin built most recently.
		/// </summary>
		public static EditPlugin myEditPlugin;	// a single instance of the EditPlugin form

		// Winforms stuff
		private System.Windows.Forms.Control regExTargetBox;
		/// <summary>
		/// True when the constructor removed the getting-links, downloading and test tabs;
		/// OkButton_Click uses it to choose which checks to run.
		/// </summary>
		private bool pluginIsParsing;
		/// <summary>
		/// Owns the image list, tool tip and regex drop-down menu created in InitializeComponent.
		/// These are not child controls, so Dispose releases them through this container.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.Button AddOperButton;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.Button EditOperButton;
		private System.Windows.Forms.Button RemoveOperButton;
		private System.Windows.Forms.Button UpOperButton;
		private System.Windows.Forms.Button DownOperButton;
		private System.Windows.Forms.Button CancButton;
		private System.Windows.Forms.Button OkButton;
		/// <summary>
		/// Nothing in this class sets its text. OkButton_Click saves the plugin as
		/// "&lt;name&gt;.xml" and refuses names with characters that are invalid in file names.
		/// </summary>
		public System.Windows.Forms.TextBox PluginNameBox;
		/// <summary>
		/// Each row has six columns: summary, operation kind, result variable and three parameters.
		/// Unused parameters are stored as empty strings, so SubItems[5] always exists for
		/// editOperation, prepareCurPlugin and the test run.
		/// </summary>
		public System.Windows.Forms.ListView OperationsList;
		private System.Windows.Forms.RichTextBox LogBox;
		private System.Windows.Forms.Panel LogBoxPanel;
		private System.Windows.Forms.Button TestGetLinksPluginButton;
		public System.Windows.Forms.TextBox PreviewLinkBox;
		public System.Windows.Forms.TextBox ImageLinkBox;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// Each row is one OR alternative. Its text is only for display; the terms that are
		/// evaluated and saved are the List&lt;string[]&gt; in its Tag, one {variable, operator,
		/// value} array per AND term.
		/// </summary>
		public System.Windows.Forms.ListView ConditionsList;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.Button EditConButton;
		private System.Windows.Forms.Button AddConButton;
		private System.Windows.Forms.Button RemoveConButton;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Start URL for all three tests. The getting-links test overwrites it with the image link
		/// it produces.
		/// </summary>
		public System.Windows.Forms.TextBox PageURLBox;
		private System.Windows.Forms.TabControl editPluginTabControl;
		private System.Windows.Forms.TabPage getlinksTabPage;
		private System.Windows.Forms.TabPage testTabPage;
		private System.Windows.Forms.ImageList editPluginImgList;
		private System.Windows.Forms.TabPage downloadTabPage;
		private System.Windows.Forms.GroupBox groupBox5;
		public System.Windows.Forms.TextBox ImgLnkRefererBox;
		private System.Windows.Forms.RadioButton ImgLnkUseThisRefererBox;
		public System.Windows.Forms.RadioButton ImgLnkUseDefaultRefererBox;
		private System.Windows.Forms.GroupBox groupBox6;
		public System.Windows.Forms.CheckBox ImgLnkDontGetSizeBox;
		private System.Windows.Forms.Button GetPageCodeButton;
		private System.Windows.Forms.Label label4;
		public string curPluginName = "";		// a name of the plugin that was selected prior to EditPlugin called
		private System.Windows.Forms.ToolTip AutoToolTip;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button ParsePageCodeButton;
		private System.Windows.Forms.Button TestDownloadPluginButton;
		private System.Windows.Forms.GroupBox groupBox7;
		public System.Windows.Forms.TextBox ImgLnkLoginBox;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		public System.Windows.Forms.TextBox ImgLnkPasswordBox;
		/// <summary>
		/// Holds fetched, dropped or typed page source. The parse test reads it, and the download
		/// test replaces it with each response's headers and body.
		/// </summary>
		private System.Windows.Forms.TextBox PageCodeBox;
		private System.Windows.Forms.GroupBox groupBox14;
		/// <summary>
		/// Each row has eight columns, in the order prepareCurPlugin writes them: regex, match
		/// number, result URL template, method, POST content type, POST content, next URL and
		/// parameters saving template.
		/// </summary>
		public System.Windows.Forms.ListView RedirectRulesList;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.Button AddRedirectRulesButton;
		private System.Windows.Forms.Button RemoveRedirectRulesButton;
		private System.Windows.Forms.Button EditRedirectRulesButton;
		private System.Windows.Forms.Button UpRedirectRulesButton;
		private System.Windows.Forms.Button DownRedirectRulesButton;
		private System.Windows.Forms.LinkLabel OpenInBrowserLabel;
		/// <summary>
		/// Shared by every regex drop-down button. regExDDButton_Click decides which text box
		/// receives the chosen pattern.
		/// </summary>
		public System.Windows.Forms.ContextMenuStrip regexListMenu;
		private System.Windows.Forms.ToolStripMenuItem hrefsrcToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem srcToolStripMenuItem;
		private System.Windows.Forms.GroupBox groupBox8;
		public TextBox ImgLnkHostingBaseURLBox;
		private Label label10;
		private TabPage parsingTabPage;
		private GroupBox groupBox3;
		public TextBox ParsePageCodeConditionBox;
		public TextBox ParsePageCodeRegExBox;
		private Label label3;
		private Label label2;
		private PictureBox ParsePageCodeRegExDDButton;
		private GroupBox groupBox9;
		private GroupBox groupBox4;
		public TextBox ParsePageCodeBaseURLBox;
		private Label label11;
		private GroupBox groupBox10;
		public TextBox ThanksgivingRegExBox;
		private Label label12;
		private PictureBox ThanksgivingRegExDDButton;
		private GroupBox groupBox11;
		public TextBox PostDelimiterBox;
		private Label label13;
		private GroupBox groupBox15;
		private Label label19;
		public NumericUpDown PostTitleMaxLengthBox;
		public TextBox PostTitleRegExBox;
		private PictureBox PostTitleRegExDDButton;
		private Label label21;
		private Label label14;
		public NumericUpDown ThanksgivingMatchIndexBox;
		private Label label15;
		public NumericUpDown PostTitleMatchIndexBox;

		// Parameters saved while testing redirect rules
		private Hashtable paramsHT = new Hashtable(); // paramsName(key), paramValue(value)
		private GroupBox groupBox12;
		public TextBox ParsingMultithreadRegExBox;
		private Label label17;
		private PictureBox ParsingMultithreadRegExDDButton;
		private ToolStripMenuItem vbPostthanksaddToolStripMenuItem;
		private ToolStripMenuItem titletitleToolStripMenuItem;
		private ToolStripMenuItem amultithreadaToolStripMenuItem;
		private GroupBox groupBox13;
		public NumericUpDown MultiPageMaxPagesBox;
		public TextBox MultiPageTemplateBox;
		private Label label16;
		private Label label18;
		public NumericUpDown MultiPageFirstIndexBox;
		public NumericUpDown MultiPageIndexIncrementBox;
		private Label label22;
		private Label label20;
		private ColumnHeader columnHeader10;
		public TextBox PreviewLinkTemplateBox;
		private Label label24;
		public TextBox ImageLinkTemplateBox;
		private Label label23;
		private ColumnHeader columnHeader11;
		private ColumnHeader columnHeader12;
		private ColumnHeader columnHeader13;
		private ColumnHeader columnHeader14;
		private GroupBox groupBox16;
		public TextBox ExpectedContentTypeBox;
		/// <summary>
		/// Eighth column of RedirectRulesList, read back as SubItems[7].
		/// </summary>
		private ColumnHeader ParamsTemplateColumn;

		// Constructor for "create new plugin" and "edit existing plugin" modes
		public EditPlugin(bool isParsing)
		{
			// InitializeComponent must run first, because every line below writes to controls it
			// creates.
			InitializeComponent();

			myEditPlugin = this;
			pluginIsParsing = isParsing;

			// Parsing plugins use only the Parsing tab; every other plugin keeps Getting links,
			// Downloading and Test. Controls on removed tabs still exist, keep their designer
			// defaults, and prepareCurPlugin still writes them back.
			if (isParsing == true)	// Editing Parsing plugin
			{
				// Removing Getting links, Downloading and Test tabs
				editPluginTabControl.TabPages.Remove(getlinksTabPage);
				editPluginTabControl.TabPages.Remove(downloadTabPage);
				editPluginTabControl.TabPages.Remove(testTabPage);

				// Putting Parsing-specific values into their places
				ParsePageCodeConditionBox.Text = Plugin.Instance.ParsePageCodeCondition;
				ParsePageCodeRegExBox.Text = Plugin.Instance.ParsePageCodeRegEx;
				ImageLinkTemplateBox.Text = Plugin.Instance.ImageLinkTemplate;
				PreviewLinkTemplateBox.Text = Plugin.Instance.PreviewLinkTemplate;
				ParsePageCodeBaseURLBox.Text = Plugin.Instance.ParsePageCodeBaseURL;
				PostDelimiterBox.Text = Plugin.Instance.PostDelimiter;
				PostTitleRegExBox.Text = Plugin.Instance.PostTitleRegEx;
				// NumericUpDown throws if a stored value lies outside the range set in
				// InitializeComponent; for example, a PostTitleMaxLength above 150 is rejected.
				PostTitleMatchIndexBox.Value = Plugin.Instance.PostTitleMatchIndex;
				PostTitleMaxLengthBox.Value = Plugin.Instance.PostTitleMaxLength;
				ThanksgivingRegExBox.Text = Plugin.Instance.ThanksgivingRegEx;
				ThanksgivingMatchIndexBox.Value = Plugin.Instance.ThanksgivingMatchIndex;
				ParsingMultithreadRegExBox.Text = Plugin.Instance.ParsingMultithreadRegEx;
				MultiPageTemplateBox.Text = Plugin.Instance.MultiPageTemplate;
				MultiPageFirstIndexBox.Value = Plugin.Instance.MultiPageFirstIndex;
				MultiPageIndexIncrementBox.Value = Plugin.Instance.MultiPageIndexIncrement;
				MultiPageMaxPagesBox.Value = Plugin.Instance.MultiPageMaxPages;
			}
			else		// Editing not a Parsing plugin
			{
				// Removing Parsing tab
				editPluginTabControl.TabPages.Remove(parsingTabPage);

				// Putting Getting links values into their places
				PageURLBox.Text = Plugin.Instance.PageURL;
				PreviewLinkBox.Text = Plugin.Instance.PreviewLink;
				ImageLinkBox.Text = Plugin.Instance.ImageLink;
				ImgLnkRefererBox.Text = Plugin.Instance.ImgLnkReferer;
				// The designer default is true. Setting false raises
				// UseDefaultRefererBox_CheckedChanged, which enables the referer box and checks
				// the other radio button. Setting true raises no event and leaves the box
				// disabled.
				ImgLnkUseDefaultRefererBox.Checked = Plugin.Instance.ImgLnkUseDefaultReferer;
				ImgLnkDontGetSizeBox.Checked = Plugin.Instance.ImgLnkDontGetSize;
				ImgLnkLoginBox.Text = Plugin.Instance.ImgLnkLogin;
				ImgLnkPasswordBox.Text = Plugin.Instance.ImgLnkPassword;
				ImgLnkHostingBaseURLBox.Text = Plugin.Instance.ImgLnkHostingBaseURL;
				ExpectedContentTypeBox.Text = Plugin.Instance.ExpectedContentType;

				// Filling Getting links operations list
				foreach (string[] oper in Plugin.Instance.OperationsList)
				{
					// Each stored string[] becomes one row: its first element is the summary text
					// and the rest become subitems.
					ListViewItem item = new ListViewItem(oper);
					OperationsList.Items.Add(item);
				}

				// Filling Redirect rules list
				foreach (string[] rule in Plugin.Instance.RedirectRulesList)
				{
					// Rules are loaded in stored order, which is also the order in which
					// TestDownloadPluginButton_Click runs them.
					ListViewItem item = new ListViewItem(rule);
					RedirectRulesList.Items.Add(item);
				}

				// Filling Getting links conditions list
				foreach (List<string[]> con in Plugin.Instance.ConditionsList)
				{
					// Builds the display text from the AND terms. For example, terms {imageLink,
					// Contains, jpg} and {previewLink, Ends with, s.jpg} give (imageLink contains
					// "jpg") AND (previewLink ends with "s.jpg").
					string conStr = "";
					ListViewItem item;

					// Making string representation from list
					foreach (string[] term in con)
					{
						if (conStr == "")
						{
							conStr = conStr + "(" + term[0] + " " + term[1].ToLower() + " \"" + term[2] + "\")";
						}
						else
						{
							conStr = conStr + " AND (" + term[0] + " " + term[1].ToLower() + " \"" + term[2] + "\")";
						}
					}
					item = new ListViewItem(conStr);
					item.Tag = con;						// real condition is stored in item.Tag as List<string[]> for each "OR"
					ConditionsList.Items.Add(item);
				}
			}
		}

		// Return parameter value from paramsHT or parameter name in case paramsHT don't contain such key
		private string getParameterValue(string paramName)
		{
			// Keys in paramsHT are stored in braces, uppercase and without spaces, so "{Login }"
			// is looked up as "{LOGIN}".
			string paramNameToFind = paramName.ToUpper().Replace(" ", "");

			if (paramsHT.ContainsKey(paramNameToFind) == true)
			{
				return paramsHT[paramNameToFind].ToString();
			}
			else
			{
				// Returning the name unchanged makes replaceParametersValues replace an unknown
				// placeholder with itself, which leaves the text as it was.
				return paramName;
			}
		}

		// Replace all parameters by their values
		private string replaceParametersValues(string sourceStr)
		{
			// Replaces every "{...}" placeholder in sourceStr with its value. A '{' with no
			// closing '}' after it is left as plain text.
			string placeholder = "";
			string placeholderValue = "";
			// originalStr is the copy the loop walks, because sourceStr is rewritten by Replace
			// inside the loop.
			string originalStr = sourceStr;
			bool encodeURLNeeded = false;
			bool decodeURLNeeded = false;

			// placeholder collects one placeholder from its '{' through its '}'. A '{' always
			// starts a fresh one and clears both URL flags, so a marker applies only to its own
			// placeholder.
			foreach (char ch in originalStr)
			{
				if (ch == '{')
				{
					placeholder = "{";
					encodeURLNeeded = false;
					decodeURLNeeded = false;
					continue;
				}

				// '@' or '#' counts as a marker only right after '{'. It is not added to
				// placeholder, so the lookup sees the bare name: "{#LOGIN}" is looked up as
				// "{LOGIN}".
				if ((placeholder == "{") && (ch == '@'))
				{
					decodeURLNeeded = true;
					continue;
				}

				if ((placeholder == "{") && (ch == '#'))
				{
					encodeURLNeeded = true;
					continue;
				}

				placeholder = placeholder + ch.ToString();

				if (ch == '}')
				{
					// Fields known to decodeFieldValue take precedence over paramsHT entries of
					// the same name. Only a placeholder that decodeFieldValue returns unchanged is
					// looked up in paramsHT.
					placeholderValue = PluginControl.Instance.decodeFieldValue(placeholder);
					if (placeholderValue == placeholder)										// if decodeFieldValue have done nothing...
					{
						placeholderValue = getParameterValue(placeholder);					// ...then try to use it as a parameter identifier
					}
					// The marker is put back into placeholder at index 1 so that Replace finds the
					// placeholder as written in the source. Example: "user={#LOGIN}" with LOGIN =
					// "a b" becomes "user=a+b", because UrlEncode writes a space as '+'.
					if (encodeURLNeeded == true)
					{
						placeholderValue = HttpUtility.UrlEncode(placeholderValue);
						placeholder = placeholder.Insert(1, "#");
					}
					else if (decodeURLNeeded == true)
					{
						placeholderValue = HttpUtility.UrlDecode(placeholderValue);
						placeholder = placeholder.Insert(1, "@");
					}
					// Replace changes every occurrence at once. A repeated placeholder is looked
					// up again when the loop reaches it, but nothing is left to replace.
					sourceStr = sourceStr.Replace(placeholder, placeholderValue);
				}
			}

			return sourceStr;
		}

		// Write message to LogBox with specified color
		private void WriteMessageToLog(String message, Color color)
		{
			// The text is appended first and then selected back by its length, so only this
			// message gets the color, trailing newline included. Example: a 5-character message
			// becomes 6 characters; if the log then holds 100 characters, characters 94 to 99 are
			// colored.
			message = message + "\n";
			LogBox.AppendText(message);
			LogBox.SelectionStart = LogBox.Text.Length - message.Length;
			LogBox.SelectionLength = message.Length;
			LogBox.SelectionColor = color;
		}

		// Write message to LogBox with default color (black)
		private void WriteMessageToLog(String message)
		{
			// Unlike the overload above, this sets no selection and no color.
			message = message + "\n";
			LogBox.AppendText(message);
		}

		// Adding new operation
		private void AddOperButton_Click(object sender, System.EventArgs e)
		{
			// The dialog is disposed when the using block ends, so all of its fields are read
			// inside it.
			using (AddOperation addOperDialog = new AddOperation())
			{
				addOperDialog.Text = "Add new operation";

				if (addOperDialog.ShowDialog() == DialogResult.OK)
				{
					// The operation kind is taken from the caption of the selected tab, so these
					// case labels must match AddOperation's tab texts exactly; an unknown caption
					// adds nothing.
					string operName = addOperDialog.OperationsTabControl.SelectedTab.Text;						// tab selected in AddOperation dialog

					switch (operName)
					{
						case "Assignment":
							// Assignment has two forms. Copying another variable uses asnPar1Box
							// and is stored as Assignment(var); a literal value uses asnPar2Box
							// and is stored as Assignment(val). editOperation and the test run
							// switch on this suffix.
							if (addOperDialog.asnParRButton.Checked == true)
							{
								OperationsList.Items.Add(new ListViewItem(new[] { addOperDialog.asnResBox.Text + "=" + addOperDialog.asnPar1Box.Text, operName + "(var)", addOperDialog.asnResBox.Text, addOperDialog.asnPar1Box.Text, "", "" }));
							}
							else
							{
								OperationsList.Items.Add(new ListViewItem(new[] { addOperDialog.asnResBox.Text + "=" + addOperDialog.asnPar2Box.Text, operName + "(val)", addOperDialog.asnResBox.Text, addOperDialog.asnPar2Box.Text, "", "" }));
							}
							break;
						case "Index of":
							// The summary, e.g. pos=IndexOf(html, <img), is also what the test run
							// passes to getDecodedExecutingString for its log.
							OperationsList.Items.Add(new ListViewItem(new[] { addOperDialog.idxResBox.Text + "=IndexOf(" + addOperDialog.idxPar1Box.Text + ", " + addOperDialog.idxPar2Box.Text + ")", operName, addOperDialog.idxResBox.Text, addOperDialog.idxPar1Box.Text, addOperDialog.idxPar2Box.Text, "" }));
							break;
						case "Substring":
							OperationsList.Items.Add(new ListViewItem(new[] { addOperDialog.subResBox.Text + "=Substring(" + addOperDialog.subPar1Box.Text + ", " + addOperDialog.subPar2Box.Text + ")", operName, addOperDialog.subResBox.Text, addOperDialog.subPar1Box.Text, addOperDialog.subPar2Box.Text, "" }));
							break;
						case "Remove":
							OperationsList.Items.Add(new ListViewItem(new[] { addOperDialog.remResBox.Text + "=Remove(" + addOperDialog.remPar1Box.Text + ", " + addOperDialog.remPar2Box.Text + ")", operName, addOperDialog.remResBox.Text, addOperDialog.remPar1Box.Text, addOperDialog.remPar2Box.Text, "" }));
							break;
						case "Replace":
							OperationsList.Items.Add(new ListViewItem(new[] { addOperDialog.rplResBox.Text + "=Replace(" + addOperDialog.rplPar1Box.Text + ", " + addOperDialog.rplPar2Box.Text + ", " + addOperDialog.rplPar3Box.Text + ")", operName, addOperDialog.rplResBox.Text, addOperDialog.rplPar1Box.Text, addOperDialog.rplPar2Box.Text, addOperDialog.rplPar3Box.Text }));
							break;
						case "Insert":
							OperationsList.Items.Add(new ListViewItem(new[] { addOperDialog.insResBox.Text + "=Insert(" + addOperDialog.insPar1Box.Text + ", " + addOperDialog.insPar2Box.Text + ", " + addOperDialog.insPar3Box.Text + ")", operName, addOperDialog.insResBox.Text, addOperDialog.insPar1Box.Text, addOperDialog.insPar2Box.Text, addOperDialog.insPar3Box.Text }));
							break;
						case "Addition":
							OperationsList.Items.Add(new ListViewItem(new[] { addOperDialog.addResBox.Text + "=" + addOperDialog.addPar1Box.Text + "+" + addOperDialog.addPar2Box.Text, operName, addOperDialog.addResBox.Text, addOperDialog.addPar1Box.Text, addOperDialog.addPar2Box.Text, "" }));
							break;
						case "Subtraction":
							OperationsList.Items.Add(new ListViewItem(new[] { addOperDialog.sbtResBox.Text + "=" + addOperDialog.sbtPar1Box.Text + "-" + addOperDialog.sbtPar2Box.Text, operName, addOperDialog.sbtResBox.Text, addOperDialog.sbtPar1Box.Text, addOperDialog.sbtPar2Box.Text, "" }));
							break;
					}
				}
			}
		}

		// Double click on operation list item = edit operation
		private void OperationsList_DoubleClick(object sender, System.EventArgs e)
		{
			if (OperationsList.SelectedItems.Count != 0)
			{
				// When several rows are selected, only the first one is edited.
				editOperation((OperationsList.SelectedItems[0]).Index);
			}
		}


		// Edit operation button
		private void EditOperButton_Click(object sender, System.EventArgs e)
		{
			if (OperationsList.SelectedItems.Count != 0)
			{
				editOperation(OperationsList.SelectedItems[0].Index);
			}
		}


		// Remove operation button
		private void RemoveOperButton_Click(object sender, System.EventArgs e)
		{
			if (OperationsList.SelectedItems.Count != 0)
			{
				removeOperation(OperationsList.SelectedItems[0].Index);
			}
		}


		// Up operation button
		private void UpOperButton_Click(object sender, System.EventArgs e)
		{
			if (OperationsList.SelectedItems.Count != 0)
			{
				moveOperationUp(OperationsList.SelectedItems[0].Index);
			}
		}


		// Down operation button
		private void DownOperButton_Click(object sender, System.EventArgs e)
		{
			if (OperationsList.SelectedItems.Count != 0)
			{
				// Down passes the last selected index and Up the first, so moveOperationDown and
				// moveOperationUp can move a whole contiguous selection by one row.
				moveOperationDown(OperationsList.SelectedItems[OperationsList.SelectedItems.Count - 1].Index);
			}
		}


		// Hot keys in operation list
		private void OperationsList_KeyDown(object sender, KeyEventArgs e)
		{
			if (OperationsList.SelectedItems.Count != 0)
			{
				// Delete
				if (e.KeyCode == Keys.Delete)
				{
					// Removes every selected row after confirmation; idx only decides which row is
					// selected afterwards.
					removeOperation(OperationsList.SelectedItems[0].Index);
				}

				// Ctrl + Up
				if ((e.KeyCode == Keys.Up) && (e.Control == true))
				{
					moveOperationUp(OperationsList.SelectedItems[0].Index);
				}

				// Ctrl + Down
				if ((e.KeyCode == Keys.Down) && (e.Control == true))
				{
					moveOperationDown(OperationsList.SelectedItems[OperationsList.SelectedItems.Count - 1].Index);
				}
			}
		}


		// Operation list moving routines
		private void moveOperationUp(int idx)
		{
			// The row above the selection is taken out and put back below it, which moves a
			// contiguous selection up by one and keeps it selected. With rows 3-5 selected, idx is
			// 3: row 2 is removed, the selection shifts to 2-4, and the removed row is inserted at
			// 3 + 2 = 5.
			if (idx != 0)
			{
				ListViewItem itemAbove = OperationsList.Items[idx - 1];
				OperationsList.Items.Remove(itemAbove);
				OperationsList.Items.Insert(idx + (OperationsList.SelectedItems.Count - 1), itemAbove);
			}
		}

		private void moveOperationDown(int idx)
		{
			// Mirror of moveOperationUp, with idx as the last selected index. With rows 3-5
			// selected, row 6 is removed and inserted at 5 - 2 = 3, so the selection ends at rows
			// 4-6.
			if (idx != OperationsList.Items.Count - 1)
			{
				ListViewItem itemBelow = OperationsList.Items[idx + 1];
				OperationsList.Items.Remove(itemBelow);
				OperationsList.Items.Insert(idx - (OperationsList.SelectedItems.Count - 1), itemBelow);
			}
		}


		// Operation list removing routine
		private void removeOperation(int idx)
		{
			DialogResult answer;
			answer = MessageBox.Show("Remove selected operations?", "Are you sure?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (answer == DialogResult.Yes)
			{
				foreach (ListViewItem currentItem in OperationsList.SelectedItems)
				{
					OperationsList.Items.Remove(currentItem);
				}
				// Keeps a row selected at the old position. If the removed rows were at the end,
				// idx equals the new count, so the new last row is selected; for example, with
				// five rows, removing row 4 leaves four rows and selects row 3.
				if (OperationsList.Items.Count != 0)
				{
					if (idx == OperationsList.Items.Count)
					{
						OperationsList.Items[idx - 1].Selected = true;
					}
					else
					{
						OperationsList.Items[idx].Selected = true;
					}
				}
			}
		}


		// Operation list editing routine
		private void editOperation(int idx)
		{
			using (AddOperation editOperDialog = new AddOperation())
			{
				// Edits the row in place; its subitems are overwritten only if the dialog returns
				// OK.
				ListViewItem selItem = OperationsList.Items[idx];

				// Setting filling AddOperation dialog with operation data
				switch (selItem.SubItems[1].Text)
				{
					case "Assignment(var)":
						editOperDialog.OperationsTabControl.SelectedIndex = 0;
						editOperDialog.asnParRButton.Checked = true;
						editOperDialog.asnResBox.Text = selItem.SubItems[2].Text;
						editOperDialog.asnPar1Box.Text = selItem.SubItems[3].Text;
						break;
					case "Assignment(val)":
						editOperDialog.OperationsTabControl.SelectedIndex = 0;
						editOperDialog.asnParRButton.Checked = false;
						editOperDialog.asnResBox.Text = selItem.SubItems[2].Text;
						editOperDialog.asnPar2Box.Text = selItem.SubItems[3].Text;
						break;
					case "Index of":
						editOperDialog.OperationsTabControl.SelectedIndex = 1;
						editOperDialog.idxResBox.Text = selItem.SubItems[2].Text;
						editOperDialog.idxPar1Box.Text = selItem.SubItems[3].Text;
						editOperDialog.idxPar2Box.Text = selItem.SubItems[4].Text;
						break;
					case "Substring":
						editOperDialog.OperationsTabControl.SelectedIndex = 2;
						editOperDialog.subResBox.Text = selItem.SubItems[2].Text;
						editOperDialog.subPar1Box.Text = selItem.SubItems[3].Text;
						editOperDialog.subPar2Box.Text = selItem.SubItems[4].Text;
						break;
					case "Remove":
						editOperDialog.OperationsTabControl.SelectedIndex = 3;
						editOperDialog.remResBox.Text = selItem.SubItems[2].Text;
						editOperDialog.remPar1Box.Text = selItem.SubItems[3].Text;
						editOperDialog.remPar2Box.Text = selItem.SubItems[4].Text;
						break;
					case "Replace":
						editOperDialog.OperationsTabControl.SelectedIndex = 4;
						editOperDialog.rplResBox.Text = selItem.SubItems[2].Text;
						editOperDialog.rplPar1Box.Text = selItem.SubItems[3].Text;
						editOperDialog.rplPar2Box.Text = selItem.SubItems[4].Text;
						editOperDialog.rplPar3Box.Text = selItem.SubItems[5].Text;
						break;
					case "Insert":
						editOperDialog.OperationsTabControl.SelectedIndex = 5;
						editOperDialog.insResBox.Text = selItem.SubItems[2].Text;
						editOperDialog.insPar1Box.Text = selItem.SubItems[3].Text;
						editOperDialog.insPar2Box.Text = selItem.SubItems[4].Text;
						editOperDialog.insPar3Box.Text = selItem.SubItems[5].Text;
						break;
					case "Addition":
						editOperDialog.OperationsTabControl.SelectedIndex = 6;
						editOperDialog.addResBox.Text = selItem.SubItems[2].Text;
						editOperDialog.addPar1Box.Text = selItem.SubItems[3].Text;
						editOperDialog.addPar2Box.Text = selItem.SubItems[4].Text;
						break;
					case "Subtraction":
						editOperDialog.OperationsTabControl.SelectedIndex = 7;
						editOperDialog.sbtResBox.Text = selItem.SubItems[2].Text;
						editOperDialog.sbtPar1Box.Text = selItem.SubItems[3].Text;
						editOperDialog.sbtPar2Box.Text = selItem.SubItems[4].Text;
						break;
				}
				editOperDialog.Text = "Edit operation";

				// If we have clicked OK then changing corresponding strings in OperationsList
				if (editOperDialog.ShowDialog() == DialogResult.OK)
				{
					// The user may switch tabs, so the row can change kind. Every subitem is
					// rewritten and unused parameters are cleared, which keeps six columns.
					string operName = editOperDialog.OperationsTabControl.SelectedTab.Text;						// tab selected in AddOperation dialog

					switch (operName)
					{
						case "Assignment":
							if (editOperDialog.asnParRButton.Checked == true)
							{
								selItem.Text = editOperDialog.asnResBox.Text + "=" + editOperDialog.asnPar1Box.Text;
								selItem.SubItems[1].Text = operName + "(var)";
								selItem.SubItems[2].Text = editOperDialog.asnResBox.Text;
								selItem.SubItems[3].Text = editOperDialog.asnPar1Box.Text;
								selItem.SubItems[4].Text = "";
								selItem.SubItems[5].Text = "";
							}
							else
							{
								selItem.Text = editOperDialog.asnResBox.Text + "=" + editOperDialog.asnPar2Box.Text;
								selItem.SubItems[1].Text = operName + "(val)";
								selItem.SubItems[2].Text = editOperDialog.asnResBox.Text;
								selItem.SubItems[3].Text = editOperDialog.asnPar2Box.Text;
								selItem.SubItems[4].Text = "";
								selItem.SubItems[5].Text = "";
							}
							break;
						case "Index of":
							selItem.Text = editOperDialog.idxResBox.Text + "=IndexOf(" + editOperDialog.idxPar1Box.Text + ", " + editOperDialog.idxPar2Box.Text + ")";
							selItem.SubItems[1].Text = operName;
							selItem.SubItems[2].Text = editOperDialog.idxResBox.Text;
							selItem.SubItems[3].Text = editOperDialog.idxPar1Box.Text;
							selItem.SubItems[4].Text = editOperDialog.idxPar2Box.Text;
							selItem.SubItems[5].Text = "";
							break;
						case "Substring":
							selItem.Text = editOperDialog.subResBox.Text + "=Substring(" + editOperDialog.subPar1Box.Text + ", " + editOperDialog.subPar2Box.Text + ")";
							selItem.SubItems[1].Text = operName;
							selItem.SubItems[2].Text = editOperDialog.subResBox.Text;
							selItem.SubItems[3].Text = editOperDialog.subPar1Box.Text;
							selItem.SubItems[4].Text = editOperDialog.subPar2Box.Text;
							selItem.SubItems[5].Text = "";
							break;
						case "Remove":
							selItem.Text = editOperDialog.remResBox.Text + "=Remove(" + editOperDialog.remPar1Box.Text + ", " + editOperDialog.remPar2Box.Text + ")";
							selItem.SubItems[1].Text = operName;
							selItem.SubItems[2].Text = editOperDialog.remResBox.Text;
							selItem.SubItems[3].Text = editOperDialog.remPar1Box.Text;
							selItem.SubItems[4].Text = editOperDialog.remPar2Box.Text;
							selItem.SubItems[5].Text = "";
							break;
						case "Replace":
							selItem.Text = editOperDialog.rplResBox.Text + "=Replace(" + editOperDialog.rplPar1Box.Text + ", " + editOperDialog.rplPar2Box.Text + ", " + editOperDialog.rplPar3Box.Text + ")";
							selItem.SubItems[1].Text = operName;
							selItem.SubItems[2].Text = editOperDialog.rplResBox.Text;
							selItem.SubItems[3].Text = editOperDialog.rplPar1Box.Text;
							selItem.SubItems[4].Text = editOperDialog.rplPar2Box.Text;
							selItem.SubItems[5].Text = editOperDialog.rplPar3Box.Text;
							break;
						case "Insert":
							selItem.Text = editOperDialog.insResBox.Text + "=Insert(" + editOperDialog.insPar1Box.Text + ", " + editOperDialog.insPar2Box.Text + ", " + editOperDialog.insPar3Box.Text + ")";
							selItem.SubItems[1].Text = operName;
							selItem.SubItems[2].Text = editOperDialog.insResBox.Text;
							selItem.SubItems[3].Text = editOperDialog.insPar1Box.Text;
							selItem.SubItems[4].Text = editOperDialog.insPar2Box.Text;
							selItem.SubItems[5].Text = editOperDialog.insPar3Box.Text;
							break;
						case "Addition":
							selItem.Text = editOperDialog.addResBox.Text + "=" + editOperDialog.addPar1Box.Text + "+" + editOperDialog.addPar2Box.Text;
							selItem.SubItems[1].Text = operName;
							selItem.SubItems[2].Text = editOperDialog.addResBox.Text;
							selItem.SubItems[3].Text = editOperDialog.addPar1Box.Text;
							selItem.SubItems[4].Text = editOperDialog.addPar2Box.Text;
							selItem.SubItems[5].Text = "";
							break;
						case "Subtraction":
							selItem.Text = editOperDialog.sbtResBox.Text + "=" + editOperDialog.sbtPar1Box.Text + "-" + editOperDialog.sbtPar2Box.Text;
							selItem.SubItems[1].Text = operName;
							selItem.SubItems[2].Text = editOperDialog.sbtResBox.Text;
							selItem.SubItems[3].Text = editOperDialog.sbtPar1Box.Text;
							selItem.SubItems[4].Text = editOperDialog.sbtPar2Box.Text;
							selItem.SubItems[5].Text = "";
							break;
					}
				}
			}
		}


		// Preparing plugin instance for saving (exporting)
		// returns Plugin.Instance filled with the form values
		private Plugin prepareCurPlugin()
		{
			// Name
			Plugin.Instance.PluginName = this.PluginNameBox.Text;

			// Page URL
			Plugin.Instance.PageURL = PageURLBox.Text;

			// Links
			Plugin.Instance.PreviewLink = PreviewLinkBox.Text;
			// Every field of both plugin kinds is written, whichever tabs are shown. The kind not
			// being edited gets whatever the constructor left in its controls, which are the
			// designer defaults.
			Plugin.Instance.ImageLink = ImageLinkBox.Text;

			// Referer
			Plugin.Instance.ImgLnkReferer = ImgLnkRefererBox.Text;
			// Only the default-referer flag is stored; the custom-referer radio button is kept as
			// its opposite.
			Plugin.Instance.ImgLnkUseDefaultReferer = ImgLnkUseDefaultRefererBox.Checked;

			// Size
			Plugin.Instance.ImgLnkDontGetSize = ImgLnkDontGetSizeBox.Checked;

			// Credentials
			Plugin.Instance.ImgLnkLogin = ImgLnkLoginBox.Text;
			Plugin.Instance.ImgLnkPassword = ImgLnkPasswordBox.Text;

			// Hosting base URL
			Plugin.Instance.ImgLnkHostingBaseURL = ImgLnkHostingBaseURLBox.Text;

			// Parsing page code condition
			Plugin.Instance.ParsePageCodeCondition = ParsePageCodeConditionBox.Text;

			// Expected content type
			Plugin.Instance.ExpectedContentType = ExpectedContentTypeBox.Text.Trim().ToLower();

			// Parsing page RegEx
			Plugin.Instance.ParsePageCodeRegEx = ParsePageCodeRegExBox.Text;

			// Links templates
			Plugin.Instance.ImageLinkTemplate = ImageLinkTemplateBox.Text;
			Plugin.Instance.PreviewLinkTemplate = PreviewLinkTemplateBox.Text;

			// Parsing page base URL
			Plugin.Instance.ParsePageCodeBaseURL = ParsePageCodeBaseURLBox.Text;

			// Post delimiter
			Plugin.Instance.PostDelimiter = PostDelimiterBox.Text;

			// Post title RegEx
			Plugin.Instance.PostTitleRegEx = PostTitleRegExBox.Text;
			// NumericUpDown values are decimals. The ranges set in InitializeComponent keep them
			// small enough for the int casts.
			Plugin.Instance.PostTitleMatchIndex = (int)PostTitleMatchIndexBox.Value;
			Plugin.Instance.PostTitleMaxLength = (int)PostTitleMaxLengthBox.Value;

			// Thanksgiving link RegEx
			Plugin.Instance.ThanksgivingRegEx = ThanksgivingRegExBox.Text;
			Plugin.Instance.ThanksgivingMatchIndex = (int)ThanksgivingMatchIndexBox.Value;

			// Parsing multithread page RegEx
			Plugin.Instance.ParsingMultithreadRegEx = ParsingMultithreadRegExBox.Text;

			// Multi page downloading
			Plugin.Instance.MultiPageTemplate = MultiPageTemplateBox.Text;
			Plugin.Instance.MultiPageFirstIndex = (int)MultiPageFirstIndexBox.Value;
			Plugin.Instance.MultiPageIndexIncrement = (int)MultiPageIndexIncrementBox.Value;
			Plugin.Instance.MultiPageMaxPages = (int)MultiPageMaxPagesBox.Value;


			// Generating Getting links operations list
			Plugin.Instance.OperationsList.Clear();
			// The list is cleared and rebuilt from the rows in display order, so moving rows
			// changes execution order.
			foreach (ListViewItem item in OperationsList.Items)
			{
				Plugin.Instance.OperationsList.Add(new[] { item.Text,
															item.SubItems[1].Text,		// 1.operName
															item.SubItems[2].Text,		// 2.varName (or result)
															item.SubItems[3].Text,		// 3.string1
															item.SubItems[4].Text,		// 4.string2
															item.SubItems[5].Text });	// 5.string3
			}

			// Generating Getting links conditions list
			Plugin.Instance.ConditionsList.Clear();
			foreach (ListViewItem con in ConditionsList.Items)
			{
				// The Tag list is stored by reference, not copied. editCondition assigns a new
				// list instead of changing the old one, so this stays consistent.
				Plugin.Instance.ConditionsList.Add((List<string[]>)con.Tag);		// con.Tag is List<string[]>
			}

			// Generating Redirect rules list
			Plugin.Instance.RedirectRulesList.Clear();
			foreach (ListViewItem rule in RedirectRulesList.Items)
			{
				// The rule array keeps column order; TestDownloadPluginButton_Click reads it by
				// these same indexes 0-7.
				Plugin.Instance.RedirectRulesList.Add(new[] { rule.Text,
															rule.SubItems[1].Text,		// Match #
															rule.SubItems[2].Text,		// Result URL template
															rule.SubItems[3].Text,		// Method GET/POST
															rule.SubItems[4].Text,		// Post content type
															rule.SubItems[5].Text,		// Post content
															rule.SubItems[6].Text,		// Next URL (for relative linking)
															rule.SubItems[7].Text });	// Parameters saving template
			}

			// Returns the shared instance itself, so callers and Plugin.Instance see the same
			// object.
			return Plugin.Instance;
		}


		// "OK" button is pressed
		// Analyzing plugin and...
		// Saving plugin to XML file
		private void OkButton_Click(object sender, System.EventArgs e)
		{
			// Checks run in order. The first failure shows a warning, focuses the field and
			// returns without saving or closing.
			if (PluginNameBox.Text == "")
			{
				MessageBox.Show("Fill in the \"Plugin name\" box!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				PluginNameBox.Focus();
				return;
			}

			// Getting links plugin validation
			if (pluginIsParsing == false)
			{
				// A getting-links plugin needs at least one OR condition.
				if (ConditionsList.Items.Count == 0)
				{
					MessageBox.Show("Add at least one \"Getting links condition\"!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					editPluginTabControl.SelectedTab = getlinksTabPage;
					return;
				}
			}

			// Parsing plugin validation
			if (pluginIsParsing == true)
			{
				if (ParsePageCodeConditionBox.Text == "")
				{
					MessageBox.Show("Fill in the \"Parsing thumbnails page condition\" box!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					ParsePageCodeConditionBox.Focus();
					return;
				}
			}

			// Common validation
			string invalids = new String(Path.GetInvalidFileNameChars());		// Getting invalid character
			string inputName = PluginNameBox.Text;
			foreach (char currentCharacter in inputName)						// Checking all of it in file name...
			{
				if (invalids.Contains(currentCharacter.ToString()))
				{
					MessageBox.Show("Plugin name contains not allowed character!\n" + currentCharacter, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					PluginNameBox.Focus();
					return;
				}
			}

			// Parsing plugin RegExes validation
			if (pluginIsParsing == true)
			{
				if (ParsePageCodeRegExBox.Text != "")
				{
					try
					{
						// Each non-empty pattern is compiled with the options used at run time,
						// only to catch syntax errors; the compiled object is discarded.
						Regex checkRegEx = new Regex(ParsePageCodeRegExBox.Text, RegexOptions.IgnoreCase | RegexOptions.Singleline);
					}
					catch (Exception exc)
					{
						MessageBox.Show(exc.Message, "Regular expression is invalid!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						ParsePageCodeRegExBox.Focus();
						return;
					}

					// The required named groups are checked as literal text, so the pattern must
					// spell them exactly as (?<lnk> and (?<prv>.
					if ((ParsePageCodeRegExBox.Text.Contains("(?<lnk>") == false) || (ParsePageCodeRegExBox.Text.Contains("(?<prv>") == false))
					{
						MessageBox.Show("Regular expression must contain (?<lnk>...) and (?<prv>...) groups to work properly!", "Regular expression warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						ParsePageCodeRegExBox.Focus();
						return;
					}
				}

				if (PostTitleRegExBox.Text != "")
				{
					try
					{
						Regex checkRegEx = new Regex(PostTitleRegExBox.Text, RegexOptions.IgnoreCase | RegexOptions.Singleline);
					}
					catch (Exception exc)
					{
						MessageBox.Show(exc.Message, "Regular expression is invalid!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						PostTitleRegExBox.Focus();
						return;
					}

					if (PostTitleRegExBox.Text.Contains("(?<ptl>") == false)
					{
						MessageBox.Show("Regular expression must contain (?<ptl>...) group to work properly!", "Regular expression warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						PostTitleRegExBox.Focus();
						return;
					}
				}

				if (ThanksgivingRegExBox.Text != "")
				{
					try
					{
						Regex checkRegEx = new Regex(ThanksgivingRegExBox.Text, RegexOptions.IgnoreCase | RegexOptions.Singleline);
					}
					catch (Exception exc)
					{
						MessageBox.Show(exc.Message, "Regular expression is invalid!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						ThanksgivingRegExBox.Focus();
						return;
					}

					if (ThanksgivingRegExBox.Text.Contains("(?<lnk>") == false)
					{
						MessageBox.Show("Regular expression must contain (?<lnk>...) group to work properly!", "Regular expression warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						ThanksgivingRegExBox.Focus();
						return;
					}
				}

				if (ParsingMultithreadRegExBox.Text != "")
				{
					try
					{
						Regex checkRegEx = new Regex(ParsingMultithreadRegExBox.Text, RegexOptions.IgnoreCase | RegexOptions.Singleline);
					}
					catch (Exception exc)
					{
						MessageBox.Show(exc.Message, "Regular expression is invalid!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						ParsingMultithreadRegExBox.Focus();
						return;
					}

					if ((ParsingMultithreadRegExBox.Text.Contains("(?<lnk>") == false) || (ParsingMultithreadRegExBox.Text.Contains("(?<snm>") == false))
					{
						MessageBox.Show("Regular expression must contain (?<lnk>...) and (?<snm>...) groups to work properly!", "Regular expression warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						ParsingMultithreadRegExBox.Focus();
						return;
					}
				}

				if (MultiPageTemplateBox.Text != "")
				{
					// The multi-page template must contain the {PINDEX} placeholder.
					if (MultiPageTemplateBox.Text.Contains("{PINDEX}") == false)
					{
						MessageBox.Show("Multi-page regular expression must contain {PINDEX} to work properly!", "Multi-page regular expression warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						MultiPageTemplateBox.Focus();
						return;
					}
				}
			}


			// Everything is fine, adding or replacing this plugin instance in plugins
			try
			{
				// If plugin name changed and new plugin already exist -- ask user what to do
				if (PluginNameBox.Text != curPluginName)
				{
					// Asks before SavePlugin overwrites a different plugin's file. Answering No
					// returns and leaves the form open.
					if (File.Exists(Options.Instance.PluginsDirectory + "\\" + PluginNameBox.Text + ".xml") == true)
					{
						if (MessageBox.Show("Plugin with such name already exists. Replace it?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
						{
							return;
						}
					}
				}

				// Saving changed plugin
				PluginControl.SavePlugin(prepareCurPlugin(), Options.Instance.PluginsDirectory + "\\" + PluginNameBox.Text + ".xml");

				// If plugin name changed then we need to remove old one once the new one is saved;
				// a change of case only names the file just saved, so it stays
				if (String.Compare(PluginNameBox.Text, curPluginName, true) != 0)
				{
					// The old file is deleted only after the save has succeeded; if SavePlugin
					// throws, control jumps to the catch and the old plugin stays on disk.
					if (File.Exists(Options.Instance.PluginsDirectory + "\\" + curPluginName + ".xml") == true)
					{
						File.Delete(Options.Instance.PluginsDirectory + "\\" + curPluginName + ".xml");
					}
				}
			}
			catch (Exception exc)
			{
				// Any failure while saving or deleting is shown, and the form stays open.
				MessageBox.Show("Failed to save the plugin!\n" + exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// Close the form with OK result
			PluginControl.Instance.NeedReloadPlugins = true;
			// After PluginControl is flagged with NeedReloadPlugins, setting DialogResult closes
			// the form shown with ShowDialog.
			this.DialogResult = DialogResult.OK;
		}


		// "Test getting links" button is pressed
		// We run the plugin step-by-step
		private void TestGetLinksPluginButton_Click(object sender, EventArgs e)
		{
			// All three link boxes are required because setInitialParamsValues seeds the plugin
			// variables from them.
			if (PreviewLinkBox.Text == "")
			{
				MessageBox.Show("Fill in the \"Preview link\" box!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				PreviewLinkBox.Focus();
				return;
			}

			if (ImageLinkBox.Text == "")
			{
				MessageBox.Show("Fill in the \"Image link\" box!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				ImageLinkBox.Focus();
				return;
			}

			if (PageURLBox.Text == "")
			{
				MessageBox.Show("Fill in the \"Page URL\" box!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				PageURLBox.Focus();
				return;
			}

			// Holds the result of the last term evaluated. After the loops, it tells whether some
			// OR alternative passed.
			bool conditionsFulfilled = false;

			LogBox.Clear();

			// Setting plugin parameters and filling paramsHT
			PluginControl.Instance.setDefaultParamsValues();						// filling default parameters (plugin developer can override defaults)
			PluginControl.Instance.setInitialParamsValues(PageURLBox.Text, PreviewLinkBox.Text, ImageLinkBox.Text);		// setting PageURL, PreviewLink, ImageLink parameters

			// Checking conditions
			WriteMessageToLog("Checking conditions...", Color.Navy);
			// OR alternatives are tried in list order. Within one alternative, AND terms run until
			// the first false term, which ends that alternative; the first alternative whose terms
			// all pass stops the search. Example: (A) AND (B) failing at B, followed by (C) true,
			// logs alternative 01 as not fulfilled and 02 as fulfilled.
			for (int i = 0; i < ConditionsList.Items.Count; i++)
			{
				ListViewItem con = ConditionsList.Items[i];
				WriteMessageToLog("Condition #" + (i + 1).ToString("00"), Color.Navy);
				WriteMessageToLog("Condition:", Color.DimGray);
				WriteMessageToLog(con.Text);
				WriteMessageToLog("");

				foreach (string[] condition in (List<string[]>)con.Tag)
				{
					WriteMessageToLog("Checking:", Color.DimGray);
					// The log shows the variable's current value, not its name, next to the
					// expected text.
					WriteMessageToLog("\"" + PluginControl.Instance.getParamValue(condition[0]) + "\" " + condition[1].ToLower() + " \"" + condition[2] + "\"");
					// The operator is the caption stored in the term; each negative operator
					// inverts the same PluginControl check.
					switch (condition[1])
					{
						case "Contains":
							try
							{
								// Any exception from a check is logged and aborts the whole test.
								conditionsFulfilled = PluginControl.Instance.myContains(condition[0], condition[2]);
							}
							catch (Exception exc)
							{
								WriteMessageToLog("Exception:", Color.Red);
								WriteMessageToLog(exc.Message, Color.Red);
								WriteMessageToLog("Checking terminated!", Color.Red);
								return;
							}
							break;
						case "Doesn't contain":
							try
							{
								conditionsFulfilled = !PluginControl.Instance.myContains(condition[0], condition[2]);
							}
							catch (Exception exc)
							{
								WriteMessageToLog("Exception:", Color.Red);
								WriteMessageToLog(exc.Message, Color.Red);
								WriteMessageToLog("Checking terminated!", Color.Red);
								return;
							}
							break;
						case "Starts with":
							try
							{
								conditionsFulfilled = PluginControl.Instance.myStartsWith(condition[0], condition[2]);
							}
							catch (Exception exc)
							{
								WriteMessageToLog("Exception:", Color.Red);
								WriteMessageToLog(exc.Message, Color.Red);
								WriteMessageToLog("Checking terminated!", Color.Red);
								return;
							}
							break;
						case "Doesn't start with":
							try
							{
								conditionsFulfilled = !PluginControl.Instance.myStartsWith(condition[0], condition[2]);
							}
							catch (Exception exc)
							{
								WriteMessageToLog("Exception:", Color.Red);
								WriteMessageToLog(exc.Message, Color.Red);
								WriteMessageToLog("Checking terminated!", Color.Red);
								return;
							}
							break;
						case "Ends with":
							try
							{
								conditionsFulfilled = PluginControl.Instance.myEndsWith(condition[0], condition[2]);
							}
							catch (Exception exc)
							{
								WriteMessageToLog("Exception:", Color.Red);
								WriteMessageToLog(exc.Message, Color.Red);
								WriteMessageToLog("Checking terminated!", Color.Red);
								return;
							}
							break;
						case "Doesn't end with":
							try
							{
								conditionsFulfilled = !PluginControl.Instance.myEndsWith(condition[0], condition[2]);
							}
							catch (Exception exc)
							{
								WriteMessageToLog("Exception:", Color.Red);
								WriteMessageToLog(exc.Message, Color.Red);
								WriteMessageToLog("Checking terminated!", Color.Red);
								return;
							}
							break;
					}

					WriteMessageToLog("Result:", Color.DimGray);

					if (conditionsFulfilled == true)
					{
						WriteMessageToLog("True", Color.DarkGreen);
						WriteMessageToLog("");
					}
					else
					{
						WriteMessageToLog("False", Color.Red);
						WriteMessageToLog("");
						WriteMessageToLog("Condition #" + (i + 1).ToString("00") + " not fulfilled!", Color.Red);
						WriteMessageToLog("");
						// Leaves only the AND loop; the next OR alternative is tried after this.
						break;
					}
				}
				if (conditionsFulfilled == true)
				{
					WriteMessageToLog("Condition #" + (i + 1).ToString("00") + " fulfilled!", Color.DarkGreen);
					WriteMessageToLog("");
					// Stops at the first fulfilled alternative; later alternatives are not
					// checked.
					break;
				}
			}
			WriteMessageToLog("Checking conditions complited!", Color.Navy);
			// Operations run only if some alternative passed.
			if (conditionsFulfilled == false)
			{
				WriteMessageToLog("No conditions fulfilled!", Color.Red);
				return;
			}

			// Debug
			WriteMessageToLog("");
			WriteMessageToLog("");
			WriteMessageToLog("Execution started!", Color.Navy);

			// Parsing all operations and executing them!
			foreach (ListViewItem oper in OperationsList.Items)
			{
				// Operations run from top to bottom. Each step logs the variables before it, the
				// summary with values substituted, and then the result variable after it.
				string operName = oper.SubItems[1].Text;
				WriteMessageToLog("Step #" + (oper.Index + 1).ToString("00"), Color.Navy);
				WriteMessageToLog("Operation:", Color.DimGray);
				WriteMessageToLog(oper.Text);
				WriteMessageToLog("");
				WriteMessageToLog("Variables:", Color.DimGray);
				WriteMessageToLog(PluginControl.Instance.getCurParamsValues());
				WriteMessageToLog("");
				WriteMessageToLog("Executing:", Color.DimGray);
				WriteMessageToLog(PluginControl.Instance.getDecodedExecutingString(oper.Text));
				WriteMessageToLog("");

				// Dispatch uses the stored kind, so the (var)/(val) suffix chooses between copying
				// a variable and assigning a literal.
				switch (operName)
				{
					case "Assignment(var)":
						try
						{
							// SubItems[2] is always the result variable; SubItems 3-5 are passed
							// as plain text.
							PluginControl.Instance.myAssignVariable(oper.SubItems[2].Text, oper.SubItems[3].Text);
						}
						catch (Exception exc)
						{
							WriteMessageToLog("Exception:", Color.Red);
							WriteMessageToLog(exc.Message, Color.Red);
							WriteMessageToLog("Execution terminated!", Color.Red);
							// The first failing step ends execution; later steps are not run.
							return;
						}
						break;
					case "Assignment(val)":
						try
						{
							PluginControl.Instance.myAssignValue(oper.SubItems[2].Text, oper.SubItems[3].Text);
						}
						catch (Exception exc)
						{
							WriteMessageToLog("Exception:", Color.Red);
							WriteMessageToLog(exc.Message, Color.Red);
							WriteMessageToLog("Execution terminated!", Color.Red);
							return;
						}
						break;
					case "Index of":
						try
						{
							PluginControl.Instance.myIndexOf(oper.SubItems[2].Text, oper.SubItems[3].Text, oper.SubItems[4].Text);
						}
						catch (Exception exc)
						{
							WriteMessageToLog("Exception:", Color.Red);
							WriteMessageToLog(exc.Message, Color.Red);
							WriteMessageToLog("Execution terminated!", Color.Red);
							return;
						}
						break;
					case "Substring":
						try
						{
							PluginControl.Instance.mySubstring(oper.SubItems[2].Text, oper.SubItems[3].Text, oper.SubItems[4].Text);
						}
						catch (Exception exc)
						{
							WriteMessageToLog("Exception:", Color.Red);
							WriteMessageToLog(exc.Message, Color.Red);
							WriteMessageToLog("Execution terminated!", Color.Red);
							return;
						}
						break;
					case "Remove":
						try
						{
							PluginControl.Instance.myRemove(oper.SubItems[2].Text, oper.SubItems[3].Text, oper.SubItems[4].Text);
						}
						catch (Exception exc)
						{
							WriteMessageToLog("Exception:", Color.Red);
							WriteMessageToLog(exc.Message, Color.Red);
							WriteMessageToLog("Execution terminated!", Color.Red);
							return;
						}
						break;
					case "Replace":
						try
						{
							PluginControl.Instance.myReplace(oper.SubItems[2].Text, oper.SubItems[3].Text, oper.SubItems[4].Text, oper.SubItems[5].Text);
						}
						catch (Exception exc)
						{
							WriteMessageToLog("Exception:", Color.Red);
							WriteMessageToLog(exc.Message, Color.Red);
							WriteMessageToLog("Execution terminated!", Color.Red);
							return;
						}
						break;
					case "Insert":
						try
						{
							PluginControl.Instance.myInsert(oper.SubItems[2].Text, oper.SubItems[3].Text, oper.SubItems[4].Text, oper.SubItems[5].Text);
						}
						catch (Exception exc)
						{
							WriteMessageToLog("Exception:", Color.Red);
							WriteMessageToLog(exc.Message, Color.Red);
							WriteMessageToLog("Execution terminated!", Color.Red);
							return;
						}
						break;
					case "Addition":
						try
						{
							PluginControl.Instance.myAddition(oper.SubItems[2].Text, oper.SubItems[3].Text, oper.SubItems[4].Text);
						}
						catch (Exception exc)
						{
							WriteMessageToLog("Exception:", Color.Red);
							WriteMessageToLog(exc.Message, Color.Red);
							WriteMessageToLog("Execution terminated!", Color.Red);
							return;
						}
						break;
					case "Subtraction":
						try
						{
							PluginControl.Instance.mySubtraction(oper.SubItems[2].Text, oper.SubItems[3].Text, oper.SubItems[4].Text);
						}
						catch (Exception exc)
						{
							WriteMessageToLog("Exception:", Color.Red);
							WriteMessageToLog(exc.Message, Color.Red);
							WriteMessageToLog("Execution terminated!", Color.Red);
							return;
						}
						break;
				}

				WriteMessageToLog("Result:", Color.DimGray);
				// Reads the result variable back by name to show what the step produced.
				WriteMessageToLog(oper.SubItems[2].Text + "=" + PluginControl.Instance.getParamValue(oper.SubItems[2].Text), Color.DarkGreen);
				WriteMessageToLog("");
			}

			// Debug
			WriteMessageToLog("Execution complited!", Color.Navy);
			WriteMessageToLog("Final results:", Color.DarkGreen);
			// imageLink and previewLink are the variable names that hold the final links.
			WriteMessageToLog("Image link = " + PluginControl.Instance.getParamValue("imageLink"));
			WriteMessageToLog("Preview link = " + PluginControl.Instance.getParamValue("previewLink"));

			// Copying the result to ImageLink and PreviewLink boxes, also changing PageURL box.
			ImageLinkBox.Text = PluginControl.Instance.getParamValue("imageLink");
			PreviewLinkBox.Text = PluginControl.Instance.getParamValue("previewLink");
			// PageURLBox also receives the image link, so a following test starts from that URL.
			PageURLBox.Text = PluginControl.Instance.getParamValue("imageLink");
		}

		// Click on link in the log
		private void LogBox_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
		{
			try
			{
				// Opens the clicked URL through the shell; any failure is ignored.
				Process.Start(e.LinkText);
			}
			catch
			{
				return;
			}
		}

		// Add new "OR" condition button
		private void AddConButton_Click(object sender, System.EventArgs e)
		{
			using (AndConditions addCondDialog = new AndConditions())
			{
				addCondDialog.Text = "Add new \"OR\" condition";

				if (addCondDialog.ShowDialog() == DialogResult.OK)
				{
					// An empty AND list adds nothing.
					if (addCondDialog.AndConditionsList.Items.Count > 0)
					{
						List<string[]> newCond = new List<string[]>();
						string conStr = "";
						ListViewItem item;
						foreach (ListViewItem cond in addCondDialog.AndConditionsList.Items)
						{
							// Each term is stored as {variable, operator caption, value}. Only the
							// display string lowercases the operator; the stored caption keeps its
							// case because the test run switches on it.
							newCond.Add(new[] { cond.Text, cond.SubItems[1].Text, cond.SubItems[2].Text });
							// The first term gets no AND prefix, giving e.g. (a contains "x") AND
							// (b starts with "y").
							if (cond.Index == 0)
							{
								conStr = conStr + "(" + cond.Text + " " + cond.SubItems[1].Text.ToLower() + " \"" + cond.SubItems[2].Text + "\")";
							}
							else
							{
								conStr = conStr + " AND (" + cond.Text + " " + cond.SubItems[1].Text.ToLower() + " \"" + cond.SubItems[2].Text + "\")";
							}
						}
						item = new ListViewItem(conStr);
						item.Tag = newCond;
						ConditionsList.Items.Add(item);
					}
				}
			}
		}


		// Edit selected "OR" condition
		private void EditConButton_Click(object sender, System.EventArgs e)
		{
			if (ConditionsList.SelectedItems.Count != 0)
			{
				editCondition(ConditionsList.SelectedItems[0].Index);
			}
		}
		private void editCondition(int idx)
		{
			using (AndConditions editCondDialog = new AndConditions())
			{
				ListViewItem item = ConditionsList.Items[idx];

				editCondDialog.Text = "Edit \"OR\" condition";
				// The dialog is filled from the Tag, not parsed from the display text.
				foreach (string[] term in (List<string[]>)item.Tag)
				{
					editCondDialog.AndConditionsList.Items.Add(new ListViewItem(term));
				}

				if (editCondDialog.ShowDialog() == DialogResult.OK)
				{
					if (editCondDialog.AndConditionsList.Items.Count > 0)
					{
						List<string[]> newCond = new List<string[]>();
						string conStr = "";
						foreach (ListViewItem cond in editCondDialog.AndConditionsList.Items)
						{
							newCond.Add(new[] { cond.Text, cond.SubItems[1].Text, cond.SubItems[2].Text });
							if (cond.Index == 0)
							{
								conStr = conStr + "(" + cond.Text + " " + cond.SubItems[1].Text.ToLower() + " \"" + cond.SubItems[2].Text + "\")";
							}
							else
							{
								conStr = conStr + " AND (" + cond.Text + " " + cond.SubItems[1].Text.ToLower() + " \"" + cond.SubItems[2].Text + "\")";
							}
						}
						item.Text = conStr;
						// The Tag gets a new list, so a cancelled dialog leaves the old terms
						// untouched.
						item.Tag = newCond;
					}
					else
					{
						item.Remove(); // removing condition from ConditionsList because AndConditionsList has nothing inside.
					}
				}
			}
		}


		// Double click on condition list item = edit condition
		private void ConditionsList_DoubleClick(object sender, System.EventArgs e)
		{
			if (ConditionsList.SelectedItems.Count != 0)
			{
				editCondition(ConditionsList.SelectedItems[0].Index);
			}
		}


		// Remove selected "OR" condition button
		private void RemoveConButton_Click(object sender, System.EventArgs e)
		{
			if (ConditionsList.SelectedItems.Count != 0)
			{
				removeCondition(ConditionsList.SelectedItems[0].Index);
			}
		}
		private void removeCondition(int idx)
		{
			DialogResult answer;
			answer = MessageBox.Show("Remove selected \"OR\" conditions?", "Are you sure?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (answer == DialogResult.Yes)
			{
				foreach (ListViewItem currentItem in ConditionsList.SelectedItems)
				{
					ConditionsList.Items.Remove(currentItem);
				}
				// Same reselection rule as removeOperation: a row stays selected at the old
				// position, or the last row if the removed rows were at the end.
				if (ConditionsList.Items.Count != 0)
				{
					if (idx == ConditionsList.Items.Count)
					{
						ConditionsList.Items[idx - 1].Selected = true;
					}
					else
					{
						ConditionsList.Items[idx].Selected = true;
					}
				}
			}
		}


		// Hot keys in conditions list
		private void ConditionsList_KeyDown(object sender, KeyEventArgs e)
		{
			if (ConditionsList.SelectedItems.Count != 0)
			{
				// Delete
				if (e.KeyCode == Keys.Delete)
				{
					removeCondition(ConditionsList.SelectedItems[0].Index);
				}
			}
		}


		// Use default referer
		private void UseDefaultRefererBox_CheckedChanged(object sender, EventArgs e)
		{
			// The custom referer box can be edited only while the default referer is off, and the
			// other radio button is kept opposite.
			ImgLnkRefererBox.Enabled = !ImgLnkUseDefaultRefererBox.Checked;
			ImgLnkUseThisRefererBox.Checked = !ImgLnkUseDefaultRefererBox.Checked;
		}


		// Getting HTML code of a web page
		private void GetPageCodeButton_Click(object sender, EventArgs e)
		{
			if (PageURLBox.Text == "")
			{
				MessageBox.Show("Fill in the \"Page URL\" box!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				PageURLBox.Focus();
				return;
			}

			string fullCode = "";
			string pageURL = PageURLBox.Text;
			HttpWebResponse response = null;
			StreamReader streamReader = null;
			// A cookie from the main window is passed when its Domain text occurs anywhere in the
			// URL string. Cookies the container refuses are skipped by the empty catch.
			CookieContainer requestCookies = new CookieContainer();

			try
			{
				// filling requestCookies with cookies from the main window global container
				foreach (Cookie cookie in MainWindow.myMainWindow.Cookies)
				{
					try
					{
						if (pageURL.Contains(cookie.Domain))
						{
							requestCookies.Add(cookie);
						}
					}
					catch { }
				}

				PageCodeBox.Clear();
				// Created for each click. No timeout is set here, unlike in the download test.
				HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(pageURL);
				request.UserAgent = Options.Instance.httpUserAgent;
				request.KeepAlive = false;
				request.AllowAutoRedirect = true;
				// The page is sent as its own referer.
				request.Referer = pageURL;
				request.CookieContainer = requestCookies;
				response = (HttpWebResponse)request.GetResponse();
				// The body is decoded with Encoding.Default, whatever charset the response
				// declares.
				streamReader = new StreamReader(response.GetResponseStream(), Encoding.Default);
				fullCode = streamReader.ReadToEnd();
				fullCode = HttpUtility.HtmlDecode(fullCode);
				// Single quotes become double quotes, so the regexes only need to match attribute
				// values in double quotes.
				fullCode = fullCode.Replace("'", "\"");
				PageCodeBox.Text = fullCode;
			}
			catch (Exception exc)
			{
				(exc as WebException)?.Response?.Close();
				MessageBox.Show(exc.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				// The response is closed here on success. For a WebException, its error response
				// was already closed in the catch.
				if (response != null)
				{
					response.Close();
				}
				if (streamReader != null)
				{
					streamReader.Close();
					streamReader.Dispose();
				}
			}
		}


		// Parse page code button
		private void ParsePageCodeButton_Click(object sender, EventArgs e)
		{
			if (PageURLBox.Text == "")
			{
				MessageBox.Show("Fill in the \"Page URL\" box!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				PageURLBox.Focus();
				return;
			}

			if (PageCodeBox.Text == "")
			{
				MessageBox.Show("Fill in the \"Web page source code\" box!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				PageCodeBox.Focus();
				return;
			}

			string imageLink = "";
			string previewLink = "";
			int linksCounter = 0;		// number of links that fulfil conditions
			int matchCounter = 0;		// number of links matched by regular expression
			LogBox.Clear();				// cleaning log box

			WriteMessageToLog("Parsing page: " + PageURLBox.Text, Color.Navy);

			// Preparing plugin for parsing and getting parsing plugin for current url (plugin that fulfils ParsePageCodeCondition
			Plugin curPlugin = prepareCurPlugin();
			// The regex, templates and base URL come from the parsing plugin PluginControl picks
			// for this URL. The conditions checked below come from the plugin being edited, which
			// was just copied into Plugin.Instance.
			Plugin curParsingPlugin = PluginControl.Instance.GetParsingPluginByURL(PageURLBox.Text);

			string sourceCode = PageCodeBox.Text;

			// Preparing sourceCode for parsing:
			sourceCode = HttpUtility.HtmlDecode(sourceCode);			// U+0022 -- quote
			sourceCode = sourceCode.Replace("'", "\"");					// HtmlDecode doesn't change this kind of quotes
			// A few percent escapes are replaced directly; for example, "a%3Fb%3Dc" becomes
			// "a?b=c". %5C is turned into '/' and %27 into a double quote.
			sourceCode = sourceCode.Replace("&#038;", "&");
			sourceCode = sourceCode.Replace("%26", "&");
			sourceCode = sourceCode.Replace("%3A", ":");
			sourceCode = sourceCode.Replace("%2F", "/");
			sourceCode = sourceCode.Replace("%5C", "/");
			sourceCode = sourceCode.Replace("%3F", "?");
			sourceCode = sourceCode.Replace("%3D", "=");
			sourceCode = sourceCode.Replace("%27", "\"");
			sourceCode = sourceCode.Replace("%20", " ");

			// Preparing regular expressions
			Regex parsingPageRegEx;
			// Same pattern as the drop-down entry "href= ... src= ...". lnk takes an href value,
			// and prv takes a src value when src comes before the next href.
			parsingPageRegEx = new Regex(@"href\s*=\s*(?:""\s*(?<lnk>[^""]+?)\s*""|(?<lnk>\S+)).*?(?=src|href|/html)(?(src)(?:src\s*=\s*(?:""\s*(?<prv>[^""]+?)\s*""|(?<prv>\S+))))", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			if (curParsingPlugin.ParsePageCodeRegEx != "")
			{
				// If the custom pattern is invalid, the error is logged and the default pattern
				// stays in use.
				try
				{
					parsingPageRegEx = new Regex(curParsingPlugin.ParsePageCodeRegEx, RegexOptions.IgnoreCase | RegexOptions.Singleline);
					WriteMessageToLog("Using user-defined regular expression (plugin " + curParsingPlugin.PluginName + ")", Color.Navy);
				}
				catch (Exception exc)
				{
					WriteMessageToLog("Regular expression is invalid!\n" + exc.Message, Color.Red);
				}
			}
			else
			{
				WriteMessageToLog("Using default regular expression", Color.Navy);
			}
			WriteMessageToLog(parsingPageRegEx.ToString(), Color.DimGray);
			MatchCollection parsingPageMatches = parsingPageRegEx.Matches(sourceCode);

			// Base URL for relative links
			string resultHostBaseURL = "";

			// Getting baseURL to concatenate prefix to unqualified links
			if (curParsingPlugin.ParsePageCodeBaseURL != "")
			{
				// Without a base URL, AddUrlPrefix prefixes relative links from the page URL.
				resultHostBaseURL = curParsingPlugin.ParsePageCodeBaseURL;
				WriteMessageToLog("Using user-defined base URL (plugin " + curParsingPlugin.PluginName + ")", Color.Navy);
				WriteMessageToLog(resultHostBaseURL, Color.DimGray);
			}

			WriteMessageToLog("Pairs matched: " + parsingPageMatches.Count, Color.Navy);
			WriteMessageToLog("");
			foreach (Match pairMatch in parsingPageMatches)
			{
				matchCounter++;
				WriteMessageToLog("Pair " + matchCounter + ":");

				// Getting image link
				if (curParsingPlugin.ImageLinkTemplate != "")
				{
					WriteMessageToLog("Using image link template", Color.Navy);
					WriteMessageToLog(curParsingPlugin.ImageLinkTemplate, Color.DimGray);
					imageLink = curParsingPlugin.ImageLinkTemplate;

					WriteMessageToLog("Replacing", Color.Navy);
					// Group 0, the whole match, is skipped; {RXGn} is replaced by group n, and
					// .NET numbers named groups after unnamed ones. Example: pattern
					// src="([^"]+)_t\.jpg" with template {RXG1}.jpg turns src="a/b_t.jpg" into
					// a/b.jpg. The braces keep {RXG1} from matching inside {RXG10}.
					for (int i = 1; i < pairMatch.Groups.Count; i++)
					{
						WriteMessageToLog("{RXG" + i + "} --> " + pairMatch.Groups[i].Value, Color.DimGray);
						imageLink = imageLink.Replace("{RXG" + i + "}", pairMatch.Groups[i].Value);
					}
				}
				else
				{
					// Without a template, the named group is used; if the pattern has no lnk
					// group, this yields an empty string.
					imageLink = pairMatch.Groups["lnk"].Value;
					WriteMessageToLog("Using <lnk> group value", Color.Navy);
					WriteMessageToLog(imageLink, Color.DimGray);
				}

				// Getting preview link
				if (curParsingPlugin.PreviewLinkTemplate != "")
				{
					WriteMessageToLog("Using preview link template", Color.Navy);
					WriteMessageToLog(curParsingPlugin.PreviewLinkTemplate, Color.DimGray);
					previewLink = curParsingPlugin.PreviewLinkTemplate;

					WriteMessageToLog("Replacing", Color.Navy);
					for (int i = 1; i < pairMatch.Groups.Count; i++)
					{
						WriteMessageToLog("{RXG" + i + "} --> " + pairMatch.Groups[i].Value, Color.DimGray);
						previewLink = previewLink.Replace("{RXG" + i + "}", pairMatch.Groups[i].Value);
					}
				}
				else
				{
					// Same as for the image link, with the prv group.
					previewLink = pairMatch.Groups["prv"].Value;
					WriteMessageToLog("Using <prv> group value", Color.Navy);
					WriteMessageToLog(previewLink, Color.DimGray);
				}

				WriteMessageToLog("");
				Color logColor = Color.DimGray;

				// Checking conditions and decoding links or rejecting them
				if ((imageLink != null) && (previewLink != null))
				{
					// Decoding url %XX and appending prefixes and links...
					imageLink = PluginControl.Instance.decodeUrl(imageLink);
					imageLink = PluginControl.Instance.AddUrlPrefix(imageLink, PageURLBox.Text, resultHostBaseURL);
					imageLink = HttpUtility.UrlDecode(imageLink);
					previewLink = PluginControl.Instance.decodeUrl(previewLink);
					previewLink = PluginControl.Instance.AddUrlPrefix(previewLink, PageURLBox.Text, resultHostBaseURL);
					previewLink = HttpUtility.UrlDecode(previewLink);

					// Setting parameters values
					PluginControl.Instance.setDefaultParamsValues();
					// Parameters are reset for every pair, so one pair's values never carry into
					// the next condition check.
					PluginControl.Instance.setInitialParamsValues(PageURLBox.Text, previewLink, imageLink);

					// Checking conditions
					if (PluginControl.Instance.checkPluginConditions(curPlugin) == true)
					{
						// Only the first pair that passes is copied to the link boxes, ready for
						// Test getting links; later pairs are only counted.
						if (linksCounter == 0)
						{
							ImageLinkBox.Text = imageLink;
							PreviewLinkBox.Text = previewLink;
						}
						linksCounter++;
						logColor = Color.DarkGreen;
						WriteMessageToLog("<--Conditions fullfiled-->", logColor);
					}
				}

				WriteMessageToLog("Image link: " + imageLink, logColor);
				WriteMessageToLog("Preview link: " + previewLink, logColor);
				WriteMessageToLog("");
			}

			WriteMessageToLog("Pairs that fulfil conditions: " + linksCounter, Color.Navy);
		}


		// Test downloading button event handler
		private void TestDownloadPluginButton_Click(object sender, System.EventArgs e)
		{
			if (PageURLBox.Text == "")
			{
				MessageBox.Show("Fill in the \"Page URL\" box!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				PageURLBox.Focus();
				return;
			}

			LogBox.Clear();

			// paramsHT is rebuilt on every run, so parameters saved by an earlier test are not
			// reused.
			paramsHT.Clear();

			HttpWebRequest request;
			HttpWebResponse response = null;
			CookieContainer requestCookies;
			CookieCollection responseCookies;

			string fullCode = "";
			string fullHdr = "";
			string paramID = "";

			// Rules come from the plugin just copied from the form, including unsaved edits.
			Plugin curPlugin = prepareCurPlugin();

			Regex curRegEx = null;
			MatchCollection curMatches = null;
			int matchNumber = 0;

			// Each rule fetches redirectURL. The first rule starts at the page URL, and each later
			// one at the URL the previous rule produced, unless the rule sets its own.
			string redirectURL = PageURLBox.Text;	// first "Next URL"
			string currReferer = redirectURL;

			// Redirect rules
			string rule_RegexStr = "";
			string rule_MatchIndex = "";
			string rule_ResultURLTemplate = "";
			string rule_Method = "";
			string rule_ContentType = "";
			string rule_Content = "";
			string rule_ParametersSavingTemplate = "";

			// Checking user-defined rules -- validating reg expressions
			foreach (string[] rdrRule in curPlugin.RedirectRulesList)
			{
				// Every rule regex is compiled before any request, so one bad pattern stops the
				// test before anything is fetched.
				try
				{
					curRegEx = new Regex(rdrRule[0], RegexOptions.IgnoreCase | RegexOptions.Singleline);
				}
				catch (Exception exc)
				{
					WriteMessageToLog("Redirect regular expression \"" + rdrRule[0] + "\" is invalid", Color.Red);
					WriteMessageToLog(exc.Message, Color.Red);
					return;
				}
			}

			// Preparing cookie container to carry over cookies between redirects
			requestCookies = new CookieContainer();
			foreach (Cookie cookie in MainWindow.myMainWindow.Cookies)
			{
				try
				{
					if (PageURLBox.Text.Contains(cookie.Domain))							// We don't need to pass every cookie for every url...
					{
						requestCookies.Add(cookie);
					}
				}
				catch { }
			}

			// Setting default parameters values
			paramsHT.Add("{LOGIN}", curPlugin.ImgLnkLogin);				// adding user-defined login
			paramsHT.Add("{PASSWORD}", curPlugin.ImgLnkPassword);		// adding user-defined password
			// {SUBDIRECTORY} gets a fixed test value here.
			paramsHT.Add("{SUBDIRECTORY}", "SD");						// adding default subdirectory name

			// Processing rules...
			foreach (string[] rdrRule in curPlugin.RedirectRulesList)
			{
				try
				{
					// Getting rule parameters
					rule_RegexStr = rdrRule[0];
					// Columns 0-7 follow the layout written by prepareCurPlugin.
					rule_MatchIndex = rdrRule[1];
					rule_ResultURLTemplate = rdrRule[2];
					rule_Method = rdrRule[3];
					rule_ContentType = rdrRule[4];
					rule_ParametersSavingTemplate = rdrRule[7];

					// Processing content...
					rule_Content = rdrRule[5];
					// Placeholders in the POST content and in the next URL are filled from
					// paramsHT, so earlier rules can pass cookies, headers or regex groups into
					// later requests.
					rule_Content = replaceParametersValues(rule_Content);

					// Processing URL...
					if (rdrRule[6] != "")
					{
						redirectURL = rdrRule[6];
						redirectURL = replaceParametersValues(redirectURL);
					}

					// Downloading page...
					WriteMessageToLog("Downloading page...", Color.Navy);
					request = (HttpWebRequest)HttpWebRequest.Create(redirectURL);
					WriteMessageToLog("Target URL:", Color.DimGray);
					WriteMessageToLog(request.RequestUri.ToString());
					request.UserAgent = Options.Instance.httpUserAgent;
					WriteMessageToLog("User-agent:", Color.DimGray);
					WriteMessageToLog(request.UserAgent);
					// Each request uses the image download timeout from Options.
					request.Timeout = Options.Instance.ImageDownloadTO;
					// The referer is the page fetched by the last rule whose regex matched; at
					// first it is the page URL itself.
					request.Referer = currReferer;
					WriteMessageToLog("Referer:", Color.DimGray);
					WriteMessageToLog(request.Referer);
					request.KeepAlive = false;
					request.AllowAutoRedirect = true;
					request.Method = rule_Method;
					WriteMessageToLog("Method:", Color.DimGray);
					WriteMessageToLog(request.Method);
					request.ContentType = rule_ContentType;
					WriteMessageToLog("Content-type:", Color.DimGray);
					WriteMessageToLog(request.ContentType);
					request.CookieContainer = requestCookies;
					WriteMessageToLog("Request cookies:", Color.DimGray);
					foreach (Cookie requestCookie in requestCookies.GetCookies(request.RequestUri))
					{
						WriteMessageToLog(requestCookie.Name + "=" + requestCookie.Value);
					}

					// Only POST sends a body. The content is encoded as ASCII, so characters
					// outside ASCII become '?'; a {#NAME} placeholder sends its value URL-encoded.
					if (request.Method == "POST")
					{
						WriteMessageToLog("Post content:", Color.DimGray);
						WriteMessageToLog(rule_Content);
						byte[] postData = Encoding.ASCII.GetBytes(rule_Content);
						Stream postDataStream = request.GetRequestStream();
						postDataStream.Write(postData, 0, postData.Length);
						postDataStream.Close();
					}

					// With AllowAutoRedirect, this is the response of the final URL after any HTTP
					// redirects.
					response = (HttpWebResponse)request.GetResponse();
					PluginControl.Instance.fixCookies(request, response);
					responseCookies = response.Cookies;

					if (responseCookies.Count > 0)
					{
						WriteMessageToLog("Response cookies (" + responseCookies.Count + "):", Color.DimGray);
						foreach (Cookie responseCookie in responseCookies)
						{
							WriteMessageToLog(responseCookie.Name + "=" + responseCookie.Value);
						}
					}
					else
					{
						WriteMessageToLog("No response cookies", Color.DimGray);
					}

					// Headers are collected as "Name: value" lines and later placed before the
					// body, so a rule regex can also match headers such as Location.
					fullHdr = "HEADERS:\n";
					for (int i = 0; i < response.Headers.Count; i++)
					{
						fullHdr = fullHdr + response.Headers.Keys[i] + ": " + response.Headers[i] + "\n";
					}
					fullHdr = fullHdr + "\nRESPONSE:\n";

					StreamReader streamReader = new StreamReader(response.GetResponseStream(), Encoding.Default);
					fullCode = streamReader.ReadToEnd();
					// The response is closed here, but its Headers collection is still read below
					// for the saving template.
					response.Close();
					streamReader.Close();
					fullCode = HttpUtility.HtmlDecode(fullCode);
					// Before matching, the body is both HTML- and URL-decoded, unlike in
					// GetPageCodeButton_Click.
					fullCode = HttpUtility.UrlDecode(fullCode);
					fullCode = fullCode.Replace("'", "\"");
					fullCode = fullCode.Insert(0, fullHdr);
					PageCodeBox.Text = fullCode;
					WriteMessageToLog("Done", Color.Green);

					// Saving parameters...
					if (rule_ParametersSavingTemplate != "")
					{
						// Saving cookies
						foreach (Cookie cookieItem in responseCookies)
						{
							// Cookie and header names are uppercased with spaces removed, so the
							// template must use forms such as {COOKIE:SESSIONID} or
							// {HEADER:CONTENT-TYPE}. Newlines are stripped from values so each
							// value stays on one template line.
							paramID = "{COOKIE:" + cookieItem.Name.ToUpper().Replace(" ", "") + "}";
							rule_ParametersSavingTemplate = rule_ParametersSavingTemplate.Replace(paramID, cookieItem.Value.Replace("\n", ""));
						}

						// Saving http headers
						for (int i = 0; i < response.Headers.Count; i++)
						{
							paramID = "{HEADER:" + response.Headers.Keys[i].ToUpper().Replace(" ", "") + "}";
							rule_ParametersSavingTemplate = rule_ParametersSavingTemplate.Replace(paramID, response.Headers[i].Replace("\n", ""));
						}
					}

					// Finding redirect url using user-defined regEx
					if (rule_RegexStr != "")
					{
						WriteMessageToLog("Matching redirect link using user-defined regular expression #" + (curPlugin.RedirectRulesList.IndexOf(rdrRule) + 1), Color.Navy);
						curRegEx = new Regex(rule_RegexStr, RegexOptions.IgnoreCase | RegexOptions.Singleline);
						WriteMessageToLog(curRegEx.ToString(), Color.DimGray);
						curMatches = curRegEx.Matches(fullCode);	// Parsing source code of redirect url
						if (curMatches.Count > 0)
						{
							WriteMessageToLog("Matches:", Color.Navy);
							foreach (Match match in curMatches)
							{
								WriteMessageToLog(match.Groups["lnk"].Value);
							}

							// Match numbers start at 1 and are clamped to the last match: with
							// match # 3 and only two matches, index 1 (the second match) is used.
							// A non-numeric column makes int.Parse throw, which ends this rule.
							matchNumber = Math.Min(int.Parse(rule_MatchIndex) - 1, curMatches.Count - 1);
							// currReferer becomes the page just fetched. It is the referer for the
							// next request and the base for a relative result URL.
							currReferer = redirectURL;
							WriteMessageToLog("Proper match (match #" + (matchNumber + 1) + "):", Color.DarkGreen);
							WriteMessageToLog(curMatches[matchNumber].Value);

							// Debug
							if (curMatches[matchNumber].Groups.Count > 1)
							{
								WriteMessageToLog("Groups values:", Color.Navy);
								for (int i = 1; i < curMatches[matchNumber].Groups.Count; i++)
								{
									WriteMessageToLog("{RXG" + i + "} = " + curMatches[matchNumber].Groups[i].Value);
									if (rule_ParametersSavingTemplate != "")
									{
										// {RXGn} in the saving template takes group n of the
										// chosen match; this happens only when the regex matched.
										rule_ParametersSavingTemplate = rule_ParametersSavingTemplate.Replace("{RXG" + i + "}", curMatches[matchNumber].Groups[i].Value);
									}
								}
								WriteMessageToLog("");
							}

							// Making the result url...
							if (rule_ResultURLTemplate != "")
							{
								WriteMessageToLog("Using result template", Color.Navy);
								WriteMessageToLog(rule_ResultURLTemplate, Color.DimGray);
								// {RXGn} placeholders are replaced as in the parse test. Without a
								// template, the lnk group is used, or the whole match if there is
								// no lnk group.
								redirectURL = rule_ResultURLTemplate;
								for (int i = 1; i < curMatches[matchNumber].Groups.Count; i++)
								{
									WriteMessageToLog("Replacing", Color.Navy);
									WriteMessageToLog("{RXG" + i + "} --> " + curMatches[matchNumber].Groups[i].Value, Color.DimGray);
									redirectURL = redirectURL.Replace("{RXG" + i + "}", curMatches[matchNumber].Groups[i].Value);
								}
							}
							else
							{
								if (curMatches[matchNumber].Groups["lnk"].Success)
								{
									redirectURL = curMatches[matchNumber].Groups["lnk"].Value;
									WriteMessageToLog("Using <lnk> group value", Color.Navy);
									WriteMessageToLog(redirectURL, Color.DimGray);
								}
								else
								{
									redirectURL = curMatches[matchNumber].Value;
								}
							}

							// Decoding result URL
							WriteMessageToLog("Redirect URL:", Color.DarkGreen);
							WriteMessageToLog(redirectURL);
							WriteMessageToLog("Decoding", Color.Navy);
							// The URL is URL-decoded first and then passed through PluginControl's
							// decodeUrl.
							redirectURL = HttpUtility.UrlDecode(redirectURL);
							redirectURL = PluginControl.Instance.decodeUrl(redirectURL);
							WriteMessageToLog("Result:", Color.DarkGreen);
							WriteMessageToLog(redirectURL);
							WriteMessageToLog("Adding prefix", Color.Navy);

							// Adding base-url or page-url to the result URL
							redirectURL = PluginControl.Instance.AddUrlPrefix(redirectURL, currReferer, curPlugin.ImgLnkHostingBaseURL);

							WriteMessageToLog("Result:", Color.DarkGreen);
							WriteMessageToLog(redirectURL);
						}
						else
						{
							// With no match, redirectURL stays as it was, so a following rule
							// without its own URL fetches the same page again.
							WriteMessageToLog("Regular expression returned no matches", Color.Red);
							WriteMessageToLog("Redirect URL not found", Color.Red);
						}
					}

					// Saving parameters to paramsHT
					string[] savingParams = rule_ParametersSavingTemplate.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
					// Each template line name=value is saved as {NAME}, uppercased and without
					// spaces, and replaces an earlier value. "sid = abc" gives {SID} = abc, and
					// only the first '=' splits, so "q=a=b" gives {Q} = a=b.
					foreach (string savingRule in savingParams)
					{
						if (savingRule.Contains("=") == true)
						{
							// Lines that start with '=' or end right after it are skipped.
							if ((savingRule.IndexOf("=", 0) > 0) && (savingRule.IndexOf("=", 0) + 1 < savingRule.Length))
							{
								// Getting parameter id
								paramID = savingRule.Remove(savingRule.IndexOf("=", 0));
								paramID = paramID.Replace(" ", "");
								paramID = "{" + paramID.ToUpper().Trim() + "}";
								// Getting value
								string paramValue = savingRule.Substring(savingRule.IndexOf("=", 0) + 1).Trim();

								WriteMessageToLog("Saving parameter: " + paramID + "=" + paramValue);
								if (paramsHT.ContainsKey(paramID) == true)
								{
									paramsHT[paramID] = paramValue;
								}
								else
								{
									paramsHT.Add(paramID, paramValue);
								}
							}
						}
					}
				}
				catch (Exception exc)
				{
					// An error ends only this rule. The next rule starts from the unchanged
					// redirectURL and referer. The open response, or that of an error status, is
					// closed.
					response?.Close();
					(exc as WebException)?.Response?.Close();
					WriteMessageToLog("Error: " + exc.Message, Color.Red);
				}
				WriteMessageToLog("");
			}

			// Done
			WriteMessageToLog("Image link:", Color.DarkGreen);
			// The last URL reached is reported as the image link.
			WriteMessageToLog(redirectURL);
		}

		// Add url prefix if needed
		private string AddUrlPrefix(string targetURL, string sourceURL, string baseURL)
		{
			string targetPath;
			int slashIndex;

			// A base URL, when set, replaces the source URL as the prefix.
			if (baseURL != "")
			{
				sourceURL = baseURL;
			}

			if (targetURL.StartsWith("http://") == false)
			{
				try
				{
					if (targetURL.StartsWith("/") == false)							// target doesn't start with "/"
					{
						targetURL = "/" + targetURL;								// target = "/target"
					}
					if (sourceURL.Contains("?") == true)
					{
						sourceURL = sourceURL.Remove(sourceURL.IndexOf("?", 0));	// extra params
					}
					if ((sourceURL.Length > 7) && (sourceURL.IndexOf("/", 7) > 0))	// source doesn't end right after the host --> remove last path element
					{
						sourceURL = sourceURL.Remove(sourceURL.LastIndexOf("/"));
					}

					targetPath = targetURL;											// for example: target "/img-whatever/whatever.jpg" source "http://host.example/gallery/0/details.php"
					slashIndex = 0;
					while (targetPath.Contains("/") == true)
					{
						slashIndex = targetPath.LastIndexOf("/");
						targetPath = targetPath.Remove(slashIndex);
						if (sourceURL.EndsWith(targetPath) == true)
						{
							targetURL = targetURL.Substring(slashIndex);
							break;
						}
					}

					WriteMessageToLog("Adding prefix", Color.Navy);
					WriteMessageToLog(sourceURL);
					targetURL = sourceURL + targetURL;
					WriteMessageToLog("Result:", Color.DarkGreen);
					WriteMessageToLog(targetURL);
				}
				catch (Exception exc)
				{
					// On any error, the error text is returned in place of a URL.
					targetURL = "ERROR: " + exc.Message;
				}
			}

			return targetURL;
		}


		// Drag and drop into page code box
		private void PageCodeBox_DragEnter(object sender, DragEventArgs e)
		{
			// HTML or plain-text drops are accepted as a copy; anything else is refused.
			if (e.Data.GetDataPresent(DataFormats.Html, false) || e.Data.GetDataPresent(DataFormats.Text, false))
				e.Effect = DragDropEffects.Copy;
			else
				e.Effect = DragDropEffects.None;
		}
		private void PageCodeBox_DragDrop(object sender, DragEventArgs e)
		{
			try
			{
				string dropStr = "";
				// HTML takes precedence over plain text.
				if (e.Data.GetDataPresent(DataFormats.Html, false))
				{
					dropStr = e.Data.GetData(DataFormats.Html).ToString();

					// The HTML clipboard format carries a "SourceURL:" header line, and its value
					// up to the line end goes into the page URL box. If no newline follows, Remove
					// throws and the page code box is left unchanged.
					if (dropStr.Contains("SourceURL:"))
					{
						string sourceURL = dropStr.Substring(dropStr.IndexOf("SourceURL:") + 10);
						sourceURL = sourceURL.Remove(sourceURL.IndexOf("\n"));
						PageURLBox.Text = sourceURL.Trim();
					}
				}
				else if (e.Data.GetDataPresent(DataFormats.Text, false))
				{
					dropStr = e.Data.GetData(DataFormats.Text).ToString();
				}

				// The string is turned into bytes with Encoding.Default, those bytes are converted
				// from UTF-8 to Encoding.Default, and the result is decoded with Encoding.Default.
				Encoding utf8 = Encoding.UTF8;
				Encoding ansi = Encoding.Default;
				byte[] ansiBytes = ansi.GetBytes(dropStr);
				byte[] convertedBytes = Encoding.Convert(utf8, ansi, ansiBytes);
				PageCodeBox.Text = ansi.GetString(convertedBytes);
			}
			catch { }
		}


		// PageCodeBox: replacing ' characters by " characters
		private void PageCodeBox_Validated(object sender, EventArgs e)
		{
			// Applies the same quote replacement as the fetch, so typed or pasted code also
			// matches double-quote patterns.
			PageCodeBox.Text = PageCodeBox.Text.Replace("'", "\"");
		}


		// Adding new redirect rule
		private void AddRedirectRulesButton_Click(object sender, EventArgs e)
		{
			using (AddRedirectRule addRuleDialog = new AddRedirectRule())
			{
				addRuleDialog.Text = "Add new redirect rule";
				// stepIndex tells the dialog where the new rule will go, which is the current
				// count.
				addRuleDialog.stepIndex = RedirectRulesList.Items.Count;

				if (addRuleDialog.ShowDialog() == DialogResult.OK)
				{
					// Columns follow RedirectRulesList's order, and the method is stored as the
					// text "GET" or "POST".
					RedirectRulesList.Items.Add(new ListViewItem(new[] {addRuleDialog.RegExBox.Text,	
																		addRuleDialog.MatchIndexBox.Value.ToString(), 
																		addRuleDialog.ResultTemplateBox.Text,
																		addRuleDialog.MethodGetRadioButton.Checked == true ? "GET" : "POST",
																		addRuleDialog.PostContentTypeBox.Text,
																		addRuleDialog.PostContentBox.Text,
																		addRuleDialog.UrlBox.Text,
																		addRuleDialog.ParametersSavingTemplateBox.Text}));
				}
			}
		}


		// Editing existing redirect rule
		private void EditRedirectRulesButton_Click(object sender, EventArgs e)
		{
			if (RedirectRulesList.SelectedItems.Count != 0)
			{
				editRedirectRule(RedirectRulesList.SelectedItems[0].Index);
			}
		}


		// Removing existing redirect rule
		private void RemoveRedirectRulesButton_Click(object sender, EventArgs e)
		{
			if (RedirectRulesList.SelectedItems.Count != 0)
			{
				removeRedirectRule(RedirectRulesList.SelectedItems[0].Index);
			}
		}


		// Moving existing redirect rule up
		private void UpRedirectRulesButton_Click(object sender, EventArgs e)
		{
			if (RedirectRulesList.SelectedItems.Count != 0)
			{
				moveRedirectRuleUp(RedirectRulesList.SelectedItems[0].Index);
			}
		}


		// Moving existing redirect rule down
		private void DownRedirectRulesButton_Click(object sender, EventArgs e)
		{
			if (RedirectRulesList.SelectedItems.Count != 0)
			{
				moveRedirectRuleDown(RedirectRulesList.SelectedItems[RedirectRulesList.SelectedItems.Count - 1].Index);
			}
		}


		// Double click on redirect rule item = edit redirect rule
		private void RedirectRulesList_DoubleClick(object sender, EventArgs e)
		{
			if (RedirectRulesList.SelectedItems.Count != 0)
			{
				editRedirectRule((RedirectRulesList.SelectedItems[0]).Index);
			}
		}


		// Hot keys in rules list
		private void RedirectRulesList_KeyDown(object sender, KeyEventArgs e)
		{
			if (RedirectRulesList.SelectedItems.Count != 0)
			{
				// Delete
				if (e.KeyCode == Keys.Delete)
				{
					removeRedirectRule(RedirectRulesList.SelectedItems[0].Index);
				}

				// Ctrl + Up
				if ((e.KeyCode == Keys.Up) && (e.Control == true))
				{
					moveRedirectRuleUp(RedirectRulesList.SelectedItems[0].Index);
				}

				// Ctrl + Down
				if ((e.KeyCode == Keys.Down) && (e.Control == true))
				{
					moveRedirectRuleDown(RedirectRulesList.SelectedItems[RedirectRulesList.SelectedItems.Count - 1].Index);
				}
			}
		}


		// Redirect rule editing routine
		private void editRedirectRule(int idx)
		{
			using (AddRedirectRule editRuleDialog = new AddRedirectRule())
			{
				try
				{
					editRuleDialog.Text = "Edit redirect rule";
					editRuleDialog.stepIndex = idx;
					editRuleDialog.RegExBox.Text = RedirectRulesList.Items[idx].Text;
					// int.Parse of the match column throws on bad text; the catch below shows the
					// message, and the dialog is not opened.
					editRuleDialog.MatchIndexBox.Value = int.Parse(RedirectRulesList.Items[idx].SubItems[1].Text);
					editRuleDialog.ResultTemplateBox.Text = RedirectRulesList.Items[idx].SubItems[2].Text;
					// Only the POST button is set from the stored method; on reading back, the GET
					// button decides.
					editRuleDialog.MethodPostRadioButton.Checked = (RedirectRulesList.Items[idx].SubItems[3].Text == "POST");
					editRuleDialog.PostContentTypeBox.Text = RedirectRulesList.Items[idx].SubItems[4].Text;
					editRuleDialog.PostContentBox.Text = RedirectRulesList.Items[idx].SubItems[5].Text;
					editRuleDialog.UrlBox.Text = RedirectRulesList.Items[idx].SubItems[6].Text;
					editRuleDialog.ParametersSavingTemplateBox.Text = RedirectRulesList.Items[idx].SubItems[7].Text;

					// If we have clicked OK then changing corresponding strings in RedirectRulesList
					if (editRuleDialog.ShowDialog() == DialogResult.OK)
					{
						RedirectRulesList.Items[idx].Text = editRuleDialog.RegExBox.Text;
						RedirectRulesList.Items[idx].SubItems[1].Text = editRuleDialog.MatchIndexBox.Value.ToString();
						RedirectRulesList.Items[idx].SubItems[2].Text = editRuleDialog.ResultTemplateBox.Text;
						RedirectRulesList.Items[idx].SubItems[3].Text = editRuleDialog.MethodGetRadioButton.Checked == true ? "GET" : "POST";
						RedirectRulesList.Items[idx].SubItems[4].Text = editRuleDialog.PostContentTypeBox.Text;
						RedirectRulesList.Items[idx].SubItems[5].Text = editRuleDialog.PostContentBox.Text;
						RedirectRulesList.Items[idx].SubItems[6].Text = editRuleDialog.UrlBox.Text;
						RedirectRulesList.Items[idx].SubItems[7].Text = editRuleDialog.ParametersSavingTemplateBox.Text;
					}
				}
				catch (Exception exc)
				{
					MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}


		// Redirect rules list moving routines
		private void moveRedirectRuleUp(int idx)
		{
			// Same moving scheme as moveOperationUp, including for a contiguous multi-row
			// selection.
			if (idx != 0)
			{
				ListViewItem itemAbove = RedirectRulesList.Items[idx - 1];
				RedirectRulesList.Items.Remove(itemAbove);
				RedirectRulesList.Items.Insert(idx + (RedirectRulesList.SelectedItems.Count - 1), itemAbove);
			}
		}

		private void moveRedirectRuleDown(int idx)
		{
			// Same scheme as moveOperationDown, with idx as the last selected index.
			if (idx != RedirectRulesList.Items.Count - 1)
			{
				ListViewItem itemBelow = RedirectRulesList.Items[idx + 1];
				RedirectRulesList.Items.Remove(itemBelow);
				RedirectRulesList.Items.Insert(idx - (RedirectRulesList.SelectedItems.Count - 1), itemBelow);
			}
		}


		// Redirect rules list removing routine
		private void removeRedirectRule(int idx)
		{
			DialogResult answer;
			answer = MessageBox.Show("Remove selected redirect rules?", "Are you sure?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (answer == DialogResult.Yes)
			{
				foreach (ListViewItem currentItem in RedirectRulesList.SelectedItems)
				{
					RedirectRulesList.Items.Remove(currentItem);
				}
				// Same reselection rule as removeOperation.
				if (RedirectRulesList.Items.Count != 0)
				{
					if (idx == RedirectRulesList.Items.Count)
					{
						RedirectRulesList.Items[idx - 1].Selected = true;
					}
					else
					{
						RedirectRulesList.Items[idx].Selected = true;
					}
				}
			}
		}


		// Opening code in web-browser
		private void OpenInBrowserLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (PageCodeBox.Text != "")
			{
				try
				{
					// The code is written to a fixed file in the program directory, overwritten
					// each time, and opened with the shell's handler for .htm files. Errors are
					// ignored.
					string pageCodePath = Options.Instance.ProgramDirectory + "\\pCode.htm";
					File.WriteAllText(pageCodePath, PageCodeBox.Text, Encoding.Default);
					Process.Start(pageCodePath);
				}
				catch { }
			}
		}


		// Showing "open in browser" link only when page code box is not empty
		private void PageCodeBox_TextChanged(object sender, EventArgs e)
		{
			// The link is hidden whenever there is no code to open.
			this.OpenInBrowserLabel.Visible = (PageCodeBox.Text != "");
		}


		// One of the regex list items is clicked
		private void regExToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// regExTargetBox is the text box chosen by the last drop-down click. The item's Tag
			// holds a ready pattern that replaces the box's whole text.
			if (this.regExTargetBox != null)
				regExTargetBox.Text = (sender as ToolStripMenuItem).Tag.ToString();
		}


		// Click on the "DropDown" button near the regular expression text box
		private void regExDDButton_Click(object sender, EventArgs e)
		{
			// Cleared first, so that if no box is found, a menu pick changes nothing.
			regExTargetBox = null;
			Control ddButton = sender as Control;
			// The menu opens 24 pixels below the button's top edge, converted from the parent's
			// coordinates to screen coordinates.
			Point menuPoint = new Point(ddButton.Location.X, ddButton.Location.Y + 24);
			menuPoint = ddButton.Parent.PointToScreen(menuPoint);
			// The target box is found by name and searched through all nested controls:
			// "ParsePageCodeRegExDDButton" gives "ParsePageCodeRegExBox".
			string targetBoxName = ddButton.Name.Replace("DDButton", "") + "Box";
			Control[] foundControls = this.Controls.Find(targetBoxName, true);
			if (foundControls.Length != 0)
			{
				regExTargetBox = foundControls[0];
			}
			regexListMenu.Show(menuPoint);
		}


		 
		/* #### INITIALIZATION STUFF NOT TO EDITED BY HAND #### */
		/* ################################################### */
		/* ################################################### */


		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
				 
			base.Dispose(disposing);
		}
				 
		/// <summary>
		/// Creates and lays out all controls and adds every tab page; the constructor later removes
		/// the pages that are not used. It also sets the NumericUpDown ranges: post title and
		/// thanksgiving match index from 1, max title length 1-150 (default 150), first page index
		/// up to 1000000 (default 2), increment 1-10000, and max pages 1-100000 (default 15). Each
		/// drop-down menu entry keeps its regex pattern in Tag.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditPlugin));
			this.PluginNameBox = new System.Windows.Forms.TextBox();
			this.OperationsList = new System.Windows.Forms.ListView();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.LogBox = new System.Windows.Forms.RichTextBox();
			this.LogBoxPanel = new System.Windows.Forms.Panel();
			this.PreviewLinkBox = new System.Windows.Forms.TextBox();
			this.ImageLinkBox = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.RemoveOperButton = new System.Windows.Forms.Button();
			this.AddOperButton = new System.Windows.Forms.Button();
			this.EditOperButton = new System.Windows.Forms.Button();
			this.UpOperButton = new System.Windows.Forms.Button();
			this.DownOperButton = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.ConditionsList = new System.Windows.Forms.ListView();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.EditConButton = new System.Windows.Forms.Button();
			this.AddConButton = new System.Windows.Forms.Button();
			this.RemoveConButton = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.PageURLBox = new System.Windows.Forms.TextBox();
			this.OkButton = new System.Windows.Forms.Button();
			this.CancButton = new System.Windows.Forms.Button();
			this.TestGetLinksPluginButton = new System.Windows.Forms.Button();
			this.editPluginTabControl = new System.Windows.Forms.TabControl();
			this.parsingTabPage = new System.Windows.Forms.TabPage();
			this.groupBox15 = new System.Windows.Forms.GroupBox();
			this.PostTitleMatchIndexBox = new System.Windows.Forms.NumericUpDown();
			this.PostTitleMaxLengthBox = new System.Windows.Forms.NumericUpDown();
			this.PostTitleRegExBox = new System.Windows.Forms.TextBox();
			this.PostTitleRegExDDButton = new System.Windows.Forms.PictureBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.ParsingMultithreadRegExBox = new System.Windows.Forms.TextBox();
			this.ParsingMultithreadRegExDDButton = new System.Windows.Forms.PictureBox();
			this.label17 = new System.Windows.Forms.Label();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.ThanksgivingMatchIndexBox = new System.Windows.Forms.NumericUpDown();
			this.ThanksgivingRegExBox = new System.Windows.Forms.TextBox();
			this.ThanksgivingRegExDDButton = new System.Windows.Forms.PictureBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.PreviewLinkTemplateBox = new System.Windows.Forms.TextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.ImageLinkTemplateBox = new System.Windows.Forms.TextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.ParsePageCodeRegExBox = new System.Windows.Forms.TextBox();
			this.ParsePageCodeRegExDDButton = new System.Windows.Forms.PictureBox();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.MultiPageFirstIndexBox = new System.Windows.Forms.NumericUpDown();
			this.MultiPageIndexIncrementBox = new System.Windows.Forms.NumericUpDown();
			this.MultiPageMaxPagesBox = new System.Windows.Forms.NumericUpDown();
			this.label22 = new System.Windows.Forms.Label();
			this.MultiPageTemplateBox = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.PostDelimiterBox = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.ParsePageCodeBaseURLBox = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.ParsePageCodeConditionBox = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.getlinksTabPage = new System.Windows.Forms.TabPage();
			this.downloadTabPage = new System.Windows.Forms.TabPage();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.ImgLnkHostingBaseURLBox = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.groupBox14 = new System.Windows.Forms.GroupBox();
			this.RedirectRulesList = new System.Windows.Forms.ListView();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.AddRedirectRulesButton = new System.Windows.Forms.Button();
			this.RemoveRedirectRulesButton = new System.Windows.Forms.Button();
			this.EditRedirectRulesButton = new System.Windows.Forms.Button();
			this.UpRedirectRulesButton = new System.Windows.Forms.Button();
			this.DownRedirectRulesButton = new System.Windows.Forms.Button();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.ImgLnkPasswordBox = new System.Windows.Forms.TextBox();
			this.ImgLnkLoginBox = new System.Windows.Forms.TextBox();
			this.groupBox16 = new System.Windows.Forms.GroupBox();
			this.ExpectedContentTypeBox = new System.Windows.Forms.TextBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.ImgLnkDontGetSizeBox = new System.Windows.Forms.CheckBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.ImgLnkUseThisRefererBox = new System.Windows.Forms.RadioButton();
			this.ImgLnkUseDefaultRefererBox = new System.Windows.Forms.RadioButton();
			this.ImgLnkRefererBox = new System.Windows.Forms.TextBox();
			this.testTabPage = new System.Windows.Forms.TabPage();
			this.OpenInBrowserLabel = new System.Windows.Forms.LinkLabel();
			this.GetPageCodeButton = new System.Windows.Forms.Button();
			this.PageCodeBox = new System.Windows.Forms.TextBox();
			this.ParsePageCodeButton = new System.Windows.Forms.Button();
			this.TestDownloadPluginButton = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.editPluginImgList = new System.Windows.Forms.ImageList(this.components);
			this.AutoToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.regexListMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.hrefsrcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.srcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.vbPostthanksaddToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.titletitleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.amultithreadaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ParamsTemplateColumn = new System.Windows.Forms.ColumnHeader();
			this.LogBoxPanel.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.editPluginTabControl.SuspendLayout();
			this.parsingTabPage.SuspendLayout();
			this.groupBox15.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PostTitleMatchIndexBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PostTitleMaxLengthBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PostTitleRegExDDButton)).BeginInit();
			this.groupBox12.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ParsingMultithreadRegExDDButton)).BeginInit();
			this.groupBox10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ThanksgivingMatchIndexBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ThanksgivingRegExDDButton)).BeginInit();
			this.groupBox9.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ParsePageCodeRegExDDButton)).BeginInit();
			this.groupBox13.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.MultiPageFirstIndexBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MultiPageIndexIncrementBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MultiPageMaxPagesBox)).BeginInit();
			this.groupBox11.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.getlinksTabPage.SuspendLayout();
			this.downloadTabPage.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox14.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox16.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.testTabPage.SuspendLayout();
			this.regexListMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// PluginNameBox
			// 
			this.PluginNameBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PluginNameBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.PluginNameBox.Location = new System.Drawing.Point(578, 8);
			this.PluginNameBox.MaxLength = 100;
			this.PluginNameBox.Name = "PluginNameBox";
			this.PluginNameBox.Size = new System.Drawing.Size(288, 22);
			this.PluginNameBox.TabIndex = 0;
			// 
			// OperationsList
			// 
			this.OperationsList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.OperationsList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.OperationsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
			this.OperationsList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.OperationsList.FullRowSelect = true;
			this.OperationsList.GridLines = true;
			this.OperationsList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.OperationsList.HideSelection = false;
			this.OperationsList.Location = new System.Drawing.Point(6, 19);
			this.OperationsList.Name = "OperationsList";
			this.OperationsList.Size = new System.Drawing.Size(825, 316);
			this.OperationsList.TabIndex = 0;
			this.OperationsList.UseCompatibleStateImageBehavior = false;
			this.OperationsList.View = System.Windows.Forms.View.Details;
			this.OperationsList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OperationsList_KeyDown);
			this.OperationsList.DoubleClick += new System.EventHandler(this.OperationsList_DoubleClick);
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Summary";
			this.columnHeader6.Width = 348;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Operation";
			this.columnHeader1.Width = 90;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Result in";
			this.columnHeader2.Width = 90;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Parameter 1";
			this.columnHeader3.Width = 90;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Parameter 2";
			this.columnHeader4.Width = 90;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Parameter 3";
			this.columnHeader5.Width = 90;
			// 
			// LogBox
			// 
			this.LogBox.BackColor = System.Drawing.SystemColors.Window;
			this.LogBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.LogBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LogBox.Location = new System.Drawing.Point(0, 0);
			this.LogBox.Name = "LogBox";
			this.LogBox.ReadOnly = true;
			this.LogBox.Size = new System.Drawing.Size(832, 211);
			this.LogBox.TabIndex = 0;
			this.LogBox.Text = "";
			this.LogBox.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.LogBox_LinkClicked);
			// 
			// LogBoxPanel
			// 
			this.LogBoxPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.LogBoxPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.LogBoxPanel.Controls.Add(this.LogBox);
			this.LogBoxPanel.Location = new System.Drawing.Point(6, 277);
			this.LogBoxPanel.Name = "LogBoxPanel";
			this.LogBoxPanel.Size = new System.Drawing.Size(834, 213);
			this.LogBoxPanel.TabIndex = 6;
			// 
			// PreviewLinkBox
			// 
			this.PreviewLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PreviewLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.PreviewLinkBox.Location = new System.Drawing.Point(528, 116);
			this.PreviewLinkBox.Name = "PreviewLinkBox";
			this.PreviewLinkBox.Size = new System.Drawing.Size(312, 22);
			this.PreviewLinkBox.TabIndex = 7;
			// 
			// ImageLinkBox
			// 
			this.ImageLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ImageLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ImageLinkBox.Location = new System.Drawing.Point(528, 73);
			this.ImageLinkBox.Name = "ImageLinkBox";
			this.ImageLinkBox.Size = new System.Drawing.Size(312, 22);
			this.ImageLinkBox.TabIndex = 5;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.OperationsList);
			this.groupBox1.Controls.Add(this.RemoveOperButton);
			this.groupBox1.Controls.Add(this.AddOperButton);
			this.groupBox1.Controls.Add(this.EditOperButton);
			this.groupBox1.Controls.Add(this.UpOperButton);
			this.groupBox1.Controls.Add(this.DownOperButton);
			this.groupBox1.Location = new System.Drawing.Point(6, 119);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(837, 371);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Getting links operations";
			// 
			// RemoveOperButton
			// 
			this.RemoveOperButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.RemoveOperButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.RemoveOperButton.Image = global::DRARETRO.Properties.Resources.Delete;
			this.RemoveOperButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.RemoveOperButton.Location = new System.Drawing.Point(462, 341);
			this.RemoveOperButton.Name = "RemoveOperButton";
			this.RemoveOperButton.Size = new System.Drawing.Size(108, 23);
			this.RemoveOperButton.TabIndex = 5;
			this.RemoveOperButton.Text = "Remove";
			this.RemoveOperButton.UseVisualStyleBackColor = true;
			this.RemoveOperButton.Click += new System.EventHandler(this.RemoveOperButton_Click);
			// 
			// AddOperButton
			// 
			this.AddOperButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.AddOperButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.AddOperButton.Image = global::DRARETRO.Properties.Resources.Add;
			this.AddOperButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.AddOperButton.Location = new System.Drawing.Point(6, 341);
			this.AddOperButton.Name = "AddOperButton";
			this.AddOperButton.Size = new System.Drawing.Size(108, 23);
			this.AddOperButton.TabIndex = 1;
			this.AddOperButton.Text = "Add New";
			this.AddOperButton.UseVisualStyleBackColor = true;
			this.AddOperButton.Click += new System.EventHandler(this.AddOperButton_Click);
			// 
			// EditOperButton
			// 
			this.EditOperButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.EditOperButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.EditOperButton.Image = global::DRARETRO.Properties.Resources.Edit;
			this.EditOperButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.EditOperButton.Location = new System.Drawing.Point(120, 341);
			this.EditOperButton.Name = "EditOperButton";
			this.EditOperButton.Size = new System.Drawing.Size(108, 23);
			this.EditOperButton.TabIndex = 2;
			this.EditOperButton.Text = "Edit";
			this.EditOperButton.UseVisualStyleBackColor = true;
			this.EditOperButton.Click += new System.EventHandler(this.EditOperButton_Click);
			// 
			// UpOperButton
			// 
			this.UpOperButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.UpOperButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.UpOperButton.Image = global::DRARETRO.Properties.Resources.MoveOnTop;
			this.UpOperButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.UpOperButton.Location = new System.Drawing.Point(234, 341);
			this.UpOperButton.Name = "UpOperButton";
			this.UpOperButton.Size = new System.Drawing.Size(108, 23);
			this.UpOperButton.TabIndex = 3;
			this.UpOperButton.Text = "Up";
			this.UpOperButton.UseVisualStyleBackColor = true;
			this.UpOperButton.Click += new System.EventHandler(this.UpOperButton_Click);
			// 
			// DownOperButton
			// 
			this.DownOperButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.DownOperButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.DownOperButton.Image = global::DRARETRO.Properties.Resources.Download;
			this.DownOperButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.DownOperButton.Location = new System.Drawing.Point(348, 341);
			this.DownOperButton.Name = "DownOperButton";
			this.DownOperButton.Size = new System.Drawing.Size(108, 23);
			this.DownOperButton.TabIndex = 4;
			this.DownOperButton.Text = "Down";
			this.DownOperButton.UseVisualStyleBackColor = true;
			this.DownOperButton.Click += new System.EventHandler(this.DownOperButton_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.ConditionsList);
			this.groupBox2.Controls.Add(this.EditConButton);
			this.groupBox2.Controls.Add(this.AddConButton);
			this.groupBox2.Controls.Add(this.RemoveConButton);
			this.groupBox2.Location = new System.Drawing.Point(6, 6);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(837, 107);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Getting links conditions";
			// 
			// ConditionsList
			// 
			this.ConditionsList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ConditionsList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ConditionsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7});
			this.ConditionsList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ConditionsList.FullRowSelect = true;
			this.ConditionsList.GridLines = true;
			this.ConditionsList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.ConditionsList.HideSelection = false;
			this.ConditionsList.Location = new System.Drawing.Point(6, 19);
			this.ConditionsList.Name = "ConditionsList";
			this.ConditionsList.Size = new System.Drawing.Size(711, 81);
			this.ConditionsList.TabIndex = 0;
			this.ConditionsList.UseCompatibleStateImageBehavior = false;
			this.ConditionsList.View = System.Windows.Forms.View.Details;
			this.ConditionsList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConditionsList_KeyDown);
			this.ConditionsList.DoubleClick += new System.EventHandler(this.ConditionsList_DoubleClick);
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "\"OR\" Conditions";
			this.columnHeader7.Width = 685;
			// 
			// EditConButton
			// 
			this.EditConButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.EditConButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.EditConButton.Image = global::DRARETRO.Properties.Resources.Edit;
			this.EditConButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.EditConButton.Location = new System.Drawing.Point(723, 48);
			this.EditConButton.Name = "EditConButton";
			this.EditConButton.Size = new System.Drawing.Size(108, 23);
			this.EditConButton.TabIndex = 2;
			this.EditConButton.Text = "Edit";
			this.EditConButton.UseVisualStyleBackColor = true;
			this.EditConButton.Click += new System.EventHandler(this.EditConButton_Click);
			// 
			// AddConButton
			// 
			this.AddConButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.AddConButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.AddConButton.Image = global::DRARETRO.Properties.Resources.Add;
			this.AddConButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.AddConButton.Location = new System.Drawing.Point(723, 19);
			this.AddConButton.Name = "AddConButton";
			this.AddConButton.Size = new System.Drawing.Size(108, 23);
			this.AddConButton.TabIndex = 1;
			this.AddConButton.Text = "Add New";
			this.AddConButton.UseVisualStyleBackColor = true;
			this.AddConButton.Click += new System.EventHandler(this.AddConButton_Click);
			// 
			// RemoveConButton
			// 
			this.RemoveConButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.RemoveConButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.RemoveConButton.Image = global::DRARETRO.Properties.Resources.Delete;
			this.RemoveConButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.RemoveConButton.Location = new System.Drawing.Point(723, 77);
			this.RemoveConButton.Name = "RemoveConButton";
			this.RemoveConButton.Size = new System.Drawing.Size(108, 23);
			this.RemoveConButton.TabIndex = 3;
			this.RemoveConButton.Text = "Remove";
			this.RemoveConButton.UseVisualStyleBackColor = true;
			this.RemoveConButton.Click += new System.EventHandler(this.RemoveConButton_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(505, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(68, 13);
			this.label1.TabIndex = 10;
			this.label1.Text = "Plugin name:";
			// 
			// PageURLBox
			// 
			this.PageURLBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PageURLBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.PageURLBox.Location = new System.Drawing.Point(7, 25);
			this.PageURLBox.Name = "PageURLBox";
			this.PageURLBox.Size = new System.Drawing.Size(799, 22);
			this.PageURLBox.TabIndex = 1;
			// 
			// OkButton
			// 
			this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.OkButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.OkButton.Image = global::DRARETRO.Properties.Resources.ok;
			this.OkButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.OkButton.Location = new System.Drawing.Point(680, 552);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(90, 23);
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
			this.CancButton.Location = new System.Drawing.Point(776, 552);
			this.CancButton.Name = "CancButton";
			this.CancButton.Size = new System.Drawing.Size(90, 23);
			this.CancButton.TabIndex = 3;
			this.CancButton.Text = "      Cancel";
			this.CancButton.UseVisualStyleBackColor = true;
			// 
			// TestGetLinksPluginButton
			// 
			this.TestGetLinksPluginButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.TestGetLinksPluginButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TestGetLinksPluginButton.Image = global::DRARETRO.Properties.Resources.OperationBlue;
			this.TestGetLinksPluginButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.TestGetLinksPluginButton.Location = new System.Drawing.Point(528, 218);
			this.TestGetLinksPluginButton.Name = "TestGetLinksPluginButton";
			this.TestGetLinksPluginButton.Size = new System.Drawing.Size(311, 23);
			this.TestGetLinksPluginButton.TabIndex = 9;
			this.TestGetLinksPluginButton.Text = "Test getting links";
			this.TestGetLinksPluginButton.UseVisualStyleBackColor = true;
			this.TestGetLinksPluginButton.Click += new System.EventHandler(this.TestGetLinksPluginButton_Click);
			// 
			// editPluginTabControl
			// 
			this.editPluginTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.editPluginTabControl.Controls.Add(this.parsingTabPage);
			this.editPluginTabControl.Controls.Add(this.getlinksTabPage);
			this.editPluginTabControl.Controls.Add(this.downloadTabPage);
			this.editPluginTabControl.Controls.Add(this.testTabPage);
			this.editPluginTabControl.ImageList = this.editPluginImgList;
			this.editPluginTabControl.ItemSize = new System.Drawing.Size(120, 22);
			this.editPluginTabControl.Location = new System.Drawing.Point(12, 11);
			this.editPluginTabControl.Multiline = true;
			this.editPluginTabControl.Name = "editPluginTabControl";
			this.editPluginTabControl.SelectedIndex = 0;
			this.editPluginTabControl.Size = new System.Drawing.Size(854, 526);
			this.editPluginTabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.editPluginTabControl.TabIndex = 0;
			// 
			// parsingTabPage
			// 
			this.parsingTabPage.Controls.Add(this.groupBox15);
			this.parsingTabPage.Controls.Add(this.groupBox12);
			this.parsingTabPage.Controls.Add(this.groupBox10);
			this.parsingTabPage.Controls.Add(this.groupBox9);
			this.parsingTabPage.Controls.Add(this.groupBox13);
			this.parsingTabPage.Controls.Add(this.groupBox11);
			this.parsingTabPage.Controls.Add(this.groupBox4);
			this.parsingTabPage.Controls.Add(this.groupBox3);
			this.parsingTabPage.ImageIndex = 0;
			this.parsingTabPage.Location = new System.Drawing.Point(4, 26);
			this.parsingTabPage.Name = "parsingTabPage";
			this.parsingTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.parsingTabPage.Size = new System.Drawing.Size(846, 496);
			this.parsingTabPage.TabIndex = 3;
			this.parsingTabPage.Text = "Parsing page";
			this.parsingTabPage.UseVisualStyleBackColor = true;
			// 
			// groupBox15
			// 
			this.groupBox15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox15.Controls.Add(this.PostTitleMatchIndexBox);
			this.groupBox15.Controls.Add(this.PostTitleMaxLengthBox);
			this.groupBox15.Controls.Add(this.PostTitleRegExBox);
			this.groupBox15.Controls.Add(this.PostTitleRegExDDButton);
			this.groupBox15.Controls.Add(this.label15);
			this.groupBox15.Controls.Add(this.label19);
			this.groupBox15.Controls.Add(this.label21);
			this.groupBox15.Location = new System.Drawing.Point(6, 265);
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.Size = new System.Drawing.Size(834, 67);
			this.groupBox15.TabIndex = 12;
			this.groupBox15.TabStop = false;
			this.groupBox15.Text = "Getting post title (subfolder name) regular expression";
			// 
			// PostTitleMatchIndexBox
			// 
			this.PostTitleMatchIndexBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.PostTitleMatchIndexBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PostTitleMatchIndexBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.PostTitleMatchIndexBox.Location = new System.Drawing.Point(692, 35);
			this.PostTitleMatchIndexBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.PostTitleMatchIndexBox.Name = "PostTitleMatchIndexBox";
			this.PostTitleMatchIndexBox.Size = new System.Drawing.Size(65, 22);
			this.PostTitleMatchIndexBox.TabIndex = 14;
			this.PostTitleMatchIndexBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// PostTitleMaxLengthBox
			// 
			this.PostTitleMaxLengthBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.PostTitleMaxLengthBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PostTitleMaxLengthBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.PostTitleMaxLengthBox.Location = new System.Drawing.Point(763, 35);
			this.PostTitleMaxLengthBox.Maximum = new decimal(new int[] {
            150,
            0,
            0,
            0});
			this.PostTitleMaxLengthBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.PostTitleMaxLengthBox.Name = "PostTitleMaxLengthBox";
			this.PostTitleMaxLengthBox.Size = new System.Drawing.Size(65, 22);
			this.PostTitleMaxLengthBox.TabIndex = 14;
			this.PostTitleMaxLengthBox.Value = new decimal(new int[] {
            150,
            0,
            0,
            0});
			// 
			// PostTitleRegExBox
			// 
			this.PostTitleRegExBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.PostTitleRegExBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PostTitleRegExBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.PostTitleRegExBox.Location = new System.Drawing.Point(9, 35);
			this.PostTitleRegExBox.Name = "PostTitleRegExBox";
			this.PostTitleRegExBox.Size = new System.Drawing.Size(661, 22);
			this.PostTitleRegExBox.TabIndex = 0;
			// 
			// PostTitleRegExDDButton
			// 
			this.PostTitleRegExDDButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.PostTitleRegExDDButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PostTitleRegExDDButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.PostTitleRegExDDButton.Image = global::DRARETRO.Properties.Resources.DropDown;
			this.PostTitleRegExDDButton.Location = new System.Drawing.Point(669, 35);
			this.PostTitleRegExDDButton.Name = "PostTitleRegExDDButton";
			this.PostTitleRegExDDButton.Size = new System.Drawing.Size(17, 22);
			this.PostTitleRegExDDButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.PostTitleRegExDDButton.TabIndex = 13;
			this.PostTitleRegExDDButton.TabStop = false;
			this.PostTitleRegExDDButton.Click += new System.EventHandler(this.regExDDButton_Click);
			// 
			// label15
			// 
			this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(689, 19);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(68, 13);
			this.label15.TabIndex = 15;
			this.label15.Text = "Match index:";
			// 
			// label19
			// 
			this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(760, 19);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(62, 13);
			this.label19.TabIndex = 15;
			this.label19.Text = "Max length:";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(6, 19);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(210, 13);
			this.label21.TabIndex = 0;
			this.label21.Text = "Use this regular expression to find post title:";
			// 
			// groupBox12
			// 
			this.groupBox12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox12.Controls.Add(this.ParsingMultithreadRegExBox);
			this.groupBox12.Controls.Add(this.ParsingMultithreadRegExDDButton);
			this.groupBox12.Controls.Add(this.label17);
			this.groupBox12.Location = new System.Drawing.Point(6, 411);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(834, 67);
			this.groupBox12.TabIndex = 4;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = "Parsing multi-thread page";
			// 
			// ParsingMultithreadRegExBox
			// 
			this.ParsingMultithreadRegExBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ParsingMultithreadRegExBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ParsingMultithreadRegExBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ParsingMultithreadRegExBox.Location = new System.Drawing.Point(9, 35);
			this.ParsingMultithreadRegExBox.Name = "ParsingMultithreadRegExBox";
			this.ParsingMultithreadRegExBox.Size = new System.Drawing.Size(803, 22);
			this.ParsingMultithreadRegExBox.TabIndex = 17;
			// 
			// ParsingMultithreadRegExDDButton
			// 
			this.ParsingMultithreadRegExDDButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ParsingMultithreadRegExDDButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ParsingMultithreadRegExDDButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ParsingMultithreadRegExDDButton.Image = global::DRARETRO.Properties.Resources.DropDown;
			this.ParsingMultithreadRegExDDButton.Location = new System.Drawing.Point(811, 35);
			this.ParsingMultithreadRegExDDButton.Name = "ParsingMultithreadRegExDDButton";
			this.ParsingMultithreadRegExDDButton.Size = new System.Drawing.Size(17, 22);
			this.ParsingMultithreadRegExDDButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.ParsingMultithreadRegExDDButton.TabIndex = 13;
			this.ParsingMultithreadRegExDDButton.TabStop = false;
			this.ParsingMultithreadRegExDDButton.Click += new System.EventHandler(this.regExDDButton_Click);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(6, 19);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(330, 13);
			this.label17.TabIndex = 15;
			this.label17.Text = "Use this regular expression to find thread links on a multithread page:";
			// 
			// groupBox10
			// 
			this.groupBox10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox10.Controls.Add(this.ThanksgivingMatchIndexBox);
			this.groupBox10.Controls.Add(this.ThanksgivingRegExBox);
			this.groupBox10.Controls.Add(this.ThanksgivingRegExDDButton);
			this.groupBox10.Controls.Add(this.label14);
			this.groupBox10.Controls.Add(this.label12);
			this.groupBox10.Location = new System.Drawing.Point(6, 338);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(834, 67);
			this.groupBox10.TabIndex = 4;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "Getting thanksgiving link";
			// 
			// ThanksgivingMatchIndexBox
			// 
			this.ThanksgivingMatchIndexBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ThanksgivingMatchIndexBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ThanksgivingMatchIndexBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ThanksgivingMatchIndexBox.Location = new System.Drawing.Point(763, 35);
			this.ThanksgivingMatchIndexBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.ThanksgivingMatchIndexBox.Name = "ThanksgivingMatchIndexBox";
			this.ThanksgivingMatchIndexBox.Size = new System.Drawing.Size(65, 22);
			this.ThanksgivingMatchIndexBox.TabIndex = 14;
			this.ThanksgivingMatchIndexBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// ThanksgivingRegExBox
			// 
			this.ThanksgivingRegExBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ThanksgivingRegExBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ThanksgivingRegExBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ThanksgivingRegExBox.Location = new System.Drawing.Point(9, 35);
			this.ThanksgivingRegExBox.Name = "ThanksgivingRegExBox";
			this.ThanksgivingRegExBox.Size = new System.Drawing.Size(732, 22);
			this.ThanksgivingRegExBox.TabIndex = 17;
			// 
			// ThanksgivingRegExDDButton
			// 
			this.ThanksgivingRegExDDButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ThanksgivingRegExDDButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ThanksgivingRegExDDButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ThanksgivingRegExDDButton.Image = global::DRARETRO.Properties.Resources.DropDown;
			this.ThanksgivingRegExDDButton.Location = new System.Drawing.Point(740, 35);
			this.ThanksgivingRegExDDButton.Name = "ThanksgivingRegExDDButton";
			this.ThanksgivingRegExDDButton.Size = new System.Drawing.Size(17, 22);
			this.ThanksgivingRegExDDButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.ThanksgivingRegExDDButton.TabIndex = 13;
			this.ThanksgivingRegExDDButton.TabStop = false;
			this.ThanksgivingRegExDDButton.Click += new System.EventHandler(this.regExDDButton_Click);
			// 
			// label14
			// 
			this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(760, 19);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(68, 13);
			this.label14.TabIndex = 15;
			this.label14.Text = "Match index:";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(6, 19);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(250, 13);
			this.label12.TabIndex = 15;
			this.label12.Text = "Use this regular expression to find thanksgiving link:";
			// 
			// groupBox9
			// 
			this.groupBox9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox9.Controls.Add(this.PreviewLinkTemplateBox);
			this.groupBox9.Controls.Add(this.label24);
			this.groupBox9.Controls.Add(this.ImageLinkTemplateBox);
			this.groupBox9.Controls.Add(this.label23);
			this.groupBox9.Controls.Add(this.ParsePageCodeRegExBox);
			this.groupBox9.Controls.Add(this.ParsePageCodeRegExDDButton);
			this.groupBox9.Controls.Add(this.label2);
			this.groupBox9.Location = new System.Drawing.Point(6, 79);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(834, 107);
			this.groupBox9.TabIndex = 4;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "Parsing thumbnails page regular expression";
			// 
			// PreviewLinkTemplateBox
			// 
			this.PreviewLinkTemplateBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.PreviewLinkTemplateBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PreviewLinkTemplateBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.PreviewLinkTemplateBox.Location = new System.Drawing.Point(422, 76);
			this.PreviewLinkTemplateBox.Name = "PreviewLinkTemplateBox";
			this.PreviewLinkTemplateBox.Size = new System.Drawing.Size(406, 22);
			this.PreviewLinkTemplateBox.TabIndex = 18;
			// 
			// label24
			// 
			this.label24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(419, 60);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(299, 13);
			this.label24.TabIndex = 19;
			this.label24.Text = "Preview link template ({RXGn} = regular expression group #n):";
			// 
			// ImageLinkTemplateBox
			// 
			this.ImageLinkTemplateBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ImageLinkTemplateBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ImageLinkTemplateBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ImageLinkTemplateBox.Location = new System.Drawing.Point(9, 76);
			this.ImageLinkTemplateBox.Name = "ImageLinkTemplateBox";
			this.ImageLinkTemplateBox.Size = new System.Drawing.Size(407, 22);
			this.ImageLinkTemplateBox.TabIndex = 18;
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(6, 60);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(290, 13);
			this.label23.TabIndex = 19;
			this.label23.Text = "Image link template ({RXGn} = regular expression group #n):";
			// 
			// ParsePageCodeRegExBox
			// 
			this.ParsePageCodeRegExBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ParsePageCodeRegExBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ParsePageCodeRegExBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ParsePageCodeRegExBox.Location = new System.Drawing.Point(9, 35);
			this.ParsePageCodeRegExBox.Name = "ParsePageCodeRegExBox";
			this.ParsePageCodeRegExBox.Size = new System.Drawing.Size(803, 22);
			this.ParsePageCodeRegExBox.TabIndex = 17;
			// 
			// ParsePageCodeRegExDDButton
			// 
			this.ParsePageCodeRegExDDButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ParsePageCodeRegExDDButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ParsePageCodeRegExDDButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ParsePageCodeRegExDDButton.Image = global::DRARETRO.Properties.Resources.DropDown;
			this.ParsePageCodeRegExDDButton.Location = new System.Drawing.Point(811, 35);
			this.ParsePageCodeRegExDDButton.Name = "ParsePageCodeRegExDDButton";
			this.ParsePageCodeRegExDDButton.Size = new System.Drawing.Size(17, 22);
			this.ParsePageCodeRegExDDButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.ParsePageCodeRegExDDButton.TabIndex = 13;
			this.ParsePageCodeRegExDDButton.TabStop = false;
			this.ParsePageCodeRegExDDButton.Click += new System.EventHandler(this.regExDDButton_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 19);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(266, 13);
			this.label2.TabIndex = 15;
			this.label2.Text = "Use this regular expression to parse page source code:";
			// 
			// groupBox13
			// 
			this.groupBox13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox13.Controls.Add(this.MultiPageFirstIndexBox);
			this.groupBox13.Controls.Add(this.MultiPageIndexIncrementBox);
			this.groupBox13.Controls.Add(this.MultiPageMaxPagesBox);
			this.groupBox13.Controls.Add(this.label22);
			this.groupBox13.Controls.Add(this.MultiPageTemplateBox);
			this.groupBox13.Controls.Add(this.label20);
			this.groupBox13.Controls.Add(this.label16);
			this.groupBox13.Controls.Add(this.label18);
			this.groupBox13.Location = new System.Drawing.Point(6, 192);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(834, 67);
			this.groupBox13.TabIndex = 4;
			this.groupBox13.TabStop = false;
			this.groupBox13.Text = "Multi-page threads downloading";
			// 
			// MultiPageFirstIndexBox
			// 
			this.MultiPageFirstIndexBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.MultiPageFirstIndexBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.MultiPageFirstIndexBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.MultiPageFirstIndexBox.Location = new System.Drawing.Point(615, 35);
			this.MultiPageFirstIndexBox.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
			this.MultiPageFirstIndexBox.Name = "MultiPageFirstIndexBox";
			this.MultiPageFirstIndexBox.Size = new System.Drawing.Size(71, 22);
			this.MultiPageFirstIndexBox.TabIndex = 14;
			this.MultiPageFirstIndexBox.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			// 
			// MultiPageIndexIncrementBox
			// 
			this.MultiPageIndexIncrementBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.MultiPageIndexIncrementBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.MultiPageIndexIncrementBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.MultiPageIndexIncrementBox.Location = new System.Drawing.Point(692, 35);
			this.MultiPageIndexIncrementBox.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.MultiPageIndexIncrementBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.MultiPageIndexIncrementBox.Name = "MultiPageIndexIncrementBox";
			this.MultiPageIndexIncrementBox.Size = new System.Drawing.Size(65, 22);
			this.MultiPageIndexIncrementBox.TabIndex = 14;
			this.MultiPageIndexIncrementBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// MultiPageMaxPagesBox
			// 
			this.MultiPageMaxPagesBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.MultiPageMaxPagesBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.MultiPageMaxPagesBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.MultiPageMaxPagesBox.Location = new System.Drawing.Point(763, 35);
			this.MultiPageMaxPagesBox.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			this.MultiPageMaxPagesBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.MultiPageMaxPagesBox.Name = "MultiPageMaxPagesBox";
			this.MultiPageMaxPagesBox.Size = new System.Drawing.Size(65, 22);
			this.MultiPageMaxPagesBox.TabIndex = 14;
			this.MultiPageMaxPagesBox.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
			// 
			// label22
			// 
			this.label22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(612, 19);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(74, 13);
			this.label22.TabIndex = 15;
			this.label22.Text = "Starting index:";
			// 
			// MultiPageTemplateBox
			// 
			this.MultiPageTemplateBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.MultiPageTemplateBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.MultiPageTemplateBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.MultiPageTemplateBox.Location = new System.Drawing.Point(9, 35);
			this.MultiPageTemplateBox.Name = "MultiPageTemplateBox";
			this.MultiPageTemplateBox.Size = new System.Drawing.Size(600, 22);
			this.MultiPageTemplateBox.TabIndex = 14;
			// 
			// label20
			// 
			this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(689, 19);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(57, 13);
			this.label20.TabIndex = 15;
			this.label20.Text = "Increment:";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(6, 19);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(495, 13);
			this.label16.TabIndex = 16;
			this.label16.Text = "Use this regular expression to find the link of a next page of a multi-page threa" +
    "d (e.g. &&page={PINDEX}):";
			// 
			// label18
			// 
			this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(760, 19);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(65, 13);
			this.label18.TabIndex = 15;
			this.label18.Text = "Max. pages:";
			// 
			// groupBox11
			// 
			this.groupBox11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox11.Controls.Add(this.PostDelimiterBox);
			this.groupBox11.Controls.Add(this.label13);
			this.groupBox11.Location = new System.Drawing.Point(664, 6);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(176, 67);
			this.groupBox11.TabIndex = 4;
			this.groupBox11.TabStop = false;
			this.groupBox11.Text = "Post delimiting";
			// 
			// PostDelimiterBox
			// 
			this.PostDelimiterBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.PostDelimiterBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PostDelimiterBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.PostDelimiterBox.Location = new System.Drawing.Point(9, 35);
			this.PostDelimiterBox.Name = "PostDelimiterBox";
			this.PostDelimiterBox.Size = new System.Drawing.Size(161, 22);
			this.PostDelimiterBox.TabIndex = 14;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(6, 19);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(112, 13);
			this.label13.TabIndex = 16;
			this.label13.Text = "Use this post delimiter:";
			// 
			// groupBox4
			// 
			this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox4.Controls.Add(this.ParsePageCodeBaseURLBox);
			this.groupBox4.Controls.Add(this.label11);
			this.groupBox4.Location = new System.Drawing.Point(384, 6);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(274, 67);
			this.groupBox4.TabIndex = 4;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Base URL";
			// 
			// ParsePageCodeBaseURLBox
			// 
			this.ParsePageCodeBaseURLBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ParsePageCodeBaseURLBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ParsePageCodeBaseURLBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ParsePageCodeBaseURLBox.Location = new System.Drawing.Point(9, 35);
			this.ParsePageCodeBaseURLBox.Name = "ParsePageCodeBaseURLBox";
			this.ParsePageCodeBaseURLBox.Size = new System.Drawing.Size(259, 22);
			this.ParsePageCodeBaseURLBox.TabIndex = 14;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(6, 19);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(99, 13);
			this.label11.TabIndex = 16;
			this.label11.Text = "Use this base URL:";
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.ParsePageCodeConditionBox);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Location = new System.Drawing.Point(6, 6);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(372, 67);
			this.groupBox3.TabIndex = 4;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Parsing thumbnails page condition";
			// 
			// ParsePageCodeConditionBox
			// 
			this.ParsePageCodeConditionBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ParsePageCodeConditionBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ParsePageCodeConditionBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ParsePageCodeConditionBox.Location = new System.Drawing.Point(9, 35);
			this.ParsePageCodeConditionBox.Name = "ParsePageCodeConditionBox";
			this.ParsePageCodeConditionBox.Size = new System.Drawing.Size(357, 22);
			this.ParsePageCodeConditionBox.TabIndex = 14;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 19);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(339, 13);
			this.label3.TabIndex = 16;
			this.label3.Text = "If page URL contains this keyword ({DEFAULT} means default plugin):";
			// 
			// getlinksTabPage
			// 
			this.getlinksTabPage.Controls.Add(this.groupBox2);
			this.getlinksTabPage.Controls.Add(this.groupBox1);
			this.getlinksTabPage.ImageIndex = 1;
			this.getlinksTabPage.Location = new System.Drawing.Point(4, 26);
			this.getlinksTabPage.Name = "getlinksTabPage";
			this.getlinksTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.getlinksTabPage.Size = new System.Drawing.Size(846, 496);
			this.getlinksTabPage.TabIndex = 0;
			this.getlinksTabPage.Text = "Getting links";
			this.getlinksTabPage.UseVisualStyleBackColor = true;
			// 
			// downloadTabPage
			// 
			this.downloadTabPage.Controls.Add(this.groupBox8);
			this.downloadTabPage.Controls.Add(this.groupBox14);
			this.downloadTabPage.Controls.Add(this.groupBox7);
			this.downloadTabPage.Controls.Add(this.groupBox16);
			this.downloadTabPage.Controls.Add(this.groupBox6);
			this.downloadTabPage.Controls.Add(this.groupBox5);
			this.downloadTabPage.ImageIndex = 2;
			this.downloadTabPage.Location = new System.Drawing.Point(4, 26);
			this.downloadTabPage.Name = "downloadTabPage";
			this.downloadTabPage.Size = new System.Drawing.Size(846, 496);
			this.downloadTabPage.TabIndex = 2;
			this.downloadTabPage.Text = "Downloading";
			this.downloadTabPage.UseVisualStyleBackColor = true;
			// 
			// groupBox8
			// 
			this.groupBox8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox8.Controls.Add(this.ImgLnkHostingBaseURLBox);
			this.groupBox8.Controls.Add(this.label10);
			this.groupBox8.Location = new System.Drawing.Point(6, 262);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(231, 70);
			this.groupBox8.TabIndex = 7;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Hosting base URL";
			// 
			// ImgLnkHostingBaseURLBox
			// 
			this.ImgLnkHostingBaseURLBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ImgLnkHostingBaseURLBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ImgLnkHostingBaseURLBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ImgLnkHostingBaseURLBox.Location = new System.Drawing.Point(9, 34);
			this.ImgLnkHostingBaseURLBox.Name = "ImgLnkHostingBaseURLBox";
			this.ImgLnkHostingBaseURLBox.Size = new System.Drawing.Size(215, 22);
			this.ImgLnkHostingBaseURLBox.TabIndex = 0;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(6, 17);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(160, 13);
			this.label10.TabIndex = 0;
			this.label10.Text = "Base URL (relative URLs prefix):";
			// 
			// groupBox14
			// 
			this.groupBox14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox14.Controls.Add(this.RedirectRulesList);
			this.groupBox14.Controls.Add(this.AddRedirectRulesButton);
			this.groupBox14.Controls.Add(this.RemoveRedirectRulesButton);
			this.groupBox14.Controls.Add(this.EditRedirectRulesButton);
			this.groupBox14.Controls.Add(this.UpRedirectRulesButton);
			this.groupBox14.Controls.Add(this.DownRedirectRulesButton);
			this.groupBox14.Location = new System.Drawing.Point(6, 6);
			this.groupBox14.Name = "groupBox14";
			this.groupBox14.Size = new System.Drawing.Size(837, 191);
			this.groupBox14.TabIndex = 6;
			this.groupBox14.TabStop = false;
			this.groupBox14.Text = "Redirect rules";
			// 
			// RedirectRulesList
			// 
			this.RedirectRulesList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.RedirectRulesList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.RedirectRulesList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader11,
            this.ParamsTemplateColumn});
			this.RedirectRulesList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.RedirectRulesList.FullRowSelect = true;
			this.RedirectRulesList.GridLines = true;
			this.RedirectRulesList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.RedirectRulesList.HideSelection = false;
			this.RedirectRulesList.Location = new System.Drawing.Point(9, 19);
			this.RedirectRulesList.Name = "RedirectRulesList";
			this.RedirectRulesList.Size = new System.Drawing.Size(822, 137);
			this.RedirectRulesList.TabIndex = 6;
			this.RedirectRulesList.UseCompatibleStateImageBehavior = false;
			this.RedirectRulesList.View = System.Windows.Forms.View.Details;
			this.RedirectRulesList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RedirectRulesList_KeyDown);
			this.RedirectRulesList.DoubleClick += new System.EventHandler(this.RedirectRulesList_DoubleClick);
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "Regular expression to match a redirect URL";
			this.columnHeader8.Width = 350;
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = "Match #";
			// 
			// columnHeader10
			// 
			this.columnHeader10.Text = "Result URL template";
			this.columnHeader10.Width = 140;
			// 
			// columnHeader12
			// 
			this.columnHeader12.Text = "Method";
			// 
			// columnHeader13
			// 
			this.columnHeader13.Text = "Content type";
			this.columnHeader13.Width = 90;
			// 
			// columnHeader14
			// 
			this.columnHeader14.Text = "Content";
			this.columnHeader14.Width = 180;
			// 
			// columnHeader11
			// 
			this.columnHeader11.Text = "URL";
			this.columnHeader11.Width = 191;
			// 
			// AddRedirectRulesButton
			// 
			this.AddRedirectRulesButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.AddRedirectRulesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.AddRedirectRulesButton.Image = global::DRARETRO.Properties.Resources.Add;
			this.AddRedirectRulesButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.AddRedirectRulesButton.Location = new System.Drawing.Point(9, 162);
			this.AddRedirectRulesButton.Name = "AddRedirectRulesButton";
			this.AddRedirectRulesButton.Size = new System.Drawing.Size(108, 23);
			this.AddRedirectRulesButton.TabIndex = 7;
			this.AddRedirectRulesButton.Text = "Add New";
			this.AddRedirectRulesButton.UseVisualStyleBackColor = true;
			this.AddRedirectRulesButton.Click += new System.EventHandler(this.AddRedirectRulesButton_Click);
			// 
			// RemoveRedirectRulesButton
			// 
			this.RemoveRedirectRulesButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.RemoveRedirectRulesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.RemoveRedirectRulesButton.Image = global::DRARETRO.Properties.Resources.Delete;
			this.RemoveRedirectRulesButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.RemoveRedirectRulesButton.Location = new System.Drawing.Point(465, 162);
			this.RemoveRedirectRulesButton.Name = "RemoveRedirectRulesButton";
			this.RemoveRedirectRulesButton.Size = new System.Drawing.Size(108, 23);
			this.RemoveRedirectRulesButton.TabIndex = 11;
			this.RemoveRedirectRulesButton.Text = "Remove";
			this.RemoveRedirectRulesButton.UseVisualStyleBackColor = true;
			this.RemoveRedirectRulesButton.Click += new System.EventHandler(this.RemoveRedirectRulesButton_Click);
			// 
			// EditRedirectRulesButton
			// 
			this.EditRedirectRulesButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.EditRedirectRulesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.EditRedirectRulesButton.Image = global::DRARETRO.Properties.Resources.Edit;
			this.EditRedirectRulesButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.EditRedirectRulesButton.Location = new System.Drawing.Point(123, 162);
			this.EditRedirectRulesButton.Name = "EditRedirectRulesButton";
			this.EditRedirectRulesButton.Size = new System.Drawing.Size(108, 23);
			this.EditRedirectRulesButton.TabIndex = 8;
			this.EditRedirectRulesButton.Text = "   Edit";
			this.EditRedirectRulesButton.UseVisualStyleBackColor = true;
			this.EditRedirectRulesButton.Click += new System.EventHandler(this.EditRedirectRulesButton_Click);
			// 
			// UpRedirectRulesButton
			// 
			this.UpRedirectRulesButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.UpRedirectRulesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.UpRedirectRulesButton.Image = global::DRARETRO.Properties.Resources.MoveOnTop;
			this.UpRedirectRulesButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.UpRedirectRulesButton.Location = new System.Drawing.Point(237, 162);
			this.UpRedirectRulesButton.Name = "UpRedirectRulesButton";
			this.UpRedirectRulesButton.Size = new System.Drawing.Size(108, 23);
			this.UpRedirectRulesButton.TabIndex = 9;
			this.UpRedirectRulesButton.Text = "Up";
			this.UpRedirectRulesButton.UseVisualStyleBackColor = true;
			this.UpRedirectRulesButton.Click += new System.EventHandler(this.UpRedirectRulesButton_Click);
			// 
			// DownRedirectRulesButton
			// 
			this.DownRedirectRulesButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.DownRedirectRulesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.DownRedirectRulesButton.Image = global::DRARETRO.Properties.Resources.Download;
			this.DownRedirectRulesButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.DownRedirectRulesButton.Location = new System.Drawing.Point(351, 162);
			this.DownRedirectRulesButton.Name = "DownRedirectRulesButton";
			this.DownRedirectRulesButton.Size = new System.Drawing.Size(108, 23);
			this.DownRedirectRulesButton.TabIndex = 10;
			this.DownRedirectRulesButton.Text = "Down";
			this.DownRedirectRulesButton.UseVisualStyleBackColor = true;
			this.DownRedirectRulesButton.Click += new System.EventHandler(this.DownRedirectRulesButton_Click);
			// 
			// groupBox7
			// 
			this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox7.Controls.Add(this.label9);
			this.groupBox7.Controls.Add(this.label8);
			this.groupBox7.Controls.Add(this.ImgLnkPasswordBox);
			this.groupBox7.Controls.Add(this.ImgLnkLoginBox);
			this.groupBox7.Location = new System.Drawing.Point(6, 338);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(459, 70);
			this.groupBox7.TabIndex = 3;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Credentials";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(243, 16);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(56, 13);
			this.label9.TabIndex = 4;
			this.label9.Text = "Password:";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(6, 16);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(36, 13);
			this.label8.TabIndex = 3;
			this.label8.Text = "Login:";
			// 
			// ImgLnkPasswordBox
			// 
			this.ImgLnkPasswordBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ImgLnkPasswordBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ImgLnkPasswordBox.Location = new System.Drawing.Point(246, 34);
			this.ImgLnkPasswordBox.Name = "ImgLnkPasswordBox";
			this.ImgLnkPasswordBox.PasswordChar = '*';
			this.ImgLnkPasswordBox.Size = new System.Drawing.Size(207, 22);
			this.ImgLnkPasswordBox.TabIndex = 2;
			// 
			// ImgLnkLoginBox
			// 
			this.ImgLnkLoginBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ImgLnkLoginBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ImgLnkLoginBox.Location = new System.Drawing.Point(9, 34);
			this.ImgLnkLoginBox.Name = "ImgLnkLoginBox";
			this.ImgLnkLoginBox.Size = new System.Drawing.Size(215, 22);
			this.ImgLnkLoginBox.TabIndex = 2;
			// 
			// groupBox16
			// 
			this.groupBox16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox16.Controls.Add(this.ExpectedContentTypeBox);
			this.groupBox16.Location = new System.Drawing.Point(243, 262);
			this.groupBox16.Name = "groupBox16";
			this.groupBox16.Size = new System.Drawing.Size(222, 70);
			this.groupBox16.TabIndex = 3;
			this.groupBox16.TabStop = false;
			this.groupBox16.Text = "Expected content type (blank = any)";
			// 
			// ExpectedContentTypeBox
			// 
			this.ExpectedContentTypeBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ExpectedContentTypeBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ExpectedContentTypeBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ExpectedContentTypeBox.Location = new System.Drawing.Point(9, 34);
			this.ExpectedContentTypeBox.Name = "ExpectedContentTypeBox";
			this.ExpectedContentTypeBox.Size = new System.Drawing.Size(207, 22);
			this.ExpectedContentTypeBox.TabIndex = 0;
			// 
			// groupBox6
			// 
			this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox6.Controls.Add(this.ImgLnkDontGetSizeBox);
			this.groupBox6.Location = new System.Drawing.Point(471, 262);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(108, 70);
			this.groupBox6.TabIndex = 3;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Image size";
			// 
			// ImgLnkDontGetSizeBox
			// 
			this.ImgLnkDontGetSizeBox.AutoSize = true;
			this.ImgLnkDontGetSizeBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ImgLnkDontGetSizeBox.Location = new System.Drawing.Point(9, 27);
			this.ImgLnkDontGetSizeBox.Name = "ImgLnkDontGetSizeBox";
			this.ImgLnkDontGetSizeBox.Size = new System.Drawing.Size(87, 17);
			this.ImgLnkDontGetSizeBox.TabIndex = 0;
			this.ImgLnkDontGetSizeBox.Text = "Don\'t get size";
			this.ImgLnkDontGetSizeBox.UseVisualStyleBackColor = true;
			// 
			// groupBox5
			// 
			this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox5.Controls.Add(this.ImgLnkUseThisRefererBox);
			this.groupBox5.Controls.Add(this.ImgLnkUseDefaultRefererBox);
			this.groupBox5.Controls.Add(this.ImgLnkRefererBox);
			this.groupBox5.Location = new System.Drawing.Point(6, 203);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(837, 53);
			this.groupBox5.TabIndex = 2;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Referer";
			// 
			// ImgLnkUseThisRefererBox
			// 
			this.ImgLnkUseThisRefererBox.AutoSize = true;
			this.ImgLnkUseThisRefererBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ImgLnkUseThisRefererBox.Location = new System.Drawing.Point(126, 19);
			this.ImgLnkUseThisRefererBox.Name = "ImgLnkUseThisRefererBox";
			this.ImgLnkUseThisRefererBox.Size = new System.Drawing.Size(98, 17);
			this.ImgLnkUseThisRefererBox.TabIndex = 1;
			this.ImgLnkUseThisRefererBox.Text = "Use this referer:";
			this.ImgLnkUseThisRefererBox.UseVisualStyleBackColor = true;
			// 
			// ImgLnkUseDefaultRefererBox
			// 
			this.ImgLnkUseDefaultRefererBox.AutoSize = true;
			this.ImgLnkUseDefaultRefererBox.Checked = true;
			this.ImgLnkUseDefaultRefererBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ImgLnkUseDefaultRefererBox.Location = new System.Drawing.Point(9, 19);
			this.ImgLnkUseDefaultRefererBox.Name = "ImgLnkUseDefaultRefererBox";
			this.ImgLnkUseDefaultRefererBox.Size = new System.Drawing.Size(111, 17);
			this.ImgLnkUseDefaultRefererBox.TabIndex = 0;
			this.ImgLnkUseDefaultRefererBox.TabStop = true;
			this.ImgLnkUseDefaultRefererBox.Text = "Use default referer";
			this.ImgLnkUseDefaultRefererBox.UseVisualStyleBackColor = true;
			this.ImgLnkUseDefaultRefererBox.CheckedChanged += new System.EventHandler(this.UseDefaultRefererBox_CheckedChanged);
			// 
			// ImgLnkRefererBox
			// 
			this.ImgLnkRefererBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ImgLnkRefererBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ImgLnkRefererBox.Enabled = false;
			this.ImgLnkRefererBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ImgLnkRefererBox.Location = new System.Drawing.Point(230, 17);
			this.ImgLnkRefererBox.Name = "ImgLnkRefererBox";
			this.ImgLnkRefererBox.Size = new System.Drawing.Size(601, 22);
			this.ImgLnkRefererBox.TabIndex = 2;
			// 
			// testTabPage
			// 
			this.testTabPage.Controls.Add(this.OpenInBrowserLabel);
			this.testTabPage.Controls.Add(this.GetPageCodeButton);
			this.testTabPage.Controls.Add(this.LogBoxPanel);
			this.testTabPage.Controls.Add(this.PageCodeBox);
			this.testTabPage.Controls.Add(this.PreviewLinkBox);
			this.testTabPage.Controls.Add(this.PageURLBox);
			this.testTabPage.Controls.Add(this.ParsePageCodeButton);
			this.testTabPage.Controls.Add(this.TestDownloadPluginButton);
			this.testTabPage.Controls.Add(this.TestGetLinksPluginButton);
			this.testTabPage.Controls.Add(this.ImageLinkBox);
			this.testTabPage.Controls.Add(this.label7);
			this.testTabPage.Controls.Add(this.label6);
			this.testTabPage.Controls.Add(this.label5);
			this.testTabPage.Controls.Add(this.label4);
			this.testTabPage.ImageIndex = 3;
			this.testTabPage.Location = new System.Drawing.Point(4, 26);
			this.testTabPage.Name = "testTabPage";
			this.testTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.testTabPage.Size = new System.Drawing.Size(846, 496);
			this.testTabPage.TabIndex = 1;
			this.testTabPage.Text = "Test";
			this.testTabPage.UseVisualStyleBackColor = true;
			// 
			// OpenInBrowserLabel
			// 
			this.OpenInBrowserLabel.AutoSize = true;
			this.OpenInBrowserLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.OpenInBrowserLabel.Location = new System.Drawing.Point(134, 56);
			this.OpenInBrowserLabel.Name = "OpenInBrowserLabel";
			this.OpenInBrowserLabel.Size = new System.Drawing.Size(82, 13);
			this.OpenInBrowserLabel.TabIndex = 11;
			this.OpenInBrowserLabel.TabStop = true;
			this.OpenInBrowserLabel.Text = "open in browser";
			this.OpenInBrowserLabel.Visible = false;
			this.OpenInBrowserLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenInBrowserLabel_LinkClicked);
			// 
			// GetPageCodeButton
			// 
			this.GetPageCodeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.GetPageCodeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.GetPageCodeButton.Image = global::DRARETRO.Properties.Resources.Get;
			this.GetPageCodeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.GetPageCodeButton.Location = new System.Drawing.Point(812, 25);
			this.GetPageCodeButton.Name = "GetPageCodeButton";
			this.GetPageCodeButton.Size = new System.Drawing.Size(28, 22);
			this.GetPageCodeButton.TabIndex = 2;
			this.AutoToolTip.SetToolTip(this.GetPageCodeButton, "Get web page source code");
			this.GetPageCodeButton.UseVisualStyleBackColor = true;
			this.GetPageCodeButton.Click += new System.EventHandler(this.GetPageCodeButton_Click);
			// 
			// PageCodeBox
			// 
			this.PageCodeBox.AllowDrop = true;
			this.PageCodeBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PageCodeBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.PageCodeBox.Location = new System.Drawing.Point(6, 73);
			this.PageCodeBox.MaxLength = 2147483647;
			this.PageCodeBox.Multiline = true;
			this.PageCodeBox.Name = "PageCodeBox";
			this.PageCodeBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.PageCodeBox.Size = new System.Drawing.Size(516, 197);
			this.PageCodeBox.TabIndex = 7;
			this.PageCodeBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.PageCodeBox_DragDrop);
			this.PageCodeBox.Validated += new System.EventHandler(this.PageCodeBox_Validated);
			this.PageCodeBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.PageCodeBox_DragEnter);
			this.PageCodeBox.TextChanged += new System.EventHandler(this.PageCodeBox_TextChanged);
			// 
			// ParsePageCodeButton
			// 
			this.ParsePageCodeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ParsePageCodeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ParsePageCodeButton.Image = global::DRARETRO.Properties.Resources.TagsHTML;
			this.ParsePageCodeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ParsePageCodeButton.Location = new System.Drawing.Point(528, 189);
			this.ParsePageCodeButton.Name = "ParsePageCodeButton";
			this.ParsePageCodeButton.Size = new System.Drawing.Size(311, 23);
			this.ParsePageCodeButton.TabIndex = 8;
			this.ParsePageCodeButton.Text = "Parse page source code";
			this.ParsePageCodeButton.UseVisualStyleBackColor = true;
			this.ParsePageCodeButton.Click += new System.EventHandler(this.ParsePageCodeButton_Click);
			// 
			// TestDownloadPluginButton
			// 
			this.TestDownloadPluginButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.TestDownloadPluginButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TestDownloadPluginButton.Image = global::DRARETRO.Properties.Resources.OperationGreen;
			this.TestDownloadPluginButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.TestDownloadPluginButton.Location = new System.Drawing.Point(528, 247);
			this.TestDownloadPluginButton.Name = "TestDownloadPluginButton";
			this.TestDownloadPluginButton.Size = new System.Drawing.Size(311, 23);
			this.TestDownloadPluginButton.TabIndex = 10;
			this.TestDownloadPluginButton.Text = "Test downloading";
			this.TestDownloadPluginButton.UseVisualStyleBackColor = true;
			this.TestDownloadPluginButton.Click += new System.EventHandler(this.TestDownloadPluginButton_Click);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(525, 56);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(58, 13);
			this.label7.TabIndex = 4;
			this.label7.Text = "Image link:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(525, 99);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(67, 13);
			this.label6.TabIndex = 6;
			this.label6.Text = "Preview link:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 56);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(122, 13);
			this.label5.TabIndex = 3;
			this.label5.Text = "Web page source code:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(4, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(60, 13);
			this.label4.TabIndex = 0;
			this.label4.Text = "Page URL:";
			// 
			// editPluginImgList
			// 
			this.editPluginImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("editPluginImgList.ImageStream")));
			this.editPluginImgList.TransparentColor = System.Drawing.Color.Transparent;
			this.editPluginImgList.Images.SetKeyName(0, "Search.ico");
			this.editPluginImgList.Images.SetKeyName(1, "Get.ico");
			this.editPluginImgList.Images.SetKeyName(2, "Download.ico");
			this.editPluginImgList.Images.SetKeyName(3, "Operation.ico");
			// 
			// regexListMenu
			// 
			this.regexListMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hrefsrcToolStripMenuItem,
            this.srcToolStripMenuItem,
            this.vbPostthanksaddToolStripMenuItem,
            this.titletitleToolStripMenuItem,
            this.amultithreadaToolStripMenuItem});
			this.regexListMenu.Name = "stringList";
			this.regexListMenu.ShowImageMargin = false;
			this.regexListMenu.Size = new System.Drawing.Size(173, 114);
			// 
			// hrefsrcToolStripMenuItem
			// 
			this.hrefsrcToolStripMenuItem.Name = "hrefsrcToolStripMenuItem";
			this.hrefsrcToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
			this.hrefsrcToolStripMenuItem.Tag = "href\\s*=\\s*(?:\"\\s*(?<lnk>[^\"]+?)\\s*\"|(?<lnk>\\S+)).*?(?=src|href|/html)(?(src)(?:src\\s*" +
    "=\\s*(?:\"\\s*(?<prv>[^\"]+?)\\s*\"|(?<prv>\\S+))))";
			this.hrefsrcToolStripMenuItem.Text = "href= ... src= ...";
			this.hrefsrcToolStripMenuItem.Click += new System.EventHandler(this.regExToolStripMenuItem_Click);
			// 
			// srcToolStripMenuItem
			// 
			this.srcToolStripMenuItem.Name = "srcToolStripMenuItem";
			this.srcToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
			this.srcToolStripMenuItem.Tag = "src\\s*=\\s*(?:\"\\s*(?<lnk>(?<prv>[^\"]+?))\\s*\"|(?<lnk>(?<prv>\\S+)))";
			this.srcToolStripMenuItem.Text = "src= ...";
			this.srcToolStripMenuItem.Click += new System.EventHandler(this.regExToolStripMenuItem_Click);
			// 
			// vbPostthanksaddToolStripMenuItem
			// 
			this.vbPostthanksaddToolStripMenuItem.Name = "vbPostthanksaddToolStripMenuItem";
			this.vbPostthanksaddToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
			this.vbPostthanksaddToolStripMenuItem.Tag = "href=\"(?<lnk>post_thanks\\.php\\?do=post_thanks_add[^\"]*?)\"";
			this.vbPostthanksaddToolStripMenuItem.Text = "vb - post_thanks_add";
			this.vbPostthanksaddToolStripMenuItem.Click += new System.EventHandler(this.regExToolStripMenuItem_Click);
			// 
			// titletitleToolStripMenuItem
			// 
			this.titletitleToolStripMenuItem.Name = "titletitleToolStripMenuItem";
			this.titletitleToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
			this.titletitleToolStripMenuItem.Tag = "<title>(?<ptl>[^<]+)</title>";
			this.titletitleToolStripMenuItem.Text = "<title>post title</title>";
			this.titletitleToolStripMenuItem.Click += new System.EventHandler(this.regExToolStripMenuItem_Click);
			// 
			// amultithreadaToolStripMenuItem
			// 
			this.amultithreadaToolStripMenuItem.Name = "amultithreadaToolStripMenuItem";
			this.amultithreadaToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
			this.amultithreadaToolStripMenuItem.Tag = "<a.*?href\\s*=\\s*\"(?<lnk>[^\"]*(?:showthread|thread_title|topic|\\#new)[^\"]*)\".*?>" +
    "(?<snm>[^<]*?)</a>";
			this.amultithreadaToolStripMenuItem.Text = "<a>multi-thread</a>";
			this.amultithreadaToolStripMenuItem.Click += new System.EventHandler(this.regExToolStripMenuItem_Click);
			// 
			// ParamsTemplateColumn
			// 
			this.ParamsTemplateColumn.Text = "Parameters template";
			this.ParamsTemplateColumn.Width = 150;
			// 
			// EditPlugin
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CancButton;
			this.ClientSize = new System.Drawing.Size(878, 587);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.PluginNameBox);
			this.Controls.Add(this.CancButton);
			this.Controls.Add(this.editPluginTabControl);
			this.Controls.Add(this.OkButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditPlugin";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit plugin";
			this.LogBoxPanel.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.editPluginTabControl.ResumeLayout(false);
			this.parsingTabPage.ResumeLayout(false);
			this.groupBox15.ResumeLayout(false);
			this.groupBox15.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PostTitleMatchIndexBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PostTitleMaxLengthBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PostTitleRegExDDButton)).EndInit();
			this.groupBox12.ResumeLayout(false);
			this.groupBox12.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ParsingMultithreadRegExDDButton)).EndInit();
			this.groupBox10.ResumeLayout(false);
			this.groupBox10.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ThanksgivingMatchIndexBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ThanksgivingRegExDDButton)).EndInit();
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ParsePageCodeRegExDDButton)).EndInit();
			this.groupBox13.ResumeLayout(false);
			this.groupBox13.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.MultiPageFirstIndexBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MultiPageIndexIncrementBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MultiPageMaxPagesBox)).EndInit();
			this.groupBox11.ResumeLayout(false);
			this.groupBox11.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.getlinksTabPage.ResumeLayout(false);
			this.downloadTabPage.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.groupBox14.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.groupBox16.ResumeLayout(false);
			this.groupBox16.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.testTabPage.ResumeLayout(false);
			this.testTabPage.PerformLayout();
			this.regexListMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
