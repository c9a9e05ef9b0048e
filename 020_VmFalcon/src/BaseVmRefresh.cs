using System;
using System.Windows.Forms;


using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using Db_Two2;

namespace VmFalcon
{
public class BaseVmRefresh
  {
  public virtual void ReframeView(GridView view, Boolean bSelectRow)
    {
    // this method is required to refresh the stand grid after it has been 
    // reloaded. Memory/Dataset wise, everything has been refreshed by
    // this point. But the control needs to be refocused to show the 
    // stand which is currently in focus rather than default 1st on list
    var viewinfo = view.GetViewInfo() as GridViewInfo;
    // Without grid view info no layout is available to scroll against.
    if ( !( viewinfo is GridViewInfo ) ) return;

    var rsNdx = view.FocusedRowHandle;
    if ( bSelectRow )
      view.SelectRow(rsNdx);

    var vs = view.IsRowVisible(rsNdx);
    if ( vs == RowVisibleState.Visible ) return;
    // Scrolls so the row above the focused one is at the top; for the first row this gives -1, so
    // the top is set to 0.
    var lastndx = view.GetVisibleIndex(rsNdx - 1);

    view.TopRowIndex = lastndx >= 0 ? lastndx : 0;
    } // ReframeView()

  protected virtual Object informUpdatedValues(MetaTree mtree, MetaSegment mseg, String fieldname, String field, String rawdata)
    {
    switch ( field )
      {
      case "PlotNumber":
        // Returns the stored plot number when it differs from the raw entry, the raw entry if none
        // is stored, and null when they match.
        return ( mtree._data?.DataPlotMain?.PlotNumber != rawdata ) ? ( mtree._data?.DataPlotMain?.PlotNumber ?? rawdata ) : null;

      case "PlotFactor":
        return ( mtree._data.PlotFactorInput == rawdata ) ? null : mtree._data.PlotFactorInput;

      case "Species":
        return mtree._data.ClassesTreeSpecy.SpcsAbrv;  // Convert to defaults

      case "Length":
        var len = mseg._data?.Length;
        // Only lengths of 100 or more are returned; smaller or missing lengths give null.
        return ( len >= 100 ) ? mseg._data.Length : null;


      default:
        return null;
      } // switch
    } // informUpdatedValues()

  protected Boolean moveLocationOnGrid(GridView gv, Int32 ds_ndx)
    {
    var ndx = gv.GetRowHandle(ds_ndx);
    // Int32.MinValue marks a data source index with no row in the grid.
    if ( ndx == Int32.MinValue ) return false;

    // Returns true only when the focus actually moved.
    if ( gv.FocusedRowHandle == ndx ) return false;

    gv.FocusedRowHandle = ndx;
    return true;
    } // moveLocationOnGrid()
  } // BaseVmRefresh
}
