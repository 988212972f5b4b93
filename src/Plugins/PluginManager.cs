using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace DRARETRO.Plugins
{
    /// <summary>
    /// Lists the plugin files and creates, edits, deletes and updates them. Every change sets
    /// NeedReloadPlugins, so the caller reloads the plugins after Close.
    /// </summary>
    public partial class PluginManager : Form
    {
        public PluginManager()
        {
            InitializeComponent();
        }

        private void PluginManager_Load(object sender, EventArgs e)
        {
            FillPluginsList();
        }

        /// <summary>
        /// One row per "*.xml" in PluginsDirectory: the name and Parsing, Downloading or Error.
        /// Each file is loaded into a local, so Plugin.Instance stays as it is.
        /// </summary>
        private void FillPluginsList()
        {
            PluginsList.Items.Clear();
            foreach (string file in Directory.GetFiles(Options.Instance.PluginsDirectory, "*.xml"))
            {
                string type;
                try
                {
                    Plugin plugin = null;
                    PluginControl.LoadPlugin(ref plugin, file);
                    type = plugin.ParsePageCodeCondition != "" ? "Parsing" : "Downloading";
                }
                catch
                {
                    type = "Error";
                }
                PluginsList.Items.Add(new ListViewItem(new[] { Path.GetFileNameWithoutExtension(file), type }));
            }
        }

        private void NewPlugin(bool isParsing)
        {
            // EditPlugin fills every box from Plugin.Instance.
            PluginControl.Instance.ClearCurrentPlugin();
            using (EditPlugin editor = new EditPlugin(isParsing))
            {
                if (editor.ShowDialog(this) == DialogResult.OK) FillPluginsList();
            }
        }

        private void NewDownloadingButton_Click(object sender, EventArgs e)
        {
            NewPlugin(false);
        }

        private void NewParsingButton_Click(object sender, EventArgs e)
        {
            NewPlugin(true);
        }

        private void EditButton_Click(object sender, EventArgs e)
        {
            if (PluginsList.SelectedItems.Count == 0) return;

            string name = PluginsList.SelectedItems[0].Text;
            try
            {
                PluginControl.LoadPlugin(ref Plugin.Instance, Options.Instance.PluginsDirectory + "\\" + name + ".xml");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to load the plugin!\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            using (EditPlugin editor = new EditPlugin(Plugin.Instance.ParsePageCodeCondition != ""))
            {
                // The constructor never fills the name; curPluginName lets EditPlugin delete the
                // old file after a rename.
                editor.PluginNameBox.Text = name;
                editor.curPluginName = name;
                if (editor.ShowDialog(this) == DialogResult.OK) FillPluginsList();
            }
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            if (PluginsList.SelectedItems.Count == 0) return;

            File.Delete(Options.Instance.PluginsDirectory + "\\" + PluginsList.SelectedItems[0].Text + ".xml");
            PluginControl.Instance.NeedReloadPlugins = true;
            FillPluginsList();
        }

        /// <summary>
        /// Each non-empty line of the reply from UpdatePluginsLink is the URL of a plugin file,
        /// saved under its last URL segment in PluginsDirectory.
        /// </summary>
        private void UpdateButton_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (string url in DownloadText(Options.Instance.UpdatePluginsLink).Split(new string[] { "\n", "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    File.WriteAllText(Options.Instance.PluginsDirectory + "\\" + url.Substring(url.LastIndexOf("/") + 1), DownloadText(url), Encoding.Default);
                }
                Options.Instance.PluginLastUpdateCheck = DateTime.Now;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to update plugins!\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Files saved before an error stay, so the plugins are reloaded either way.
            PluginControl.Instance.NeedReloadPlugins = true;
            FillPluginsList();
        }

        private static string DownloadText(string url)
        {
            HttpWebResponse response = (HttpWebResponse)((HttpWebRequest)WebRequest.Create(url)).GetResponse();
            StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.Default);
            string text = reader.ReadToEnd();
            reader.Close();
            response.Close();
            return text;
        }
    }
}
