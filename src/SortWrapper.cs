using System.Collections;
using System.Windows.Forms;

namespace LDS3000RC
{
    /// <summary>
    /// Holds a ListView item and the column it is sorted by, so a list of wrappers can be sorted
    /// and the items added back in that order. The column text is compared as a string.
    /// </summary>
    public class SortWrapper
    {
        internal ListViewItem sortItem;
        internal int sortColumn;

        public SortWrapper(ListViewItem item, int iColumn)
        {
            sortItem = item;
            sortColumn = iColumn;
        }

        public string Text
        {
            get { return sortItem.SubItems[sortColumn].Text; }
        }

        /// <summary>
        /// A column header that remembers the direction of its last sort.
        /// </summary>
        public class ColHeader : ColumnHeader
        {
            public bool ascending;

            public ColHeader(string text, int width, HorizontalAlignment align, bool asc)
            {
                this.Text = text;
                this.Width = width;
                this.TextAlign = align;
                this.ascending = asc;
            }
        }

        public class SortComparer : IComparer
        {
            private bool ascending;

            public SortComparer(bool asc)
            {
                this.ascending = asc;
            }

            public int Compare(object x, object y)
            {
                SortWrapper xItem = (SortWrapper)x;
                SortWrapper yItem = (SortWrapper)y;

                int result = string.Compare(xItem.Text, yItem.Text);
                return ascending ? result : -result;
            }
        }
    }
}
