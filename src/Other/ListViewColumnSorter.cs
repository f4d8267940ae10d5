using System;
using System.Collections;
using System.Windows.Forms;

namespace BelneNor.Other
{
    /// <summary>
    /// Sorts the rows of a ListView by the text of one column, ignoring case.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        public ListViewColumnSorter()
        {
            SortColumn = 0;
            Order = SortOrder.None;
        }

        /// <summary>
        /// Index of the column to sort by.
        /// </summary>
        public int SortColumn { get; set; }

        /// <summary>
        /// None leaves the rows as they are.
        /// </summary>
        public SortOrder Order { get; set; }

        public int Compare(object x, object y)
        {
            if (Order == SortOrder.None)
                return 0;
            ListViewItem a = (ListViewItem)x;
            ListViewItem b = (ListViewItem)y;
            string ta = SortColumn < a.SubItems.Count ? a.SubItems[SortColumn].Text : "";
            string tb = SortColumn < b.SubItems.Count ? b.SubItems[SortColumn].Text : "";
            int result = string.Compare(ta, tb, StringComparison.OrdinalIgnoreCase);
            return Order == SortOrder.Ascending ? result : -result;
        }
    }
}
