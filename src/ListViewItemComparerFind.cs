using System;
using System.Collections;
using System.Windows.Forms;

namespace wInPTV
{
    public class ListViewItemComparerFind : IComparer
    {
        public ListViewItemComparerFind() { }

        /// <summary>
        /// Items with different first columns compare as equal, so only rows sharing a first column
        /// are ordered, by second column.
        /// </summary>
        public int Compare(object x, object y)
        {
            if (((ListViewItem)x).SubItems[0].Text != ((ListViewItem)y).SubItems[0].Text)
            {
                return 0;
            }
            else
            {
                return String.Compare(((ListViewItem)x).SubItems[1].Text, ((ListViewItem)y).SubItems[1].Text);
            }
        }
    }
}
