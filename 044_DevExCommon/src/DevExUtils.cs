using System.Collections.Generic;
using Common;
using DevExpress.XtraEditors;

namespace DevExCommon
{
    public static class DevExUtils
    {
        /// <summary>
        /// Fills the combo with the names of the list and sets its text to chosen. An empty or null
        /// list leaves the combo as it was.
        /// </summary>
        public static void loadDropDownBox(ComboBoxEdit cb, List<IdName> list, string chosen)
        {
            if (!(list?.Count > 0)) return;

            cb.Properties.Items.BeginUpdate();
            cb.Properties.Items.Clear();
            foreach (var t in list)
                _ = cb.Properties.Items.Add(t.Name);
            cb.Text = chosen;
            cb.Properties.Items.EndUpdate();
        }
    }
}
