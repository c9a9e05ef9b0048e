/*
 * Receives progress reports as stand ids, merges that stand's computed metrics into the matching
 * row of the binding source's list, and refreshes that row in the grid view. When a dispatcher was
 * given, the binding source is also told of the changed item on that dispatcher's thread.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Threading;
using BllCompute;
using BllReports;
using Common;
using DevExpress.XtraGrid.Views.Grid;
using DTOs;

namespace VmFalcon
{
  public class GridRefresh : IProgress<int>
  {
    private readonly ComputeProject _cpproj;
    private Dispatcher _dispatch;
    private GridView _gv;
    private BindingSource _bs { get; set; }

    public GridRefresh(BindingSource src, ComputeProject cpProject, GridView grid) : this(null, src, cpProject, grid){}

    public GridRefresh(Dispatcher d, BindingSource src, ComputeProject cpProject, GridView grid)
    {
      _dispatch = d;
      _bs = src;
      _cpproj = cpProject;
      _gv = grid;
    }
    
    public void Report(int value)
    {
      var list = _bs.DataSource as System.Collections.Generic.List<ReadStandView>;
      // Only a List of ReadStandView is handled; any other data source, or an id with no matching
      // row, makes the report do nothing.
      if (list == null) return;
      var ody = list.Where(x => x.StandId == value).FirstOrDefault();
      if (ody == null) return;
      MergeCalculatedData.MergeComputedStandMetrics(_cpproj, value, ody);

      var index = list.IndexOf(ody);
      // GetRowHandle converts the list position into the view's row handle, which can differ from
      // the position when the view is sorted or grouped.
      var rowhandle = _gv.GetRowHandle(index);

      _gv.RefreshRow(rowhandle);


      if (_dispatch != null)
      {
        // BeginInvoke queues ResetItem, so it runs later on the dispatcher thread and not inside
        // this call.
        _dispatch.BeginInvoke(new Action(() =>
        {
          _bs.ResetItem(index);
        }));
      }
    }
  }
}
