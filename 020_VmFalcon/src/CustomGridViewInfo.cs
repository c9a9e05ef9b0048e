/*
 * View info for CustomGridView that returns zero as the minimum row height, so the base class
 * floor no longer limits how short a row may be.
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
  public class CustomGridViewInfo : GridViewInfo
  {
    public CustomGridViewInfo(GridView view) : base(view)
    {
    }

    public override int MinRowHeight
    {
      get { return 0; }
    }
  }
}
