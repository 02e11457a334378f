using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace SnapShooter_2007
{
    /// <summary>
    /// PluginSorter
    /// </summary>
    public class PluginSorter : IComparer
    {
        public int column;
        public SortOrder order;

        // Compare the items in the appropriate column scanning each subitem in the IComparer class object. 
        public int Compare(object x, object y)
        {
            ListViewItem itemx = (ListViewItem)x;
            ListViewItem itemy = (ListViewItem)y;

            CaseInsensitiveComparer ObjectCompare = new CaseInsensitiveComparer();

            // Each sort call builds a new case-insensitive comparer, so "abc" and "ABC" count as
            // equal; the column must be a valid subitem index in every item.
            int compareResult = ObjectCompare.Compare(itemx.SubItems[column].Text, itemy.SubItems[column].Text);

            // Calculate correct return value based on object comparison
            if (order == SortOrder.Ascending)
            {
                return compareResult;
            }
            else if (order == SortOrder.Descending)
            {
                // Negating the result reverses the order for descending sorts.
                return (-compareResult);
            }
            else
            {
                // With SortOrder.None every pair compares equal, so no reordering is imposed.
                return 0;
            }

        }
    }

}
