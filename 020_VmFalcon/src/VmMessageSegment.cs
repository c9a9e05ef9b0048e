/*
 * Shows computed validation errors for rows that pair a tree with one of its segments, and writes
 * a matching summary into each row's Comments. A public ShowErrors overload first exits if the
 * panel is hidden, if there are no rows, or if the stand has no compute. It then brackets the work
 * with start() and stop() and calls messageTree once per tree id. That step splits the tree's rows
 * into regular and grown rows, and each group is checked against its own compute stand. Segment
 * errors are looked up by segment id, while tree-level errors go to the message list and to the
 * tree's first row.
 */
using System.Collections.Generic;
using System.Linq;
using Common;
using DbAccess;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using BllCompute;
using DTOs;
using BllComputeHelpers;
using DevExpress.XtraTreeList;

namespace VmFalcon
{
    public class VmMessageSegment: VmMessageBase, IErrorMessaging, IFocus
    {
        #region Inits

        /// <summary>
        /// Untyped entry point: a list that is not a List&lt;ComboTreeForEdits&gt; becomes null, so
        /// the typed overload clears the display and returns.
        /// </summary>
        public void ShowErrors(object list, DbHandler dbh, MetaStand metastand)
        {
            ShowErrors(list as List<ComboTreeForEdits>, dbh, metastand);
        }
        /// <summary>
        /// An empty statusCsv is passed on as null. Focus is synced with the grid page after the
        /// base controls are set up.
        /// </summary>
        public void Init(TreeList Errorlist, CheckedListBoxControl clbCategories, SplitContainerControl sccContainer, int SplitPercent, IGridPage view, string statusCsv)
        {
            Init(Errorlist, clbCategories, sccContainer, SplitPercent, string.IsNullOrEmpty(statusCsv) ? null : statusCsv);
            SyncFocus(view);
        }

        #endregion

        #region Messaging

        /// <summary>
        /// Refreshes one tree only. Unlike the stand overload, it neither clears earlier messages
        /// nor resets Comments, so other trees' output stays in place.
        /// </summary>
        public void ShowErrors(List<ComboTreeForEdits> rows, DbHandler dbh, MetaTree tree)
        {
            if (!IsVisible) { return; }
            if (rows == null) { return; }
            if (tree._Id == null) { return; }
            MetaStand mtstand = tree._stand;
            ComputeStand cpstand = mtstand?.GetCompute(dbh);
            if (cpstand == null) { return; }
            ComputeStandGrown gstand = mtstand.GetGrown(dbh);
            int tid = (int)tree._Id;

            start();
            messageTree(rows, tid, cpstand, gstand);
            stop();
        }

        /// <summary>
        /// Full refresh. Every row's Comments is blanked before any compute lookup, so comments do
        /// not survive even when the stand has no compute. Grown rows are skipped when the stand
        /// has no grown compute.
        /// </summary>
        public void ShowErrors(List<ComboTreeForEdits> rows, DbHandler dbh, MetaStand metastand)
        {
            if (!IsVisible) { return; }
            Clear();
            if (rows == null) { return; }

            foreach (var x in rows) { x.Comments = ""; }
            ComputeStand cpstand = metastand.GetCompute(dbh);
            if (cpstand == null) { return; }

            ComputeStandGrown gstand = metastand.GetGrown(dbh);
            start();
            // messageTree runs once per distinct tree, and all of that tree's rows are refreshed
            // in that pass.
            foreach(int? tid in rows.Select(x => x.tree?.TreeId).Distinct())
            {
                messageTree(rows, tid, cpstand, gstand);
            }
            stop();
        }
        #endregion

        #region Supports

