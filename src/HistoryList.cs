/*
 * Keeps a fixed-length, most-recent-first list of m3u entries and supplies a comparer that sorts
 * ListView rows by one column's text. ClearHistory must run before the add and refresh methods,
 * because both write by index and need maxHistory slots to exist. New entries push the oldest out,
 * and repeats move to the front.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace wInPTV
{
    public static class HistoryList
    {
        public static readonly int maxHistory = 10;
        public static List<m3uTreeElements> historyList = new List<m3uTreeElements>();

        /// <summary>
        /// Fills the list with maxHistory placeholder entries whose fields are empty strings, so
        /// index writes stay in range and unused slots read as blank rather than null.
        /// </summary>
        public static void ClearHistory()
        {
            historyList.Clear();
            for (int i = 0; i < maxHistory; i++)
            {
                m3uTreeElements entry = new m3uTreeElements();
                entry.name = string.Empty;
                entry.groupName = string.Empty;
                entry.link = string.Empty;
                historyList.Add(entry);
            }
        }

        public static void AddHistoryEntry(m3uTreeElements element)
        {
            bool exists = false;

            foreach (m3uTreeElements entry in historyList)
            {
                // An entry counts as the same only when link, name and groupName all match; a
                // change to any one of them adds a new entry.
                if (entry.link == element.link && entry.name == element.name && entry.groupName == element.groupName)
                {
                    exists = true;
                    break;
                }
            }

            if (exists)
            {
                RefreshHistoryEntry(element);
                return;
            }

            // Shifts each slot one place toward the end and overwrites the last, so the length
            // stays maxHistory: with 10 slots, slots 0..8 move to 1..9, slot 9 is lost and the new
            // element fills slot 0.
            for (int i = maxHistory - 1; i > 0; i--)
            {
                historyList[i] = historyList[i - 1];
            }
            historyList[0] = element;
        }

        public static void RefreshHistoryEntry(m3uTreeElements element)
        {
            int i = 0;
            bool contains = false;
            foreach (m3uTreeElements entry in historyList)
            {
                if (entry.link == element.link && entry.name == element.name && entry.groupName == element.groupName)
                {
                    contains = true;
                    break;
                }
                i++;
            }

            if (contains)
            {
                // Only slots before the match move: a match at index 3 sends slots 0, 1, 2 to 1,
                // 2, 3, and the passed element takes slot 0 in place of the stored one.
                for (int a = i; a > 0; a--)
                {
                    historyList[a] = historyList[a - 1];
                }
                historyList[0] = element;
            }
        }
    }

    /// <summary>
    /// Orders ListViewItems by one subitem's text, compared case-insensitively; SortOrder.None
    /// makes every pair compare equal.
    /// </summary>
    public class ListViewColumnSorter : System.Collections.IComparer
    {
        private int ColumnToSort;
        private SortOrder OrderOfSort;
        private System.Collections.CaseInsensitiveComparer ObjectCompare;

        public ListViewColumnSorter()
        {
            ColumnToSort = 0;
            OrderOfSort = SortOrder.None;
            ObjectCompare = new System.Collections.CaseInsensitiveComparer();
        }

        public int Compare(object x, object y)
        {
            int compareResult;
            ListViewItem listviewX, listviewY;
            listviewX = (ListViewItem)x;
            listviewY = (ListViewItem)y;
            // Each item needs more than SortColumn subitems, or the indexer throws.
            compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);
            if (OrderOfSort == SortOrder.Ascending)
            {
                return compareResult;
            }
            else if (OrderOfSort == SortOrder.Descending)
            {
                return (-compareResult);
            }
            else
            {
                return 0;
            }
        }

        public int SortColumn
        {
            set { ColumnToSort = value; }
            get { return ColumnToSort; }
        }

        public SortOrder Order
        {
            set { OrderOfSort = value; }
            get { return OrderOfSort; }
        }
    }
}
