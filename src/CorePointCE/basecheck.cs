/*
 * Provides ListboxSelecterror for any ListBox: it returns 0 when an item is selected with a usable
 * value, and 1 otherwise.
 */
using System.Windows.Forms;

namespace CorePointCE
{
    public class basecheck
    {
        public int ListboxSelecterror(ListBox ls)
        {
            if (ls.SelectedItem != null)
            {
                if (ls.SelectedValue.ToString() != "System.Data.DataRowView" || ls.SelectedValue.ToString() == "")
                {
                    return 0;
                }
                return 1;
            }
            return 1;
        }
    }
}