        private void messageTree(List<ComboTreeForEdits> rows, int? tid, ComputeStand cpstand, ComputeStandGrown gstand)
        {
            if (tid == null) { return; }
            // Rows are split on GrownTree, because grown rows are checked against the grown stand
            // (cast to ComputeStand) rather than the regular compute.
            List<ComboTreeForEdits> noops = rows.Where(x => x.tree.TreeId == tid && x.GrownTree == false).ToList();
            messageTree(noops, cpstand, (int)tid);

            if (gstand == null) { return; }
            noops = rows.Where(x => x.tree.TreeId == tid && x.GrownTree == true).ToList();
            messageTree(noops, (ComputeStand)gstand, (int)tid);
        }

        /// <summary>
        /// Each row with a segment lists that segment's errors. Only rows with VirtualSegmentNumber
        /// of zero or less get a Comments value. It joins the segment errors and the tree errors
        /// whose _db_id equals the segment id.
        /// </summary>
        private void messageTree(List<ComboTreeForEdits> segrows, ComputeStand cpstand, int tid)
        {
            if (!(segrows?.Count > 0)) { return; }
            Errors errtree = getErrors(cpstand, tid);
            foreach (ComboTreeForEdits row in segrows)
            {
                if (row.seg != null)
                {
                    Errors errseg = getSegErrors(cpstand, tid, row.seg.Id);
                    showSegErrors(errseg, row.PlotNumberGroup, row.TreeNum, row.tree.TreeId, row.seg.Id);
                    if (row.VirtualSegmentNumber <= 0)
                    {
                        string segerror = pullErrorForId(errseg, row.seg?.Id);
                        string treerror = pullErrorForId(errtree, row.seg?.Id);
                        row.Comments = packageComment(segerror, treerror);
                    }
                }
            }

            // Tree errors are all listed once more with a null segment id. Those with a null
            // _db_id are appended to the first row's existing comment, so one row per tree carries
            // the tree-wide message.
            if (errtree?.combined?.Count > 0)
            {
                showSegErrors(errtree, segrows[0].PlotNumberGroup, segrows[0].TreeNum, segrows[0].tree.TreeId, null);
                string treemessage = pullErrorForId(errtree, null);
                string ogcmnts = segrows[0].Comments;
                segrows[0].Comments = packageComment(ogcmnts, treemessage);
            }
        }

        private Errors getErrors(ComputeStand cpstand, int tid)
        {
            return cpstand.GetComputedTree(tid)?.GetErrors();
        }
        private Errors getSegErrors(ComputeStand cpstand, int tid, int? segId)
        {
            if (segId == null) { return null; }
            IComputeSegment[] compsegments =  cpstand.GetComputedTree(tid)?.GetComputeSegments();
            IComputeSegment computesegment = compsegments?.FirstOrDefault(x => x.DbData().Id == segId);
            return computesegment?.GetErrors();
        }

        private void showSegErrors(Errors errs, string plotnumber, short? treenumber, int tid, int? segid)
        {
            if (errs?.Count > 0)
            {
                AddMessage(errs?.combined?.ToList(), tid, plotnumber, treenumber, tid, segid);
            }
        }
        /// <summary>
        /// Joins with "; " and drops an empty side: ("a","b") gives "a; b", ("","b") gives "b", and
        /// (null,null) gives "".
        /// </summary>
        private string packageComment(string segcomment, string treecomment)
        {
            if (string.IsNullOrEmpty(segcomment)) { return treecomment ?? ""; }
            if (string.IsNullOrEmpty(treecomment)) { return segcomment ?? ""; }
            return segcomment + "; " + treecomment;
        }
        /// <summary>
        /// Returns null when nothing matches, the single message when there is one match, and
        /// otherwise all messages joined with "; ". A null id selects errors whose _db_id is null.
        /// </summary>
        private string pullErrorForId(Errors errs, int? id)
        {
            IEnumerable<Error> hits = errs?.combined?.Where(x => x._db_id == id);
            
            int? count = hits?.Count();
            if (!(count > 0)) { return null; }
            if (count == 1) { return hits.FirstOrDefault()._message; }
            IEnumerable<string> msgs = hits.Select(x => x._message);
            return string.Join("; ", msgs);
        }

        #endregion
    }


}
