/*
 * Declares the contracts that shared code uses to reach the main window, grid pages, report
 * creation, multi-key collections and species log class lookups without depending on their
 * classes. The view contracts are built on DevExpress GridView grids and WinForms types.
 */
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Common {
  public interface IGridPage {
    void FocusRow(int? TreeId, int? SegmentId);
    void Load();
    void RefreshErrors();
  }

  public interface IMainView {
    /// <summary>
    /// Each grid parameter defaults to null, so callers may omit it.
    /// </summary>
    bool noneSelected(GridView gv = null);
    int[] getSelectedRows(GridView gv = null);
    void setSelected(int rownumber, GridView gv = null, BindingSource binding = null);
    void clearSelections(GridView gv = null);
    void refreshRow();
    GridView MainGrid { get; }
  }

  public interface IMainform {
    Form mainform { get; }
    void SwitchScreen(WhichScreen screen);
    bool Validate();
    Task<bool> ValidateSaveRecalc();
    Task<bool> growStand(int StandId, DateTime growTo);
    AppGlobals _AppGlobals { get; }
    void UpdateSetting(string setting, object value);
  }

  /// <summary>
  /// Keys arrive as a params array, so one call may pass any number of keys. The class constraint
  /// on T lets Add and Get return null.
  /// </summary>
  public interface IManySort<K, T> where T : class {
    T Add(T item, params K[] keys);
    T Get(params K[] keys);
    ICollection<T> Values();
  }

  public interface IReporter {
    bool TriggerReport(object report);
    bool TriggerReport(object[] reports);
    object CreateReport(ReportTypes rt);
    object CreateReportAddendum(ReportTypes rt);
  }

  public interface ISpeciesLogBase {
    int? GetDiaClassIndex(int dia);
    int? GetLenClassIndex(int len);
    int nDiaClasses { get; }
    int nLenClasses { get; }
    CountRatioOption CountOption { get; set; }
  }

  public interface ITableName {
    string TableName();
  }

  public interface Ided {
    int Id { get; set; }
  }

  public interface Idned {
    int Id { get; }
    string Name { get; }
  }
}
