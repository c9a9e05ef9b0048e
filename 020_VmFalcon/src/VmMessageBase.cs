/*
 * Keeps a tree list of error, warning and info messages for trees and segments. A checked list of
 * error categories filters which rows show, and a split panel can hide the list. Init wires the
 * controls and builds the filter from a CSV of category numbers, which FilterStateCsv gives back.
 * Callers wrap AddMessage calls between start and stop. Each node records its category for
 * filtering, is indexed by tree and segment for SetFocus, and is checked against earlier error ids
 * so repeats are dropped. Double-clicking a row asks the page set by SyncFocus to focus that tree
 * and segment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using static System.Enum;
using static Common.ErrorCategory;
using static Common.Helper;

namespace VmFalcon
{
  public class VmMessageBase : IFocus
  {
    TreeList _tl;
    CheckedListBoxControl _clb;
    SplitContainerControl _container;
    int _splitPercent;
    CheckedListBoxItem[] _filteritems;
    List<string> _checks;
    TreeListColumn _tlcTreeId;
    TreeListColumn _tlcSegmentId;
    Common.IGridPage _mfocus;
    /// <summary>
    /// Holds the first node added for each tree id and segment id, with a null segment stored as 0;
    /// SetFocus looks nodes up here.
    /// </summary>
    TwoSort<int, TreeListNode> _nodes = new TwoSort<int, TreeListNode>();
    /// <summary>
    /// Holds nodes keyed by tree, segment and positive error id, and is used only to spot repeated
    /// messages.
    /// </summary>
    ThreeSort<int, TreeListNode> _dups = new ThreeSort<int, TreeListNode>();
    /// <summary>
    /// Holds the category number for each node, indexed by the node's Tag.
    /// </summary>
    List<int> _nodeCategories = new List<int>();
    bool _splitVisible = true;
    bool _splitLaidOut;
    int _shownPosition;
    bool _amFocusing;
    /// <summary>
    /// Returns the checked category numbers in the same CSV form that Init accepts, so the filter
    /// state can be stored and restored.
    /// </summary>
    public string FilterStateCsv => BuildCsv(_checks.ToArray());

    protected void Init(TreeList Errorlist, CheckedListBoxControl clbCategories, SplitContainerControl sccContainer, int SplitPercent
      , string filterStateCsv = null
      )
    {
      _tl = Errorlist;
      _clb = clbCategories;
      _container = sccContainer;
      _splitPercent = SplitPercent;

      _tl.MouseDoubleClick += tl_MouseDoubleClick;
      _tlcTreeId = _tl.Columns["TreeId"];
      _tlcSegmentId = _tl.Columns["SegmentId"];

      // Populate visibility filtering
      _clb.ItemCheck += clb_ItemCheck;
      _tl.CustomRowFilter += tl_CustomRowFilter;
      initFilterSystem(filterStateCsv);
    }
    public void SyncFocus(Common.IGridPage view)
    {
      _mfocus = view;
    }
    public bool IsVisible => _splitVisible;

    #region  ..::: ..:: :.. :.:: SPLIT MANAGEMENT :.. ::.: :. ..:: :.. :::..
    void container_SizeChanged(object sender, EventArgs e)
    {
      // Only the first size change lays out the split; a split percent of 0 or less starts with
      // the panel hidden.
      if (_splitLaidOut) return;
      if (_splitPercent > 0) restoreSplitterPos(); else hidePanel();
      _splitVisible = _splitPercent > 0;
      _splitLaidOut = true;
    }

    void restoreSplitterPos()
    {
      // For example, a parent height of 600 and a split of 30 gives a position of 180. A percent
      // of 0 or less keeps the current position, or returns to the position held before hiding.
      var position = _splitPercent > 0
        ? _container.Parent.Height * _splitPercent / 100
        : _splitVisible ? _container.SplitterPosition : _shownPosition;
      _container.SplitterPosition = position;
    }

    void hidePanel()
    {
      // The position is remembered only while the panel is showing, so hiding twice keeps the
      // original position for showPanel. The splitter is then pushed to the parent's full height.
      if (_splitVisible) _shownPosition = _container.SplitterPosition;
      _container.SplitterPosition = _container.Parent.Height;
      _splitVisible = false;
    }

    void showPanel()
    {
      restoreSplitterPos(); 
      _splitVisible = true;
    }

    public void ToggleErrorPanel(bool? forceShow = null)
    {
      // A null argument toggles the current state; true shows the panel and false hides it.
      if (forceShow is null ? !_splitVisible : forceShow.Value)
      { 
        showPanel();
        return;
      }
      hidePanel();
    }
    #endregion



    #region ..::: ..:: :.. :.:: NODE FILTERING :.. ::.: :. ..:: :.. :::..


    void initFilterSystem(string csvStatus)
    {
      _container.SizeChanged += container_SizeChanged;

      // Enum names are taken in order and the first is skipped, so item i-1 shows name i and
      // carries i as its Tag. With a csv of "2,5" only the items tagged 2 and 5 start checked;
      // with no csv all eight defaults are checked.
      var items = GetNames(typeof(Common.ErrorCategory));
      // Offset by -1;   1-8 (ErrorCategory) --> 0-7 (ClbIndex) 
      var initialcheck = "1,2,3,4,5,6,7,8";
      var selecteds = ParseCsv(csvStatus ?? initialcheck);
      _filteritems = new CheckedListBoxItem[items.Length - 1];
      for (int i = 1; i < items.Length; i++)
      {
        var checkstate = selecteds.Contains(i.ToString());
        var clbitem = new CheckedListBoxItem(items[i], checkstate);
        clbitem.Tag = i;
        _filteritems[i - 1] = clbitem;
      }
      _clb.Items.AddRange(_filteritems);
      // _checks starts as the parsed csv values, so FilterStateCsv returns what was passed in
      // until a box changes.
      _checks = selecteds.ToList();
    }

    void clb_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
    {
      var clb = (CheckedListBoxItem)((CheckedListBoxControl)sender).GetItem(e.Index);
      // The item's Tag number is added to or removed from _checks, and then the tree is refiltered
      // with the new check states.
      var idstr = clb.Tag?.ToString();
      if (clb.CheckState == CheckState.Checked)
        _checks.Add(idstr);
      else
        _checks.Remove(idstr);

      _tl.FilterNodes();
    }

    void tl_CustomRowFilter(object sender, CustomRowFilterEventArgs e)
    {
      // _nodeCategories is an integer list/index of category by tree node. 
      // e.Node.Tag is the index into _nodeCategories for the row in the tree, fyi.
      // The CheckedListBoxItems correspond to category enumerations. 
      // So, e.Visible = clb.CheckState
      var tag = e.Node.Tag?.cvt_zi();
      // Nodes without a tag keep their default visibility. A category of 0 gives index -1, so the
      // node is hidden; category 3, for example, reads _filteritems[2].
      if (tag is object)
      {
        int indexofclb = _nodeCategories[tag.Value];            //  1-8       eg: The actual "Errors" entity enumeration. Can be 0.
        indexofclb--;                                           //  0-7       eg: The index offset of the clb index, which is 1 less. See initFilterSystem()
        var valid = indexofclb >= 0 ? _filteritems[indexofclb].CheckState == CheckState.Checked : false;
        e.Visible = valid;
      }

      e.Handled = true;
    }
    #endregion

    #region  ..::: ..:: :.. :.:: XTRATREE FOCUS SYSTEM :.. ::.: :. ..:: :.. :::..

    public void SetFocus(int TreeId, int? SegmentId)
    {
      // The flag stops a nested SetFocus while a node is being focused here. A null segment is
      // looked up as 0 to match how addMessage stores keys, and when no node is found the focus is
      // unchanged.
      if (_amFocusing) return;
      _amFocusing = true;
      var node = _nodes.Get(TreeId, SegmentId ?? 0);
      if (node != null)
        _tl.SetFocusedNode(node);
      _amFocusing = false;
    }

    void tl_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      var tree = sender as TreeList; if (tree is null) return;
      var info = tree.CalcHitInfo(e.Location);
      var node = info?.Node; if (node is null) return;
      var x = node.GetValue(_tlcTreeId);
      // Rows whose TreeId cell does not parse are ignored, while the segment may be null.
      // SyncFocus must have set the target page before this runs.
      int? treeid = x?.parse_i(); if (treeid is null) return;
      var s = node.GetValue(_tlcSegmentId);
      int? segid = s?.parse_i();
      _mfocus.FocusRow(treeid, segid);
    }
    #endregion
    
    public void Clear()
    {
      // Does nothing while the panel is hidden, matching AddMessage, which also adds nothing then.
      if (!IsVisible) return;

      _tl.ClearNodes();
      // The indexes are reset along with the nodes, so node Tags start again at 0.
      _nodes = new TwoSort<int, TreeListNode>();
      _dups = new ThreeSort<int, TreeListNode>();
      _nodeCategories.Clear();
    }

    /// <summary>
    /// Callers pair start and stop around a batch of AddMessage calls, so the tree loads the batch
    /// in one unbound load.
    /// </summary>
    protected void start() => _tl.BeginUnboundLoad();
    protected void stop() => _tl.EndUnboundLoad();

    public void AddMessage(List<Common.Error> errs, int? id, string pn, short? tn, int tid, int? sid)
    {
      if (!IsVisible) return;
      foreach (var err in errs)
      {
        // Check / Process only the same segment ids with possible exception !!!
        if (sid != null)
          if (sid != err._db_id)
            continue;
        // Info takes precedence over warning, so an error marked as both is labelled Message.
        string ew = err._info ? "Message" : err._warning ? "Warning" : "Error";
        addMessage(err._message, id, pn, tn, ew, (Common.ErrorCategory)err._code, err._error_id, tid, sid);
      }
    }

    void addMessage(string msg, int? id, string pn, short? tn, string ew, Common.ErrorCategory category, int error_id, int tid, int? sid)
    {
      if (msg == null) return;
      // Null messages are skipped, as is any error id already shown for this tree and segment.
      if (isDup(error_id, tid, sid)) return;

	  string cat = GetName(typeof(Common.ErrorCategory), category);
      TreeListNode n = _tl.AppendNode(new object[] { id, pn, tn, ew, cat, msg, tid, sid }, null);
      n.Tag = _nodeCategories.Count;   // The index into this table is the row index, so index if the handle we need for filtered clb indexing.
      _nodeCategories.Add((int)category);

      // Index item for tree movement
      if (!_nodes.Contains(tid, sid ?? 0))
        _nodes.Add(n, tid, sid ?? 0);

      // Only positive error ids are recorded, so an id of 0 never counts as a repeat, and isDup
      // returns false for negative ids.
      if (error_id > 0)
        _dups.Add(n, tid, sid ?? 0, error_id);
    }

    // Without a segment id, duplicates are matched by tree id and error id only.
    bool isDup(int error_id, int tid, int? sid)
    {
      if (error_id < 0) return false;
      if (sid != null)
        return _dups.Contains(tid, (int)sid, error_id);

      foreach (var trip in _dups.Keys)
      {
        if (trip.Item1 != tid) continue;
        if (trip.Item3 != error_id) continue;
        return true;
      }
      return false;
    }
  }
}
