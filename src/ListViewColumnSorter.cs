using System.Collections;
using System.Windows.Forms;

namespace DRARETRO
{
    /// <summary>
    /// Compares two list items by the text of one column, case-insensitively.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        public int SortColumn { get; set; }
        public SortOrder Order { get; set; } = SortOrder.None;

        public int Compare(object x, object y)
        {
            if (Order == SortOrder.None)
                return 0;

            int result = string.Compare(((ListViewItem)x).SubItems[SortColumn].Text, ((ListViewItem)y).SubItems[SortColumn].Text, true);
            return Order == SortOrder.Descending ? -result : result;
        }
    }
}
