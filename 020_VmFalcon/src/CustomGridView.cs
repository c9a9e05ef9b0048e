/*
 * Plain grid view whose only change is the name it reports; the registrator uses the same constant
 * to create this view and its CustomGridViewInfo.
 */
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Card.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.WinExplorer;

namespace VmFalcon
{
  public class CustomGridView : GridView
  {
    /// <summary>
    /// Shared with CustomGridViewInfoRegistrator.ViewName, so the view and its registrator agree on
    /// one name.
    /// </summary>
    internal const string CustomName = "CustomGridView";

    public CustomGridView()
    {
    }

    public CustomGridView(DevExpress.XtraGrid.GridControl grid) : base(grid)
    {
    }

    protected override string ViewName
    {
      get { return CustomName; }
    }
  }
}
