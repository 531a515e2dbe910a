using System;
using System.Collections;
using System.Windows.Forms;

namespace wInPTV
{
    public class ListViewItemComparerFind : IComparer
    {
        public ListViewItemComparerFind() { }

        /// <summary>
        /// Orders rows by first column, and rows sharing a first column by second column.
        /// </summary>
        public int Compare(object x, object y)
        {
            if (((ListViewItem)x).SubItems[0].Text != ((ListViewItem)y).SubItems[0].Text)
            {
                return String.Compare(((ListViewItem)x).SubItems[0].Text, ((ListViewItem)y).SubItems[0].Text);
            }
            else
            {
                return String.Compare(((ListViewItem)x).SubItems[1].Text, ((ListViewItem)y).SubItems[1].Text);
            }
        }
    }
}
