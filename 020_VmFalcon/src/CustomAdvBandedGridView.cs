/*
 * Defines an advanced banded grid view whose only change from AdvBandedGridView is the view name
 * it reports; both constructors pass straight to the base class.
 */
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
  public class CustomAdvBandedGridView : AdvBandedGridView
  {
    internal const string CustomName = "CustomAdvBandedGridView";

    public CustomAdvBandedGridView()
    {
    }

    public CustomAdvBandedGridView(DevExpress.XtraGrid.GridControl grid) : base(grid)
    {
    }

    /// <summary>
    /// Returns the CustomName constant in place of the base view name.
    /// </summary>
    protected override string ViewName
    {
      get { return CustomName; }
    }
  }
}
