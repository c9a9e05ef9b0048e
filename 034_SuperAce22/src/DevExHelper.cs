/*
 * Collects the data objects behind a DevExpress grid view's rows, and honours the view's active
 * filter when one is enabled.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace SuperAce22
{
    public class DevExHelper
    {
        public static List<T> GetFilteredData<T>(GridView gv) where T : class
        {
            if (gv == null)
                return null;

            // Without an enabled, non-empty filter, the bound list itself is returned; the result
            // is null when the source is not a BindingSource over a List<T>.
            if (gv.ActiveFilter == null || !gv.ActiveFilterEnabled || gv.ActiveFilter.Expression == "")
            {
                if (gv.DataSource is BindingSource bs)
                    return (bs.DataSource as List<T>);
                return null;
            }

            var lst = new List<T>();
            for (var i = 0; i < gv.RowCount; i++)
            {
                var hand = gv.GetVisibleRowHandle(i);
                if (gv.IsGroupRow(hand))
                    continue;
                var row = gv.GetRow(hand) as T;
                if (row != null)
                    lst.Add(row);
            }

            return lst;
        }
    }
}
