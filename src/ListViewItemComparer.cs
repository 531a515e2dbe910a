/*
 * Orders ListView rows by a date and time read from two adjacent columns.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace wInPTV
{
    class ListViewItemComparer : IComparer
    {
        private int col;
        public ListViewItemComparer()
        {
            col = 0;
        }
        public ListViewItemComparer(int column)
        {
            col = column;
        }
        public int Compare(object x, object y)
        {
            // Joins column col and col + 1 with a space; text DateTime.Parse rejects under the
            // current culture makes Compare throw.
            DateTime dt1 = DateTime.Parse(((ListViewItem)x).SubItems[col].Text + " " + ((ListViewItem)x).SubItems[col + 1].Text);
            DateTime dt2 = DateTime.Parse(((ListViewItem)y).SubItems[col].Text + " " + ((ListViewItem)y).SubItems[col + 1].Text);
            return (DateTime.Compare(dt1, dt2));
        }
    }
}
