/*
 * Specializes the right-click handler for the tree-editing grid. Its ComboTreeForEdits rows are
 * grouped by plot and tree, and each tree spans one or more segment rows. Init registers Add Tree,
 * Add Segment, Delete Tree and Delete Segment, and every hook branches on that caption. Deletes
 * work out their row positions in prepDelete and keep them, along with the tree, segment and
 * compute tree, in fields that doDelete and the marker hooks read later. Saving goes through the
 * segment and tree managers, and after a delete the VmRefreshTreeEdit refresher resyncs the view.
 */
using BllCompute;
using Db_Two2;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DTOs;
using ObneBex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VmFalcon {

  public class RmTreeEdit : RightMouseHandler {
    MetaPlot _plotmanager;
    MetaTree _treemanager;
    MetaSegment _segmentmanager;
    VmRefreshTreeEdit _refresher;


    public RmTreeEdit(DbAccess.IDbHandler dbh, MetaStand standmanager, BindingSource binding,
        GridView gv, VmRefreshTreeEdit refresher
      , MetaPlot plotmanager, MetaTree treemanager, MetaSegment segmentmanager) : base(dbh, standmanager, binding, gv) {
      _plotmanager = plotmanager;
      _treemanager = treemanager;
      _segmentmanager = segmentmanager;
      _refresher = refresher;
    }


    public void Init() {
      AddMenuItem("Add Tree", RightMouseMenuAction.Add);
      AddMenuItem("Add Segment", RightMouseMenuAction.Add);

      AddMenuItem("Delete Tree", RightMouseMenuAction.Delete);
      AddMenuItem("Delete Segment", RightMouseMenuAction.Delete);
    }


    /// <summary>
    /// Segments are saved before trees, and the stand is flagged for recomputation as in the base
    /// save.
    /// </summary>
    protected override void doSave() {
      _standmanager.MarkEdited(_db);
      _segmentmanager.Save(_db);
      _treemanager.Save(_db);
      _standmanager.NeedsRecompute = true;
    }
    protected override void reframeView() {
      _refresher.ReframeView();
    }

    protected override bool? prepDelete(string caption) {
      var ds = _binding.DataSource as List<ComboTreeForEdits>;
      if(ds == null) return null;
      var comborow = _binding.Current as ComboTreeForEdits;
      if(comborow == null) return null;
      if(comborow.seg?.VirtualSegment ?? false) return null;    //  you can't remove a virtual segment
      if(comborow.GrownTree) return null;                      //  you can't just delete a grown tree either.  (You could delete just the segment giving the point at which growth begins.)
      // While an unsaved new segment is pending, a delete only discards that segment and goes no
      // further.
      if(_segmentmanager.AddedNewSegment) {
        _segmentmanager.RemoveGhostSegment(_db);      //sets it back to DbSegment
        return null;
      }
      var dels = caption == "Delete Tree" ? genDelTreeMarkers(ds) : genDelSegMarkers(ds);
      if(dels == null) return null;
      _delstart = dels.Value.Item1;
      _delcount = dels.Value.Item2;
      _delnext = dels.Value.Item3;
      _deltree = _treemanager._data;
      _delseg = _segmentmanager?._data;
      // Tree, segment and compute tree are captured now because removeTree and removeSegment may
      // clear the managers before using them.
      _delComputeTree = _treemanager._compute as ComputeTree;


      return true;
    }

    protected override (int, int)? getDeleteMarkers(string caption) {
      // Segment markers carry no start, so for segment deletes the base removes no grid rows;
      // removeSegment has the refresher resync the view instead.
      if(_delstart == null) return null;
      return (_delstart.Value, _delcount);
    }

    protected override int? getDeleteNext(string caption) {
      return _delnext;
    }


    /// <summary>
    /// Finds the current tree's first row and row count, and the first row of its plot, to choose
    /// the next focus. The result is none for a one-row list, the row after the tree when it starts
    /// the list or starts a plot that has other rows, and otherwise the row above. For example,
    /// with plot rows 5 to 9 and the tree at 5 and 6 the next is 7; with the tree at 7 and 8 it is
    /// 6.
    /// </summary>
    private (int?, int, int?)? genDelTreeMarkers( List<ComboTreeForEdits> ds) {
      var id = _treemanager._data.Id;
      var treerow = ds.FirstOrDefault(x => x.tree.TreeId == id); 
      var plotrow = ds.FirstOrDefault(x => x.tree?.PlotId == treerow?.tree?.PlotId);
      if(plotrow == null || treerow == null) return null;
      var cnt = ds.Count(x => x.tree.TreeId == id);
      var cntpt = ds.Count(x => x.tree.PlotId == plotrow.tree.PlotId);
      var delStart = ds.IndexOf(treerow);
      var ptrowindex = ds.IndexOf(plotrow);
      var delnext = ds.Count != 1 ? (int?)(delStart == 0 ? delStart + cnt : delStart == ptrowindex && cnt < cntpt ? delStart + cnt : delStart - 1) : null;

      return new ValueTuple<int?, int, int?>(delStart, cnt, delnext);

    }
    /// <summary>
    /// Counts the segment's rows and its tree's rows. Next focus is none when the segment fills the
    /// whole tree, the row after it when it is the tree's first row, and otherwise the row above.
    /// For example, with tree rows 10 to 13, a segment at 10 gives 11 and a segment at 12 gives 11.
    /// The start is left null.
    /// </summary>
    private (int?, int, int?)? genDelSegMarkers(List<ComboTreeForEdits> ds) {


      var id = _segmentmanager._data?.Id;
      if(id == null) return null;
      var segrow = ds.FirstOrDefault(x => x.seg?.Id == id);
      var treerow = ds.FirstOrDefault(x => x.tree?.TreeId == segrow?.tree?.TreeId);
      if(segrow == null || treerow == null) return null;
      var cnt = ds.Count(x => x.seg?.Id == id);
      var don = ds.Count(x => x.tree?.TreeId == segrow.tree.TreeId);
      var delStart = ds.IndexOf(segrow);
      var sgrowindex = ds.IndexOf(treerow);
      var delnext = don == cnt ? null : (int?)(delStart == sgrowindex ? sgrowindex + cnt : delStart - 1);

      return new ValueTuple<int?, int, int?>(null, cnt, delnext);

    }

    Db_Two2.DataTreeSegment _delseg;
    int? _delstart;
    int _delcount;
    int? _delnext;
    Db_Two2.DataTreeMain _deltree;
    BllCompute.ComputeTree _delComputeTree;

    protected override void doDelete(string caption) {
      _treemanager.AnyChanges = true;
      switch(caption) {
        case "Delete Tree":
          removeTree();
          break;
        case "Delete Segment":
          removeSegment();
          break;
        default:
          break;
      }
    }

    private void removeSegment() {
      // With no row to move to, the segment manager is cleared so it holds no deleted segment.
      if(_delnext == null) _segmentmanager.Clear();
      _crudder.DeleteSegment(_db, _delseg, false);
      _treemanager.RemoveSegment(_delseg);
      // This save runs before _treemanager.Refresh, and Delete saves once more after doDelete
      // returns.
      doSave();
      _treemanager.Refresh(_db);

      _refresher.ResyncViewOnSegmentDeletes(_dbh, _delComputeTree, _treemanager, true);
    }

    private void removeTree() {
      // With nothing left to focus, both managers are cleared.
      if(_delnext == null) {
        _treemanager.Clear();
        _segmentmanager.Clear();
      }

      // The owning plot is read before DeleteTree so the tree can still be removed from that
      // plot's collection.
      var dataplot = _deltree.DataPlotMain;
      _treemanager.DeleteTree(_db, _deltree);
      dataplot.DataTreeMains.Remove(_deltree);

      _refresher.ResyncViewOnTreeDeletes(_dbh, _standmanager, _delComputeTree);
    }

    protected override bool prepAdd(string caption) {
      // With no current row, as in an empty grid, the add starts without a previous tree.
      if(_binding.Current == null) {
        _old_Tree = null;
        _old_TreeDetails = null;
        return true;
      }
      // Only one unsaved new segment is allowed at a time.
      if(_segmentmanager.AddedNewSegment) {
        MessageBox.Show("Already editing a new segment.");
        return false;
      }

      // Captured before AddNewRow, while Current is still the right-clicked row; Add Segment also
      // keeps that row's tree details for the new row.
      _old_Tree = _treemanager._data;
      if(caption == "Add Segment") {
        var combo = _binding.Current as ComboTreeForEdits;
        _old_TreeDetails = combo.tree;
      }
      return true;
    }

    Db_Two2.DataTreeMain _old_Tree;
    ReadTreeDetails _old_TreeDetails;

    protected override string doAdd(string caption) {
      switch(caption) {
        case "Add Tree":
          return doAddTree();

        case "Add Segment":
          return doAddSegment();
        default:
          return null;
      }
    }

    private string doAddTree() {
      _treemanager.AnyChanges = true;
      _treemanager.AddingNewTree = true;


      // The new tree goes in the plot of the previously current tree, or the plot manager's plot
      // when there was none.
      var dataplotmain = _old_Tree?.DataPlotMain ?? _plotmanager._data;
      var newtree = _treemanager.MakeNewDbTree(dataplotmain, _old_Tree);
      doSave();
      _treemanager._wipNewTree = newtree;
      var newdetails = MetaTree.MakeNewTreeDetails(newtree, dataplotmain);
      // Current is now the row AddNewRow created, so setUnderlying fills that row.
      setUnderlying(newdetails);
      // The focus column defaults to tree.Species when the manager names none.
      return _treemanager.getFocusColumn() ?? "tree.Species";
    }

    private string doAddSegment() {
      _segmentmanager.AnyChanges = true;
      _segmentmanager.AddingNewSegment = true;
      var newseg = MetaSegment.MakeNewDbSegment(_old_Tree, _treemanager._segments, _edtr);
      _segmentmanager.SaveSegment(newseg, _dbh);
      _segmentmanager._wipNewSegment = newseg;

      // A segment without a number gets details built as segment 0.
      byte segnum = newseg.SegmentNumber ?? 0;
      var newsegdetails = MetaSegment.MakeNewSegmentDetails(newseg.Id, segnum);
      // Reuses the clicked row's tree details, so the new segment row groups under the same plot
      // and tree.
      setUnderlying(_old_TreeDetails, newsegdetails);

      return "seg.SortCode";
    }


    /// <summary>
    /// Fills the grouping fields that doSort orders by. A grown tree's group gets a -G suffix, so
    /// tree 12 becomes 12-G. A tree add passes no segment details, leaving seg null.
    /// </summary>
    void setUnderlying(DTOs.ReadTreeDetails td, DTOs.ReadSegDetails sd = null) {
      var combo = _binding.Current as ComboTreeForEdits;
      combo.PlotNumberGroup = td.PlotNumber;
      combo.TreeNum = td.TreeNumber;
      combo.TreeNumberGroup = td.TreeNumber + (_treemanager.IsGrown ? "-G" : "");
      combo.GrownTree = _treemanager.IsGrown;
      combo.GrownSegment = _treemanager.IsGrown;
      combo.tree = td;
      combo.seg = sd;
    }
   

    

    /// <summary>
    /// Add Tree and Delete Segment refresh from the current tree's first row in the list; Add
    /// Segment and Delete Tree refresh nothing.
    /// </summary>
    protected override int? getRefreshStartIndex(string caption) {
      switch(caption) {
        case "Add Segment":
          return null;
        case "Delete Tree":
          return null;
        default:
          var ds = _binding.DataSource as List<ComboTreeForEdits>;
          if(ds == null) return null;
          var id = _treemanager._Id;
          return id == null ? null : _treemanager.GetTreeStartInDataSource(ds, id.Value);
      }
    }

    /// <summary>
    /// Add Tree redraws one row. Delete Segment redraws as many rows as the current tree has in the
    /// list, or none when that count is unknown.
    /// </summary>
    protected override int getRefreshCount(string caption) {
      switch(caption) {
        case "Add Tree":
          return 1;
        case "Delete Segment":
          var ds = _binding.DataSource as List<ComboTreeForEdits>;
          // A missing tree id is looked up as 0.
          var id = _treemanager._Id ?? 0;
          return _treemanager.getTreeCountInDataSource(ds, id) ?? 0;
        default:
          return 0;
      }
    }

    /// <summary>
    /// Rebinds to a list ordered by plot group, tree group, segment number and virtual segment
    /// number, so the new row lands among its tree's rows; focus is not moved here.
    /// </summary>
    protected override void doSort(string caption) {
      var ds = _binding.DataSource as List<ComboTreeForEdits>;

      if(ds != null) {
        _binding.DataSource = ds.OrderBy(x => x.PlotNumberGroup)
          .ThenBy(y => y.TreeNumberGroup)
          .ThenBy(z => z.seg?.SegmentNumber)
          .ThenBy(q => q.VirtualSegmentNumber).ToList();
      }
    }
  }
}
