/*
 * Grid control that first registers the standard DevExpress views and then adds
 * CustomGridViewInfoRegistrator, so this control can also create views named CustomGridView.
 */
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Card.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.WinExplorer;

namespace VmFalcon
{
  public class CustomGridControl : DevExpress.XtraGrid.GridControl
  {
    protected override void RegisterAvailableViewsCore(InfoCollection collection)
    {
      // Base registration runs first so the built-in views stay available next to the custom one.
      base.RegisterAvailableViewsCore(collection);
      collection.Add((BaseInfoRegistrator) new CustomGridViewInfoRegistrator());
    }
  }
}
