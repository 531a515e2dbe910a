// Stand-in for the GroupedListControl library, which no package registry serves here.
// Only the members that wInPTV calls: a panel of list groups, and a group that is a ListView.
using System.Windows.Forms;

namespace GroupedListControl
{
    public class GroupListControl : FlowLayoutPanel
    {
        public bool SingleItemOnlyExpansion { get; set; }
    }

    public class ListGroup : ListView
    {
        public ListGroup()
        {
            View = View.Details;
            FullRowSelect = true;
            Width = 800;
        }
    }
}
