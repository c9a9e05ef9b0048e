/*
 * Ties the CustomGridView name to its factories: CustomGridControl adds this registrator to its
 * view collection, and the grid then builds a CustomGridView for that name and a
 * CustomGridViewInfo for its layout.
 */
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Card.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.WinExplorer;

namespace VmFalcon
{
  public class CustomGridViewInfoRegistrator :  GridInfoRegistrator
  {
    public override string ViewName
    {
      get { return CustomGridView.CustomName; }
    }

    public override BaseView CreateView(DevExpress.XtraGrid.GridControl grid)
    {
      return new CustomGridView(grid);
    }

    public override BaseViewInfo CreateViewInfo(BaseView view)
    {
      // The cast relies on the view being a GridView, which CreateView above always produces.
      return new CustomGridViewInfo((GridView) view);
    }
  }
}
