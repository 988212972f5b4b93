/*
 * A dialog that edits a list of "AND" conditions, each row holding three texts: the variable, the
 * checking type and the value. Add and Edit open an AddCondition dialog and copy its three boxes
 * into a row on OK; Edit prefills the boxes from the row first. Remove, from the button or the
 * Delete key, asks for confirmation, drops every selected row and then selects a neighbouring row.
 * The list is public, so its rows can be read from outside the form.
 */
using System;
using System.Windows.Forms;

namespace DRARETRO
{
    public partial class AndConditions : Form
    {
        public AndConditions()
        {
            InitializeComponent();
        }

        private void AddConButton_Click(object sender, EventArgs e)
        {
            // The dialog is disposed only after its boxes have been read.
            using (AddCondition f = new AddCondition())
            {
                f.Text = "Add new \"AND\" condition";
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // The column order matters: the item text is the variable, subitem 1 the type
                    // and subitem 2 the value, matching what editCondition reads back.
                    AndConditionsList.Items.Add(new ListViewItem(new[] { f.conParBox.Text, f.conTypeBox.Text, f.conValBox.Text }));
                }
            }
        }

        private void EditConButton_Click(object sender, EventArgs e)
        {
            // When several rows are selected, only the first one is edited.
            if (AndConditionsList.SelectedItems.Count != 0)
            {
                editCondition(AndConditionsList.SelectedItems[0].Index);
            }
        }

        private void editCondition(int idx)
        {
            using (AddCondition f = new AddCondition())
            {
                ListViewItem item = AndConditionsList.Items[idx];
                f.Text = "Edit \"AND\" condition";
                f.conParBox.Text = item.Text;
                f.conTypeBox.Text = item.SubItems[1].Text;
                f.conValBox.Text = item.SubItems[2].Text;
                // On Cancel the row keeps its old texts.
                if (f.ShowDialog() == DialogResult.OK)
                {
                    item.Text = f.conParBox.Text;
                    item.SubItems[1].Text = f.conTypeBox.Text;
                    item.SubItems[2].Text = f.conValBox.Text;
                }
            }
        }

        private void ConditionsList_DoubleClick(object sender, EventArgs e)
        {
            if (AndConditionsList.SelectedItems.Count != 0)
            {
                editCondition(AndConditionsList.SelectedItems[0].Index);
            }
        }

        private void RemoveConButton_Click(object sender, EventArgs e)
        {
            if (AndConditionsList.SelectedItems.Count != 0)
            {
                removeCondition(AndConditionsList.SelectedItems[0].Index);
            }
        }

        private void removeCondition(int idx)
        {
            if (MessageBox.Show(@"Remove selected ""AND"" conditions?", "Are you sure?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                foreach (ListViewItem item in AndConditionsList.SelectedItems)
                {
                    AndConditionsList.Items.Remove(item);
                }
                // The Count check is needed because with no rows left, idx 0 would equal Count and
                // select index -1.
                if (AndConditionsList.Items.Count != 0)
                {
                    // Every row before idx survives, so Count is never below idx. For example,
                    // with 5 rows and the last one (4) removed, 4 rows remain, idx equals Count
                    // and row 3 is selected; with rows 1 and 2 removed, row 1 is selected.
                    if (idx == AndConditionsList.Items.Count)
                    {
                        AndConditionsList.Items[idx - 1].Selected = true;
                    }
                    else
                    {
                        AndConditionsList.Items[idx].Selected = true;
                    }
                }
            }
        }

        private void ConditionsList_KeyDown(object sender, KeyEventArgs e)
        {
            if (AndConditionsList.SelectedItems.Count != 0)
            {
                // Delete only acts while a row is selected.
                if (e.KeyCode == Keys.Delete)
                {
                    removeCondition(AndConditionsList.SelectedItems[0].Index);
                }
            }
        }

    }
}
