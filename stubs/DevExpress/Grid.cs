// Stand-in for the DevExpress grid (not served): views bind to a list, give DX-style row handles and raise the grid events; a DataGridView shows them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid
{
    /// <summary>Shows its MainView bound to DataSource, with a footer line for the view's summaries.</summary>
    public class GridControl : BaseControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;

        object _dataSource;
        BaseView _mainView;
        InfoCollection _availableViews;
        internal readonly Label Footer = new Label { Dock = DockStyle.Bottom, Height = 20, Visible = false };

        public event KeyEventHandler ProcessGridKey;

        public GridControl() { Controls.Add(Footer); }

        public object DataSource { get => _dataSource; set { _dataSource = value; _mainView?.OnDataSourceChanged(); } }
        public BaseView MainView
        {
            get => _mainView;
            set
            {
                if (_mainView != null && _mainView.Display != null) Controls.Remove(_mainView.Display);
                _mainView = value;
                if (value == null) return;
                if (value.GridControl != this) value.GridControl = this;
                if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                var display = value.Display;
                Controls.Add(display);
                display.BringToFront();
                value.OnDataSourceChanged();
            }
        }
        public BaseView FocusedView { get => _mainView; set => MainView = value; }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();

        internal InfoCollection AvailableViews
        {
            get
            {
                if (_availableViews == null) { _availableViews = new InfoCollection(); RegisterAvailableViewsCore(_availableViews); }
                return _availableViews;
            }
        }

        protected virtual void RegisterAvailableViewsCore(InfoCollection collection) => collection.Add(new GridInfoRegistrator());

        internal bool RaiseProcessGridKey(KeyEventArgs e) { ProcessGridKey?.Invoke(this, e); return e.Handled; }
        internal void RaiseGotFocus() => OnGotFocus(EventArgs.Empty);

        /// <summary>Prints the main view through a report built from it, after PrintInitialize.</summary>
        public void ShowPrintPreview()
        {
            if (!(_mainView is GridView gv)) return;
            var ps = new PrintingSystemBase();
            gv.RaisePrintInitialize(new PrintInitializeEventArgs(ps));
            var report = XtraReports.ReportGeneration.ReportGenerator.GenerateReport(gv);
            report.Landscape = ps.PageSettings.Landscape;
            report.ShowPreview();
        }

        public void BeginInit() { }
        public void EndInit() => _mainView?.OnDataSourceChanged();
    }

    public class ControlNavigator
    {
        public event NavigatorButtonClickEventHandler ButtonClick;
        internal bool RaiseButtonClick(NavigatorButtonType type)
        {
            var e = new NavigatorButtonClickEventArgs(new NavigatorButton(type));
            ButtonClick?.Invoke(this, e);
            return e.Handled;
        }
    }

    public class GridLevelNode
    {
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
        public string RelationName { get; set; }
    }

    public class GridLevelNodeCollection : List<GridLevelNode>
    {
        public new void AddRange(IEnumerable<GridLevelNode> nodes) => base.AddRange(nodes);
    }

    public class GridLevelTree : GridLevelNode { }

    /// <summary>A summary shown in the footer; Custom items are computed by CustomSummaryCalculate.</summary>
    public class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) { SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat; }
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public object Tag { get; set; }
        public object SummaryValue { get; internal set; }
    }

    /// <summary>A summary shown in each group's footer, under the column given; its value is kept per group.</summary>
    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
            : base(summaryType, fieldName, displayFormat) { ShowInGroupColumnFooter = showInGroupColumnFooter; }
        public GridColumn ShowInGroupColumnFooter { get; set; }
        internal Dictionary<string, object> GroupValues { get; } = new Dictionary<string, object>();
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class GridColumn : Component
    {
        string _caption, _fieldName = "";
        int _visibleIndex = -1;
        internal ColumnView View;

        void Changed() => View?.OnColumnsChanged();

        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public string Caption { get => _caption ?? _fieldName; set { _caption = value; Changed(); } }
        public RepositoryItem ColumnEdit { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public string FieldName { get => _fieldName; set { _fieldName = value ?? ""; Changed(); } }
        public int GroupIndex { get; set; } = -1;
        public string Name { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public object Tag { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public int Width { get; set; } = 75;
        public List<GridSummaryItem> Summary { get; } = new List<GridSummaryItem>();

        public int VisibleIndex { get => _visibleIndex; set { _visibleIndex = value < 0 ? -1 : value; Changed(); } }
        public bool Visible
        {
            get => _visibleIndex >= 0;
            set
            {
                if (value == Visible) return;
                _visibleIndex = value ? (View?.Columns.Count(c => c.Visible) ?? 0) : -1;
                Changed();
            }
        }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        readonly ColumnView _view;
        internal GridColumnCollection(ColumnView view) { _view = view; }
        public GridColumn this[string fieldName] => Find(c => c.FieldName == fieldName);
        public new void Add(GridColumn column) { column.View = _view; base.Add(column); _view.OnColumnsChanged(); }
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) c.View = _view; base.AddRange(columns); _view.OnColumnsChanged(); }
    }
}

namespace DevExpress.XtraGrid.Registrator
{
    public abstract class BaseInfoRegistrator
    {
        public abstract string ViewName { get; }
        public abstract BaseView CreateView(GridControl grid);
        public abstract BaseViewInfo CreateViewInfo(BaseView view);
    }

    public class GridInfoRegistrator : BaseInfoRegistrator
    {
        public override string ViewName => "GridView";
        public override BaseView CreateView(GridControl grid) => new GridView(grid);
        public override BaseViewInfo CreateViewInfo(BaseView view) => new GridViewInfo((GridView)view);
    }

    public class InfoCollection : List<BaseInfoRegistrator> { }
}

namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
    public class BaseViewInfo
    {
        public BaseViewInfo(BaseView view) { View = view; }
        public BaseView View { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class ViewFilter
    {
        readonly ColumnView _view;
        internal ViewFilter(ColumnView view) { _view = view; }
        public string Expression => _view.ActiveFilterString ?? "";
    }

    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }

    public class RowAllowEventArgs : RowEventArgs
    {
        public RowAllowEventArgs(int rowHandle, bool allow) : base(rowHandle) { Allow = allow; }
        public bool Allow { get; set; }
    }
    public delegate void RowAllowEventHandler(object sender, RowAllowEventArgs e);

    public class RowObjectEventArgs : RowEventArgs
    {
        public RowObjectEventArgs(int rowHandle, object row) : base(rowHandle) { Row = row; }
        public object Row { get; }
    }

    public class ValidateRowEventArgs : RowObjectEventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row) : base(rowHandle, row) { }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    public class InvalidRowExceptionEventArgs : ExceptionEventArgs
    {
        public InvalidRowExceptionEventArgs(string errorText, int rowHandle, object row) : base(errorText) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object Row { get; }
    }
    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        internal CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, object value, bool isGetData)
        { Column = column; ListSourceRowIndex = listSourceRowIndex; Row = row; Value = value; IsGetData = isGetData; }
        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Row { get; }
        public object Value { get; set; }
        public bool IsGetData { get; }
        public bool IsSetData => !IsGetData;
    }
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        internal CustomColumnDisplayTextEventArgs(GridColumn column, int listSourceRowIndex, object value, string displayText)
        { Column = column; ListSourceRowIndex = listSourceRowIndex; Value = value; DisplayText = displayText; }
        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class FilterControlEventArgs : EventArgs
    {
        internal FilterControlEventArgs(FilterControl filterControl) { FilterControl = filterControl; }
        public FilterControl FilterControl { get; }
    }
    public delegate void FilterControlEventHandler(object sender, FilterControlEventArgs e);

    public class PrintInitializeEventArgs : EventArgs
    {
        public PrintInitializeEventArgs(PrintingSystemBase printingSystem) { PrintingSystem = printingSystem; }
        public PrintingSystemBase PrintingSystem { get; }
    }
    public delegate void PrintInitializeEventHandler(object sender, PrintInitializeEventArgs e);

    public class CustomDrawEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }

    public class RowObjectCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowObjectCustomDrawEventArgs(int rowHandle, object info) { RowHandle = rowHandle; Info = info; }
        public int RowHandle { get; }
        public object Info { get; }
    }
    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);

    /// <summary>
    /// A view over the rows of its grid's DataSource. Row handles are list indexes; the row added by
    /// AddNewRow has GridControl.NewItemRowHandle until UpdateCurrentRow commits it.
    /// </summary>
    public class BaseView : Component
    {
        GridControl _grid;
        BaseViewInfo _viewInfo;
        protected int UpdateLocks;

        public event EventHandler DoubleClick;
        public event InvalidValueExceptionEventHandler InvalidValueException;
        public event KeyEventHandler KeyDown;
        public event PrintInitializeEventHandler PrintInitialize;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;

        public BaseView() { }
        public BaseView(GridControl grid) { GridControl = grid; }

        public string Name { get; set; }
        protected virtual string ViewName => "BaseView";
        public GridControl GridControl
        {
            get => _grid;
            set
            {
                _grid = value;
                if (value != null && !value.ViewCollection.Contains(this)) value.ViewCollection.Add(this);
                if (value != null && value.MainView == null) value.MainView = this;
            }
        }
        public object DataSource => _grid?.DataSource;

        internal virtual Control Display => null;
        internal virtual void OnDataSourceChanged() { }
        public virtual int RowCount => 0;
        public virtual bool IsEditing => false;
        public virtual void RefreshData() { }
        public virtual void LayoutChanged() => RefreshData();
        public virtual bool Focus() => Display?.Focus() ?? false;

        public void BeginUpdate() => UpdateLocks++;
        public void EndUpdate() { if (UpdateLocks > 0) UpdateLocks--; if (UpdateLocks == 0) LayoutChanged(); }
        public void BeginSort() => BeginUpdate();
        public void EndSort() => EndUpdate();

        /// <summary>The layout info the grid's registrator for this view's name creates.</summary>
        public object GetViewInfo()
        {
            if (_viewInfo == null)
            {
                var reg = _grid?.AvailableViews.LastOrDefault(r => r.ViewName == ViewName);
                _viewInfo = reg != null ? reg.CreateViewInfo(this) : CreateDefaultViewInfo();
            }
            return _viewInfo;
        }
        internal virtual BaseViewInfo CreateDefaultViewInfo() => new BaseViewInfo(this);

        internal void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);
        internal void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
        internal void RaisePrintInitialize(PrintInitializeEventArgs e) => PrintInitialize?.Invoke(this, e);
        internal void RaiseValidatingEditor(BaseContainerValidateEditorEventArgs e) => ValidatingEditor?.Invoke(this, e);
        internal void RaiseInvalidValueException(InvalidValueExceptionEventArgs e) => InvalidValueException?.Invoke(this, e);
    }

    public class ColumnView : BaseView
    {
        IList _list;
        List<int> _visible = new List<int>();
        readonly HashSet<int> _selected = new HashSet<int>();
        int _focused = GridControl.InvalidRowHandle;
        BindingSource _boundSource;
        int _newRowIndex = -1;
        int _modifiedRow = GridControl.InvalidRowHandle;
        GridColumn _focusedColumn;
        string _filterString = "";
        bool _filterEnabled = true;

        public event CellValueChangedEventHandler CellValueChanged;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event FilterControlEventHandler FilterEditorCreated;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event InitNewRowEventHandler InitNewRow;
        public event InvalidRowExceptionEventHandler InvalidRowException;
        public event CancelEventHandler ShowingEditor;
        public event ValidateRowEventHandler ValidateRow;

        public ColumnView() { Columns = new GridColumnCollection(this); ActiveFilter = new ViewFilter(this); }
        public ColumnView(GridControl grid) : this() { GridControl = grid; }

        public GridColumnCollection Columns { get; }
        public List<GridColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
        public ViewFilter ActiveFilter { get; }
        public string ActiveFilterString { get => _filterString; set { _filterString = value ?? ""; _filterEnabled = true; RefreshData(); } }
        public bool ActiveFilterEnabled { get => _filterEnabled; set { _filterEnabled = value; RefreshData(); } }
        public BaseEdit ActiveEditor => IsEditing ? EditorOf() : null;
        internal virtual BaseEdit EditorOf() => null;

        // ---- rows and handles ----
        internal IList List => _list;
        internal int ToHandle(int listIndex) => listIndex == _newRowIndex && listIndex >= 0 ? GridControl.NewItemRowHandle : listIndex;
        internal int ToListIndex(int handle)
        {
            if (handle == GridControl.NewItemRowHandle) return _newRowIndex;
            return _list != null && handle >= 0 && handle < _list.Count ? handle : -1;
        }
        internal IReadOnlyList<int> VisibleListRows => _visible;

        internal override void OnDataSourceChanged()
        {
            if (_list is IBindingList old) old.ListChanged -= ListChanged;
            _list = FieldAccess.ListOf(DataSource);
            if (_list is IBindingList bl) bl.ListChanged += ListChanged;
            if (DataSource is BindingSource bs && _boundSource != bs)
            {
                _boundSource = bs;
                bs.PositionChanged += (s, e) => { if (bs.Position >= 0 && bs.Position < (_list?.Count ?? 0)) SetFocusedRow(ToHandle(bs.Position), false); };
            }
            _newRowIndex = -1;
            _selected.Clear();
            if (!PopulateColumnsIfNone()) OnColumnsChanged();
        }

        /// <summary>A view with no columns of its own shows one per field of the rows, as DevExpress does.</summary>
        bool PopulateColumnsIfNone()
        {
            if (Columns.Count > 0 || DataSource == null) return false;
            var fields = ListBindingHelper.GetListItemProperties(DataSource).Cast<PropertyDescriptor>().ToList();
            if (fields.Count == 0) return false;
            Columns.AddRange(fields.Select((p, i) => new GridColumn { FieldName = p.Name, VisibleIndex = i }).ToArray());
            return true;
        }

        void ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged) { RefreshRow(ToHandle(e.NewIndex)); return; }
            // Reloaded rows lose their selection, and the focused row is then the selection.
            bool reset = e.ListChangedType == ListChangedType.Reset;
            if (reset) _selected.Clear();
            if (!PopulateColumnsIfNone()) RefreshData();
            if (reset) SelectRow(_focused);
        }

        public override void RefreshData()
        {
            if (UpdateLocks > 0) return;
            var conditions = FilterCriteria.Parse(_filterEnabled ? _filterString : "");
            _visible = new List<int>();
            int count = _list?.Count ?? 0;
            for (int i = 0; i < count; i++)
                if (i == _newRowIndex || conditions.Count == 0 || FilterCriteria.Fits(_list[i], conditions)) _visible.Add(i);
            if (_newRowIndex >= count) _newRowIndex = -1;
            int focusIndex = ToListIndex(_focused);
            if (focusIndex < 0 || !_visible.Contains(focusIndex))
                SetFocusedRow(_visible.Count > 0 ? ToHandle(_visible[VisibleIndexNear(focusIndex >= 0 ? focusIndex : Math.Max(_focused, 0))]) : GridControl.InvalidRowHandle, false);
            ShowRows();
            UpdateSummaryCore(false);
        }

        int VisibleIndexNear(int listIndex) { int i = _visible.FindIndex(x => x >= listIndex); return i < 0 ? _visible.Count - 1 : i; }

        internal virtual void ShowRows() { }
        internal virtual void ShowColumns() { }
        internal virtual void ShowFocus() { }
        internal virtual void ShowRow(int visibleIndex) { }
        internal virtual void ShowCellError(string text) { }
        internal void OnColumnsChanged() { if (UpdateLocks == 0) { ShowColumns(); RefreshData(); } }
        public override void LayoutChanged() { ShowColumns(); RefreshData(); }

        public override int RowCount => _visible.Count;
        public int DataRowCount => _visible.Count;
        public int GetRowHandle(int listSourceIndex) => _list != null && listSourceIndex >= 0 && listSourceIndex < _list.Count ? ToHandle(listSourceIndex) : GridControl.InvalidRowHandle;
        public int GetDataSourceRowIndex(int rowHandle) { int i = ToListIndex(rowHandle); return i >= 0 ? i : GridControl.InvalidRowHandle; }
        public bool IsDataRow(int rowHandle) => rowHandle >= 0 && ToListIndex(rowHandle) >= 0;
        public int GetVisibleIndex(int rowHandle) { int i = ToListIndex(rowHandle); return i < 0 ? -1 : _visible.IndexOf(i); }
        public int GetVisibleRowHandle(int visibleIndex) => visibleIndex >= 0 && visibleIndex < _visible.Count ? ToHandle(_visible[visibleIndex]) : GridControl.InvalidRowHandle;
        public object GetRow(int rowHandle) { int i = ToListIndex(rowHandle); return i >= 0 ? _list[i] : null; }
        public object GetFocusedRow() => GetRow(_focused);
        public bool IsFirstRow => _visible.Count > 0 && GetVisibleIndex(_focused) == 0;
        public bool IsLastRow => _visible.Count > 0 && GetVisibleIndex(_focused) == _visible.Count - 1;

        // ---- focus ----
        // With multi-select, a row focused from code becomes the selection.
        public int FocusedRowHandle { get => _focused; set { if (value != _focused && SetFocusedRow(value, true) && MultiSelect) { _selected.Clear(); SelectRow(value); } } }

        /// <summary>Moves the focus; leaving an edited row validates it first, and a refused row keeps the focus.</summary>
        internal bool SetFocusedRow(int handle, bool validate)
        {
            if (handle == _focused) return true;
            if (validate && !ValidateFocusedRowIfModified()) { ShowFocus(); return false; }
            if (_focused == GridControl.NewItemRowHandle && _newRowIndex >= 0) { (_list as BindingSource)?.EndEdit(); _newRowIndex = -1; }
            int prev = _focused;
            _focused = handle;
            // The focused row and the BindingSource's current item move together; while a new,
            // shorter list is announced the BindingSource still holds the old position, and follows
            // on its own once it has taken the list.
            int index = ToListIndex(handle);
            if (DataSource is BindingSource bs && index >= 0 && index < bs.Count && bs.Position != index && bs.Position < bs.Count) bs.Position = index;
            ShowFocus();
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, handle));
            return true;
        }

        internal bool ValidateFocusedRowIfModified() => _modifiedRow != _focused || ValidateFocusedRow();

        bool ValidateFocusedRow()
        {
            var e = new ValidateRowEventArgs(_focused, GetRow(_focused));
            ValidateRow?.Invoke(this, e);
            if (!e.Valid)
            {
                var ie = new InvalidRowExceptionEventArgs(e.ErrorText ?? "Invalid row", _focused, e.Row);
                InvalidRowException?.Invoke(this, ie);
                if (ie.ExceptionMode == ExceptionMode.DisplayError)
                    MessageBox.Show(ie.ErrorText, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (ie.ExceptionMode != ExceptionMode.Ignore) return false;
            }
            _modifiedRow = GridControl.InvalidRowHandle;
            return true;
        }

        // An open editor posts its value to its own cell first; a value refused there keeps the focus.
        public GridColumn FocusedColumn { get => _focusedColumn ?? VisibleColumns.FirstOrDefault(); set { if (!PostEditor()) return; _focusedColumn = value; ShowFocus(); } }
        internal virtual bool PostEditor() => true;

        // ---- selection ----
        internal bool MultiSelect => (this as GridView)?.OptionsSelection.MultiSelect ?? false;
        public int[] GetSelectedRows()
        {
            if (!MultiSelect) return _focused == GridControl.InvalidRowHandle ? new int[0] : new[] { _focused };
            return _visible.Where(_selected.Contains).Select(ToHandle).ToArray();
        }
        public int SelectedRowsCount => GetSelectedRows().Length;
        public void SelectRow(int rowHandle) { int i = ToListIndex(rowHandle); if (i >= 0) { _selected.Add(i); ShowSelection(); } }
        public void UnselectRow(int rowHandle) { _selected.Remove(ToListIndex(rowHandle)); ShowSelection(); }
        public void ClearSelection() { _selected.Clear(); ShowSelection(); }
        public void SelectAll() { foreach (var i in _visible) _selected.Add(i); ShowSelection(); }
        internal bool IsSelected(int listIndex) => _selected.Contains(listIndex);
        internal void SetSelected(IEnumerable<int> listIndexes) { _selected.Clear(); foreach (var i in listIndexes) _selected.Add(i); }
        internal virtual void ShowSelection() { }

        // ---- cell values ----
        public object GetRowCellValue(int rowHandle, GridColumn column) => CellValue(ToListIndex(rowHandle), column, column?.FieldName);
        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(_focused, column);
        public object GetFocusedRowCellValue(string fieldName) => CellValue(ToListIndex(_focused), Columns[fieldName], fieldName);
        public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName) => CellValue(listSourceRowIndex, Columns[fieldName], fieldName);

        object CellValue(int listIndex, GridColumn column, string fieldName)
        {
            if (_list == null || listIndex < 0 || listIndex >= _list.Count) return null;
            var row = _list[listIndex];
            if (column != null && column.UnboundType != UnboundColumnType.Bound)
            {
                var e = new CustomColumnDataEventArgs(column, listIndex, row, null, true);
                CustomUnboundColumnData?.Invoke(this, e);
                return e.Value;
            }
            return FieldAccess.Get(row, fieldName);
        }

        /// <summary>The cell's value formatted by the column, then passed through CustomColumnDisplayText.</summary>
        internal string DisplayText(int listIndex, GridColumn column)
        {
            var value = CellValue(listIndex, column, column.FieldName);
            var e = new CustomColumnDisplayTextEventArgs(column, listIndex, value, column.DisplayFormat.Format(value));
            CustomColumnDisplayText?.Invoke(this, e);
            return e.DisplayText;
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName)
        {
            int i = ToListIndex(rowHandle);
            var column = Columns[fieldName] ?? new GridColumn { FieldName = fieldName };
            return i < 0 ? "" : DisplayText(i, column);
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            int i = ToListIndex(rowHandle);
            if (i < 0 || column == null) return;
            if (column.UnboundType != UnboundColumnType.Bound)
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, i, _list[i], value, false));
            else
                FieldAccess.Set(_list[i], column.FieldName, value);
            _modifiedRow = rowHandle;
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            RefreshRow(rowHandle);
        }

        public void SetFocusedRowCellValue(string fieldName, object value)
        {
            var column = Columns[fieldName];
            if (column != null) { SetRowCellValue(_focused, column, value); return; }
            int i = ToListIndex(_focused);
            if (i < 0) return;
            FieldAccess.Set(_list[i], fieldName, value);
            _modifiedRow = _focused;
            RefreshRow(_focused);
        }

        /// <summary>
        /// Runs an edited cell value through ValidatingEditor; a refusal raises InvalidValueException
        /// and shows at the cell's error icon, the text as its tooltip.
        /// </summary>
        internal bool ValidateEditorValue(GridColumn column, ref object value, out bool keepEditor)
        {
            keepEditor = false;
            var e = new BaseContainerValidateEditorEventArgs(value);
            RaiseValidatingEditor(e);
            string error = e.ErrorText;
            if (e.Valid && column.UnboundType == UnboundColumnType.Bound)
            {
                var p = FieldAccess.Find(GetRow(_focused), column.FieldName.Split('.').Last());
                try { if (p != null && column.FieldName.IndexOf('.') < 0) FieldAccess.ConvertTo(e.Value, p.PropertyType); }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException) { e.Valid = false; error = ex.Message; }
            }
            if (e.Valid) { value = e.Value; return true; }
            var ie = new InvalidValueExceptionEventArgs(error ?? "Invalid value", e.Value);
            RaiseInvalidValueException(ie);
            if (ie.ExceptionMode == ExceptionMode.DisplayError)
                ShowCellError(ie.ErrorText);
            keepEditor = ie.ExceptionMode != ExceptionMode.Ignore;
            return false;
        }

        internal bool RaiseShowingEditor()
        {
            var e = new CancelEventArgs();
            ShowingEditor?.Invoke(this, e);
            return !e.Cancel;
        }

        // ---- rows: add, delete, refresh ----
        public void AddNewRow()
        {
            if (_list == null) return;
            object row;
            if (_list is IBindingList bl && bl.AllowNew) row = bl.AddNew();
            else
            {
                var type = _list.GetType().GetInterfaces().Concat(new[] { _list.GetType() })
                    .Where(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IList<>)).Select(t => t.GetGenericArguments()[0]).FirstOrDefault();
                if (type == null) return;
                row = Activator.CreateInstance(type);
                _list.Add(row);
            }
            _newRowIndex = _list.IndexOf(row);
            RefreshData();
            SetFocusedRow(GridControl.NewItemRowHandle, true);
            InitNewRow?.Invoke(this, new InitNewRowEventArgs(GridControl.NewItemRowHandle));
            _modifiedRow = GridControl.NewItemRowHandle;
        }

        /// <summary>Validates and commits the focused row; a new row then gets its list index as handle.</summary>
        public bool UpdateCurrentRow()
        {
            if (!ValidateFocusedRowIfModified()) return false;
            (_list as BindingSource)?.EndEdit();
            if (_focused == GridControl.NewItemRowHandle)
            {
                int index = _newRowIndex;
                _newRowIndex = -1;
                _focused = index;
                RefreshData();
                ShowFocus();
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(GridControl.NewItemRowHandle, index));
            }
            return true;
        }

        public void DeleteRow(int rowHandle)
        {
            int i = ToListIndex(rowHandle);
            if (i < 0) return;
            if (i == _newRowIndex) _newRowIndex = -1;
            else if (_newRowIndex > i) _newRowIndex--;
            _selected.Clear();
            if (rowHandle == _modifiedRow) _modifiedRow = GridControl.InvalidRowHandle;
            _list.RemoveAt(i);
            RefreshData();
        }

        public virtual void RefreshRow(int rowHandle) { int v = GetVisibleIndex(rowHandle); if (v >= 0) ShowRow(v); }
        public void RefreshRowCell(int rowHandle, GridColumn column) => RefreshRow(rowHandle);

        // ---- filter editor ----
        public void ShowFilterEditor(GridColumn defaultColumn)
        {
            var fc = new FilterControl { Dock = DockStyle.Fill };
            foreach (var c in Columns) fc.FilterColumns.Add(new FilterColumn(c.FieldName, c.Caption));
            FilterEditorCreated?.Invoke(this, new FilterControlEventArgs(fc));
            fc.Load(ActiveFilterString);
            using (var form = new Form { Text = "Filter Editor", Size = new Size(520, 320), StartPosition = FormStartPosition.CenterParent })
            {
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                form.Controls.Add(fc);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                if (form.ShowDialog(GridControl) == DialogResult.OK) ActiveFilterString = fc.FilterString;
            }
        }

        // ---- summaries ----
        internal virtual void UpdateSummaryCore(bool raise) { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMenuType { User, Column, Group, Row, Summary, AutoFilter }
    public enum RowVisibleState { Hidden, Visible, Partially }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public DefaultBoolean AllowMergedGrouping { get; set; }
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    public class GridOptionsNavigation
    {
        public bool AutoMoveRowFocus { get; set; }
        public bool EnterMoveNextColumn { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
    }

    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; } = true;
        public DefaultBoolean ColumnHeaderAutoHeight { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
    }

    public class GridViewAppearances
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
    }

    public class InitNewRowEventArgs : RowEventArgs { public InitNewRowEventArgs(int rowHandle) : base(rowHandle) { } }
    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        internal RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue, AppearanceObject appearance)
        { RowHandle = rowHandle; Column = column; CellValue = cellValue; Appearance = appearance; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public AppearanceObject Appearance { get; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class RowHeightEventArgs : EventArgs
    {
        internal RowHeightEventArgs(int rowHandle, int rowHeight) { RowHandle = rowHandle; RowHeight = rowHeight; }
        public int RowHandle { get; }
        public int RowHeight { get; set; }
    }
    public delegate void RowHeightEventHandler(object sender, RowHeightEventArgs e);

    public class CustomRowCellEditEventArgs : EventArgs
    {
        internal CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem item) { RowHandle = rowHandle; Column = column; RepositoryItem = item; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        internal PopupMenuShowingEventArgs(GridMenuType menuType, DXPopupMenu menu, GridHitInfo hitInfo) { MenuType = menuType; Menu = menu; HitInfo = hitInfo; }
        public GridMenuType MenuType { get; }
        public DXPopupMenu Menu { get; }
        public GridHitInfo HitInfo { get; }
        public bool Allow { get; set; } = true;
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    /// <summary>The grid view, shown in a virtual-mode DataGridView: one DataGridView row per visible row.</summary>
    public class GridView : ColumnView, ISupportInitialize
    {
        DataGridView _dgv;
        TextBox _editBox;
        ErrorProvider _cellError;
        bool _syncing;

        public event RowHeightEventHandler CalcRowHeight;
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event CustomSummaryEventHandler CustomSummaryCalculate;
        public event RowAllowEventHandler GroupRowCollapsing;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event RowCellStyleEventHandler RowCellStyle;
        public event EventHandler TopRowChanged;

        public GridView() { }
        public GridView(GridControl grid) : base(grid) { }

        protected override string ViewName => "GridView";
        internal override BaseViewInfo CreateDefaultViewInfo() => new GridViewInfo(this);

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public int ColumnPanelRowHeight { get; set; } = -1;
        public Rectangle CustomizationFormBounds { get; set; }
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        /// <summary>
        /// Of these option objects, this view reads only OptionsView.ColumnAutoWidth and
        /// OptionsSelection.MultiSelect; the other settings are stored and change nothing, unlike
        /// DevExpress, where they govern sorting, filtering, grouping, column moving and key
        /// navigation.
        /// </summary>
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public List<GridGroupSummaryItem> GroupSummary { get; } = new List<GridGroupSummaryItem>();

        public void BeginInit() => BeginUpdate();
        public void EndInit() => EndUpdate();

        // No group rows are built: rows keep list order and every handle is a data row.
        public bool IsGroupRow(int rowHandle) => false;
        /// <summary>
        /// Does nothing in this stub, since no group rows are ever built, unlike DevExpress, where
        /// it expands every group row.
        /// </summary>
        public void ExpandAllGroups() { }
        public void ClearGrouping() { BeginUpdate(); foreach (var c in Columns) c.GroupIndex = -1; EndUpdate(); }

        public int TopRowIndex
        {
            get => _dgv != null && _dgv.FirstDisplayedScrollingRowIndex >= 0 ? _dgv.FirstDisplayedScrollingRowIndex : 0;
            set { if (_dgv != null && value >= 0 && value < _dgv.RowCount) _dgv.FirstDisplayedScrollingRowIndex = value; }
        }

        public RowVisibleState IsRowVisible(int rowHandle)
        {
            int v = GetVisibleIndex(rowHandle);
            if (v < 0 || _dgv == null || !_dgv.IsHandleCreated) return RowVisibleState.Hidden;
            int first = _dgv.FirstDisplayedScrollingRowIndex;
            if (first < 0 || v < first) return RowVisibleState.Hidden;
            if (v < first + _dgv.DisplayedRowCount(false)) return RowVisibleState.Visible;
            return v < first + _dgv.DisplayedRowCount(true) ? RowVisibleState.Partially : RowVisibleState.Hidden;
        }

        public override bool IsEditing => _dgv != null && _dgv.IsCurrentCellInEditMode;
        /// <summary>
        /// Each call builds a new TextEdit holding a copy of the editing text, so ActiveEditor here
        /// is never the live editor and setting its value leaves the open cell unchanged, unlike
        /// DevExpress, where ActiveEditor is the in-place editor itself.
        /// </summary>
        internal override BaseEdit EditorOf() => new TextEdit { Text = _dgv?.EditingControl?.Text ?? "" };
        public void ShowEditor() { if (_dgv?.CurrentCell != null) _dgv.BeginEdit(true); }
        public void HideEditor() { if (IsEditing) { _dgv.CancelEdit(); _dgv.EndEdit(); } }
        public void CloseEditor() { if (IsEditing) _dgv.EndEdit(); }
        internal override bool PostEditor() => !IsEditing || _dgv.EndEdit();

        // ---- summaries ----
        bool _summaryAsked;
        public void UpdateTotalSummary() => UpdateSummaryCore(true);
        /// <summary>
        /// Empty in this stub, unlike DevExpress, which recalculates group summaries here; the
        /// group footer values change only when UpdateSummaryCore runs.
        /// </summary>
        public void UpdateGroupSummary() { }
        public void UpdateSummary() { UpdateGroupSummary(); UpdateTotalSummary(); }

        /// <summary>
        /// Computes every footer summary over the visible rows; Custom items go through Start, Calculate per row and Finalize.
        /// With a grouped column, a footer line per group (its GroupSummary items over the group's rows) goes above the total footer.
        /// </summary>
        internal override void UpdateSummaryCore(bool raise)
        {
            // Between BeginUpdate and EndUpdate the rows wait for their refresh, and so does a summary asked for.
            if (UpdateLocks > 0) { _summaryAsked |= raise; return; }
            raise |= _summaryAsked;
            _summaryAsked = false;
            var rows = VisibleListRows.Select(i => List[i]).ToList();
            var lines = new List<string>();
            var grouped = Columns.FirstOrDefault(c => c.GroupIndex == 0);
            // Only the column with GroupIndex 0 is used, and only to add one footer line per
            // distinct value; the rows are not split into group rows and deeper grouping levels
            // are ignored, unlike DevExpress.
            if (grouped != null && GroupSummary.Count > 0)
                foreach (var g in rows.GroupBy(r => Convert.ToString(FieldAccess.Get(r, grouped.FieldName))))
                    lines.Add(grouped.Caption + ": " + g.Key + "    " + string.Join("    ", GroupSummary.Select(item =>
                    {
                        item.GroupValues.TryGetValue(g.Key, out var kept);
                        var value = item.GroupValues[g.Key] = Summarize(item, item.ShowInGroupColumnFooter, g.ToList(), false, raise, kept);
                        return FooterText(item.ShowInGroupColumnFooter, item, value);
                    })));
            var parts = new List<string>();
            foreach (var column in VisibleColumns)
                foreach (var item in column.Summary)
                {
                    item.SummaryValue = Summarize(item, column, rows, true, raise, item.SummaryValue);
                    parts.Add(FooterText(column, item, item.SummaryValue));
                }
            if (parts.Count > 0) lines.Add(string.Join("    ", parts));
            if (GridControl == null || GridControl.MainView != this) return;
            GridControl.Footer.Text = string.Join(Environment.NewLine, lines);
            GridControl.Footer.Height = 20 * Math.Max(lines.Count, 1);
            GridControl.Footer.Visible = lines.Count > 0;
        }

        /// <summary>One summary over the rows given; a Custom item not raised keeps the value it had.</summary>
        object Summarize(GridSummaryItem item, GridColumn column, List<object> rows, bool total, bool raise, object kept)
        {
            var field = string.IsNullOrEmpty(item.FieldName) ? column?.FieldName : item.FieldName;
            switch (item.SummaryType)
            {
                case SummaryItemType.Count: return rows.Count;
                case SummaryItemType.Sum: return rows.Sum(r => Convert.ToDecimal(FieldAccess.Get(r, field) ?? 0m));
                case SummaryItemType.Custom:
                    if (!raise) return kept;
                    var e = new CustomSummaryEventArgs { Item = item, IsTotalSummary = total, GroupLevel = total ? -1 : 0, SummaryProcess = CustomSummaryProcess.Start };
                    CustomSummaryCalculate?.Invoke(this, e);
                    e.SummaryProcess = CustomSummaryProcess.Calculate;
                    foreach (var r in rows) { e.Row = r; e.FieldValue = FieldAccess.Get(r, field); CustomSummaryCalculate?.Invoke(this, e); }
                    e.SummaryProcess = CustomSummaryProcess.Finalize;
                    CustomSummaryCalculate?.Invoke(this, e);
                    return e.TotalValue;
            }
            // Min, Max, Average and every other type besides Count, Sum and Custom fall through to
            // here, so their value never changes from the one kept, unlike DevExpress, which
            // computes them over the rows.
            return kept;
        }

        static string FooterText(GridColumn column, GridSummaryItem item, object value) => (column?.Caption ?? item.FieldName) + ": " +
            (value == null ? "" : string.IsNullOrEmpty(item.DisplayFormat) ? value.ToString() : string.Format(item.DisplayFormat, value));

        // ---- the DataGridView that shows the view ----
        internal override Control Display
        {
            get
            {
                if (_dgv != null) return _dgv;
                // The table takes OptionsSelection.MultiSelect only once, when the view is first
                // displayed, so a later change of that option does not reach the DataGridView,
                // unlike DevExpress, which applies it at once.
                _dgv = new ViewTable
                {
                    KeyFirst = DgvKeyDown,
                    Dock = DockStyle.Fill, VirtualMode = true, AutoGenerateColumns = false, AllowUserToAddRows = false,
                    AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersWidth = 24,
                    EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2, MultiSelect = OptionsSelection.MultiSelect,
                };
                _dgv.CellValueNeeded += (s, e) => { if (e.RowIndex < VisibleListRows.Count) e.Value = DisplayText(VisibleListRows[e.RowIndex], ColumnAt(e.ColumnIndex)); };
                _dgv.CellFormatting += DgvCellFormatting;
                _dgv.CellBeginEdit += DgvCellBeginEdit;
                _dgv.CellValidating += DgvCellValidating;
                _dgv.CellValuePushed += DgvCellValuePushed;
                _dgv.RowValidating += (s, e) => { if (!_syncing && e.RowIndex < VisibleListRows.Count && !ValidateFocusedRowIfModified()) e.Cancel = true; };
                _dgv.CurrentCellChanged += DgvCurrentCellChanged;
                _dgv.SelectionChanged += (s, e) => { if (!_syncing) SetSelected(_dgv.SelectedRows.Cast<DataGridViewRow>().Where(r => r.Index < VisibleListRows.Count).Select(r => VisibleListRows[r.Index])); };
                _dgv.DoubleClick += (s, e) => RaiseDoubleClick(e);
                _dgv.MouseUp += DgvMouseUp;
                _dgv.Scroll += (s, e) => { if (e.ScrollOrientation == ScrollOrientation.VerticalScroll) TopRowChanged?.Invoke(this, EventArgs.Empty); };
                _dgv.GotFocus += (s, e) => GridControl?.RaiseGotFocus();
                _dgv.EditingControlShowing += (s, e) => _editBox = e.Control as TextBox;
                _dgv.CellErrorTextChanged += (s, e) => (_cellError ?? (_cellError = new ErrorProvider())).SetError(_dgv.EditingControl, _dgv[e.ColumnIndex, e.RowIndex].ErrorText);
                ShowColumns();
                ShowRows();
                return _dgv;
            }
        }

        GridColumn ColumnAt(int index) => (GridColumn)_dgv.Columns[index].Tag;

        internal override void ShowColumns()
        {
            if (_dgv == null) return;
            _syncing = true;
            // The current cell goes first: Mono's grid otherwise leaves it on a cleared column. An
            // edit the validation refused is cancelled before, or the cell cannot be left.
            if (_dgv.IsCurrentCellInEditMode) _dgv.CancelEdit();
            _dgv.CurrentCell = null;
            _dgv.Columns.Clear();
            // Every column is made NotSortable, and AllowSort is never read, so a header click
            // never sorts the rows, unlike DevExpress, where a header click sorts while sorting is
            // allowed.
            foreach (var c in VisibleColumns)
                _dgv.Columns.Add(new DataGridViewTextBoxColumn
                {
                    HeaderText = c.Caption, Name = c.Name ?? c.FieldName, Tag = c, Width = Math.Max(c.Width, 20), CellTemplate = new ViewCell(),
                    ReadOnly = !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly, SortMode = DataGridViewColumnSortMode.NotSortable,
                    AutoSizeMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnMode.Fill : DataGridViewAutoSizeColumnMode.NotSet,
                });
            _syncing = false;
        }

        internal override void ShowRows()
        {
            if (_dgv == null) return;
            _syncing = true;
            try
            {
                if (_dgv.IsCurrentCellInEditMode) _dgv.CancelEdit();
                // A grid without columns shows no rows (the WinForms grid refuses rows without columns).
                int rows = _dgv.ColumnCount == 0 ? 0 : VisibleListRows.Count;
                if (_dgv.RowCount != rows)
                {
                    _dgv.CurrentCell = null;
                    _dgv.RowCount = rows;
                }
                if (CalcRowHeight != null)
                {
                    int min = (GetViewInfo() as GridViewInfo)?.MinRowHeight ?? 2;
                    for (int i = 0; i < _dgv.RowCount; i++)
                    {
                        var e = new RowHeightEventArgs(ToHandle(VisibleListRows[i]), _dgv.RowTemplate.Height);
                        CalcRowHeight(this, e);
                        _dgv.Rows[i].Height = Math.Max(Math.Max(e.RowHeight, min), 2);
                    }
                }
                _dgv.Invalidate();
            }
            finally { _syncing = false; }
            ShowFocus();
            ShowSelection();
        }

        internal override void ShowRow(int visibleIndex) { if (_dgv != null && visibleIndex < _dgv.RowCount) _dgv.InvalidateRow(visibleIndex); }

        // The cell keeps the text; its icon, with the text as tooltip, sits at the cell's right
        // end beside the open editor, which gives it room.
        internal override void ShowCellError(string text)
        {
            var cell = _dgv.CurrentCell;
            cell.ErrorText = text;
            _dgv.EditingControl.Width = _dgv.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false).Right - _dgv.EditingControl.Left - 18;
        }

        internal override void ShowFocus()
        {
            if (_dgv == null || _syncing || _dgv.ColumnCount == 0) return;
            int v = GetVisibleIndex(FocusedRowHandle);
            if (v < 0 || v >= _dgv.RowCount) return;
            int col = FocusedColumn != null ? _dgv.Columns.Cast<DataGridViewColumn>().ToList().FindIndex(c => c.Tag == FocusedColumn) : 0;
            // Where a click has put the current cell already, setting it again would clear the click's selection.
            if (_dgv.CurrentCell != null && _dgv.CurrentCell.RowIndex == v && _dgv.CurrentCell.ColumnIndex == Math.Max(col, 0)) return;
            _syncing = true;
            try { _dgv.CurrentCell = _dgv[Math.Max(col, 0), v]; } catch (Exception ex) when (ex is InvalidOperationException || ex is ArgumentOutOfRangeException) { }
            finally { _syncing = false; }
        }

        internal override void ShowSelection()
        {
            if (_dgv == null || !MultiSelect) return;
            _syncing = true;
            for (int i = 0; i < _dgv.RowCount && i < VisibleListRows.Count; i++) _dgv.Rows[i].Selected = IsSelected(VisibleListRows[i]);
            _syncing = false;
        }

        void DgvCurrentCellChanged(object sender, EventArgs e)
        {
            if (_syncing || _dgv.CurrentCell == null) return;
            var cell = _dgv.CurrentCell;
            // The column follows the cell without moving it back to the row still focused.
            _syncing = true;
            FocusedColumn = ColumnAt(cell.ColumnIndex);
            _syncing = false;
            if (cell.RowIndex < VisibleListRows.Count) SetFocusedRow(ToHandle(VisibleListRows[cell.RowIndex]), true);
        }

        void DgvCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= VisibleListRows.Count || e.ColumnIndex < 0) return;
            var column = ColumnAt(e.ColumnIndex);
            var appearance = new AppearanceObject { ForeColor = column.AppearanceCell.ForeColor, BackColor = column.AppearanceCell.BackColor };
            int handle = ToHandle(VisibleListRows[e.RowIndex]);
            RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(handle, column, GetRowCellValue(handle, column), appearance));
            if (!appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = appearance.ForeColor;
            if (!appearance.BackColor.IsEmpty) e.CellStyle.BackColor = appearance.BackColor;
        }

        bool _showingEditor;

        // One key shows the editor once: Mono begins the edit again for the same key's character
        // while the ShowingEditor handlers run (a message box pumps it), and that try joins the first.
        void DgvCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            var column = ColumnAt(e.ColumnIndex);
            if (_showingEditor || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly || !RaiseShowingEditorOnce()) { e.Cancel = true; return; }
            CustomRowCellEdit?.Invoke(this, new CustomRowCellEditEventArgs(FocusedRowHandle, column, column.ColumnEdit));
        }

        bool RaiseShowingEditorOnce()
        {
            _showingEditor = true;
            try { return RaiseShowingEditor(); } finally { _showingEditor = false; }
        }

        // The checked value goes to the cell it was checked for, though a check may move the current cell.
        object _pushValue;
        bool _push;
        Point _pushCell;

        void DgvCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            _push = false;
            if (!_dgv.IsCurrentCellInEditMode || e.RowIndex >= VisibleListRows.Count) return;
            var column = ColumnAt(e.ColumnIndex);
            object value = e.FormattedValue;
            if (Equals(Convert.ToString(value), DisplayText(VisibleListRows[e.RowIndex], column))) return;
            if (ValidateEditorValue(column, ref value, out bool keep)) { _pushValue = value; _pushCell = new Point(e.ColumnIndex, e.RowIndex); _push = true; return; }
            if (keep) e.Cancel = true; else _dgv.CancelEdit();
        }

        void DgvCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (!_push || _pushCell.Y >= VisibleListRows.Count) return;
            _push = false;
            SetRowCellValue(ToHandle(VisibleListRows[_pushCell.Y]), ColumnAt(_pushCell.X), _pushValue);
        }

        void DgvKeyDown(object sender, KeyEventArgs e)
        {
            if (GridControl != null && GridControl.RaiseProcessGridKey(e)) return;
            RaiseKeyDown(e);
            if (e.Handled) return;
            if (e.KeyCode == Keys.Delete && e.Control && GridControl != null && !GridControl.EmbeddedNavigator.RaiseButtonClick(NavigatorButtonType.Remove))
            { DeleteRow(FocusedRowHandle); e.Handled = true; }
        }

        /// <summary>
        /// The table a view shows: a key goes to the view first (the Enter, Tab or Escape of a cell's
        /// editor too), and the table moves by itself only on a key the view leaves unhandled.
        /// </summary>
        sealed class ViewTable : DataGridView
        {
            internal KeyEventHandler KeyFirst;
            protected override void OnKeyDown(KeyEventArgs e) { KeyFirst(this, e); if (!e.Handled) base.OnKeyDown(e); }
            protected override bool ProcessDialogKey(Keys keyData)
            {
                if (!IsCurrentCellInEditMode) return base.ProcessDialogKey(keyData);
                var e = new KeyEventArgs(keyData);
                KeyFirst(this, e);
                return e.Handled || base.ProcessDialogKey(keyData);
            }
        }

        /// <summary>A cell whose error icon goes with its editor, by a good value or by Escape.</summary>
        sealed class ViewCell : DataGridViewTextBoxCell
        {
            public override void DetachEditingControl() { ErrorText = ""; base.DetachEditingControl(); }
        }

        void DgvMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            var hit = _dgv.HitTest(e.X, e.Y);
            bool inRow = hit.RowIndex >= 0 && hit.RowIndex < VisibleListRows.Count;
            var info = new GridHitInfo(inRow, inRow ? ToHandle(VisibleListRows[hit.RowIndex]) : GridControl.InvalidRowHandle);
            if (inRow) SetFocusedRow(info.RowHandle, true);
            var type = inRow ? GridMenuType.Row : hit.Type == DataGridViewHitTestType.ColumnHeader ? GridMenuType.Column : GridMenuType.User;
            var args = new PopupMenuShowingEventArgs(type, new DXPopupMenu(), info);
            PopupMenuShowing?.Invoke(this, args);
            if (!args.Allow || args.Menu.Items.Count == 0) return;
            var strip = new ContextMenuStrip();
            foreach (var item in args.Menu.Items)
            {
                var it = item;
                strip.Items.Add(it.Caption, null, (s, a) => it.OnClick());
            }
            strip.Show(_dgv, e.Location);
        }

        protected override void Dispose(bool disposing) { if (disposing) _dgv?.Dispose(); base.Dispose(disposing); }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridViewInfo : BaseViewInfo
    {
        public GridViewInfo(GridView view) : base(view) { }
        public virtual int MinRowHeight => 16;
    }

    public class GridHitInfo
    {
        internal GridHitInfo(bool inRow, int rowHandle) { InRow = inRow; RowHandle = rowHandle; }
        public bool InRow { get; }
        public int RowHandle { get; }
    }

    public class GridGroupRowInfo
    {
        internal GridGroupRowInfo(GridColumn column, string groupValueText) { Column = column; GroupValueText = groupValueText; GroupText = groupValueText; }
        public GridColumn Column { get; }
        public string GroupValueText { get; }
        public string GroupText { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridColumn : GridColumn { }
    public class BandedGridColumnCollection : List<BandedGridColumn> { }

    public class GridBand
    {
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public string Caption { get; set; }
        public BandedGridColumnCollection Columns { get; } = new BandedGridColumnCollection();
        public string Name { get; set; }
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
    }

    public class GridBandCollection : List<GridBand>
    {
        public new void AddRange(IEnumerable<GridBand> bands) => base.AddRange(bands);
    }

    public class BandedGridView : GridView
    {
        public BandedGridView() { }
        public BandedGridView(GridControl grid) : base(grid) { }
        protected override string ViewName => "BandedGridView";
        /// <summary>
        /// Bands are only stored: the band columns are not added to the view, and no band headers
        /// are drawn, unlike DevExpress, which shows each band's caption over its columns.
        /// </summary>
        public GridBandCollection Bands { get; } = new GridBandCollection();
    }

    public class AdvBandedGridView : BandedGridView
    {
        public AdvBandedGridView() { }
        public AdvBandedGridView(GridControl grid) : base(grid) { }
        protected override string ViewName => "AdvBandedGridView";
    }
}

// Card, layout and explorer views show their rows in the same table as a grid view.
namespace DevExpress.XtraGrid.Views.Card
{
    public class CardView : GridView
    {
        public CardView() { }
        public CardView(GridControl grid) : base(grid) { }
        protected override string ViewName => "CardView";
    }
}

namespace DevExpress.XtraGrid.Views.Card.ViewInfo
{
    public class CardViewInfo : BaseViewInfo
    {
        public CardViewInfo(Views.Card.CardView view) : base(view) { }
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    public class LayoutView : GridView
    {
        public LayoutView() { }
        public LayoutView(GridControl grid) : base(grid) { }
        protected override string ViewName => "LayoutView";
    }
}

namespace DevExpress.XtraGrid.Views.WinExplorer
{
    public class WinExplorerView : GridView
    {
        public WinExplorerView() { }
        public WinExplorerView(GridControl grid) : base(grid) { }
        protected override string ViewName => "WinExplorerView";
    }
}
