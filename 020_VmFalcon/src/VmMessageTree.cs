/*
 * Fills the message tree with the computed errors for a stand's trees. The ShowErrors overloads
 * narrow the input step by step: an untyped list is cast to combo rows, and the stand's compute
 * object is fetched. The rows are then reduced to the distinct ids of trees with segments. Each
 * computed tree that has stored segments adds its errors between start and stop. Each typed
 * overload returns at once while the panel is hidden, and otherwise clears old messages first.
 */
namespace VmFalcon
{

    using DbAccess;

    using Db_Two2;

    using DevExpress.XtraEditors;
    using DevExpress.XtraTreeList;

    using DTOs;

    using BllComputeHelpers;

    using BllCompute;

    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Common;

    public class VmMessageTree : VmMessageBase, IErrorMessaging
    {
        /// <summary>
        /// A list of any other type becomes null through the as cast, so a visible panel is just
        /// cleared.
        /// </summary>
        public void ShowErrors(object list, DbAccess.DbHandler dbh, MetaStand metastand) { ShowErrors(list as List<ComboTree12Seg>, dbh, metastand); }
        public void Init(TreeList Errorlist, CheckedListBoxControl clbCategories, SplitContainerControl sccContainer, int SplitPercent, Common.IGridPage view, string statusCsv)
        {
            Init(Errorlist, clbCategories, sccContainer, SplitPercent, string.IsNullOrEmpty(statusCsv) ? null : statusCsv);
            SyncFocus(view);
        }
        public void ShowErrors(List<ComboTree12Seg> rows, DbHandler dbh, MetaStand metastand)
        {
            if (!IsVisible) return;
            Clear();
            if (rows == null) return;
            var s = metastand.GetCompute(dbh);
            if (s == null) return;
            ShowErrors(s, rows);
        }
        public void ShowErrors(ComputeStand cpstand, List<ComboTree12Seg> trees)
        {
            if (!IsVisible) return;
            Clear();
            if (trees == null) return;
            // Only trees with segments count, and Distinct drops repeats: rows for trees 5, 5 and
            // 7 give ids 5 and 7.
            var tids = trees.Where(x => x.anySegments()).Select(x => x.tree.TreeId).Distinct().ToList();
            ShowErrors(cpstand, tids);
        }
        public void ShowErrors(ComputeStand cpstand, List<int> tids)
        {
            if (!IsVisible) return;
            Clear();
            if (cpstand == null) return;
            // A null or empty id list returns before start, so start and stop stay paired.
            if (!(tids?.Count > 0)) return;
            start();
            foreach (var tid in tids)
            {
                var cp = cpstand.GetComputedTree(tid);
                if (cp == null) continue;
                if (cp.DbSegments?.Count() > 0) messageTree(cp);
            }
            stop();
        }
        private void messageTree(IComputeTree cptree)
        {
            if (cptree == null) return;
            var errors = cptree.GetErrors();
            if (!(errors?.Count > 0)) return;
            // The tree's database Id is passed both as id and as tid, with no segment id, so the
            // messages belong to the whole tree.
            AddMessage(errors.combined, cptree.DbData().Id, cptree.Results.PlotNumber, cptree.Results.TreeNumber, cptree.DbData().Id, null);
        }
    }
}
