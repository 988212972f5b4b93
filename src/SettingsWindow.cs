using System;
using System.Windows.Forms;

namespace DRARETRO
{
    public partial class SettingsWindow : Form
    {
        public SettingsWindow()
        {
            InitializeComponent();
        }

        private void UseProxyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ProxyHostBox.Enabled = UseProxyCheckBox.Checked;
            ProxyPortBox.Enabled = UseProxyCheckBox.Checked;
            ProxyLoginBox.Enabled = UseProxyCheckBox.Checked;
            ProxyPasswordBox.Enabled = UseProxyCheckBox.Checked;
        }

        private void RemoveAnonymizersCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            AnonymizersBox.Enabled = RemoveAnonymizersCheckBox.Checked;
        }

        private void UseClipboardFilterCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ClipboardFilterBox.Enabled = UseClipboardFilterCheckBox.Checked;
        }

        /// <summary>
        /// The row order is Domain, Name, Value, Path, as the caller reads it.
        /// </summary>
        private void AddCookieButton_Click(object sender, EventArgs e)
        {
            CookieList.Items.Add(new ListViewItem(new string[] { CookieDomainBox.Text.Trim(), CookieNameBox.Text.Trim(),
                CookieValueBox.Text.Trim(), CookiePathBox.Text.Trim() }));
        }

        private void RemoveCookieButton_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in CookieList.SelectedItems)
                CookieList.Items.Remove(item);
        }

        private void AddCategoryButton_Click(object sender, EventArgs e)
        {
            CategoryList.Items.Add(new ListViewItem(new string[] { CategoryNameBox.Text.Trim(), CategorySubfolderBox.Text.Trim() }));
        }

        private void RemoveCategoryButton_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in CategoryList.SelectedItems)
                CategoryList.Items.Remove(item);
        }

        /// <summary>
        /// Writes the pressed combination into the selected row as GetModAndKeyFromString reads it,
        /// e.g. "Control + Shift + D". A key A-Z or 0-9 with at least one modifier is taken;
        /// Delete or Backspace clears the value. The form sees the keys first (KeyPreview), so no
        /// letter or digit reaches the list, whose search by first letter would move the selection.
        /// </summary>
        private void SettingsWindow_KeyDown(object sender, KeyEventArgs e)
        {
            if (ActiveControl != HotKeysList || HotKeysList.SelectedItems.Count == 0)
                return;
            ListViewItem.ListViewSubItem value = HotKeysList.SelectedItems[0].SubItems[1];
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                value.Text = "";
                e.SuppressKeyPress = true;
            }
            else if ((e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z) || (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9))
            {
                e.SuppressKeyPress = true;
                if (!e.Control && !e.Shift && !e.Alt)
                    return;
                string modifiers = "";
                if (e.Control) modifiers += "Control + ";
                if (e.Shift) modifiers += "Shift + ";
                if (e.Alt) modifiers += "Alt + ";
                // Keys.A..Z and Keys.D0..D9 equal the codes of the characters 'A'..'Z' and '0'..'9'.
                value.Text = modifiers + ((char)e.KeyCode).ToString();
            }
        }
    }
}
