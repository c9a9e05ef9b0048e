// Stand-in for DevExpress editors (not served): plain WinForms controls that keep their values and raise the editor events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        /// <summary>
        /// Validates the focused control, as Windows does (Mono's Validate does nothing): a grid's
        /// open editor posts its value, and a value the grid refuses fails the validation.
        /// </summary>
        public new bool Validate()
        {
            Control c = ActiveControl;
            while (c is ContainerControl cc && cc.ActiveControl != null) c = cc.ActiveControl;
            for (; c != null && c != this; c = c.Parent)
                if (c is XtraGrid.GridControl grid && grid.MainView is XtraGrid.Views.Grid.GridView view && view.IsEditing)
                {
                    bool refused = false;
                    InvalidValueExceptionEventHandler no = (s, e) => refused = true;
                    view.InvalidValueException += no;
                    view.CloseEditor();
                    view.InvalidValueException -= no;
                    return !refused && !view.IsEditing;
                }
            // Any focus outside an editing grid returns true here without raising Validating,
            // unlike the WinForms Form.Validate, which validates the active control.
            return true;
        }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) =>
            MessageBox.Show(owner, text, caption, buttons, icon);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) =>
            MessageBox.Show(text, caption, buttons, icon);
    }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public class BaseControl : Control
    {
        /// <summary>
        /// Both values are only stored here: a StyleController sets no appearance on the control,
        /// unlike DevExpress, where it styles the editor.
        /// </summary>
        public object MenuManager { get; set; }
        public object StyleController { get; set; }
    }

    /// <summary>A label that sizes to its text unless its AutoSizeMode is None or Vertical.</summary>
    public class LabelControl : Label
    {
        LabelAutoSizeMode _autoSizeMode;
        public LabelControl() { AutoSize = true; }
        /// <summary>
        /// Nothing in this stub reads Appearance, so fonts and colors set on it have no effect.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new BorderStyles BorderStyle { get; set; }
        public LabelAutoSizeMode AutoSizeMode
        {
            get => _autoSizeMode;
            // Vertical turns AutoSize off, so the height stays fixed; in DevExpress, Vertical
            // keeps the width and grows the height to fit the wrapped text.
            set { _autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; }
        }
    }

    public class SimpleButton : Button
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class SeparatorControl : BaseControl, ISupportInitialize
    {
        public Color LineColor { get; set; } = Color.Gray;
        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnPaint(PaintEventArgs e)
        {
            using (var pen = new Pen(LineColor)) e.Graphics.DrawLine(pen, 0, Height / 2, Width, Height / 2);
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A panel that draws its Text as a caption above its content.</summary>
    public class GroupControl : PanelControl
    {
        public GroupControl() { Padding = new Padding(2, 20, 2, 2); }
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        /// <summary>
        /// AppearanceCaption is never read: the caption is drawn with the control's own Font and
        /// ForeColor.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Point(4, 3), ForeColor);
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
    }

    public class SplitContainerControl : SplitContainer
    {
        /// <summary>True (the default) puts the panels side by side; false puts Panel1 above Panel2.</summary>
        public bool Horizontal { get => Orientation == Orientation.Vertical; set => Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        public int SplitterPosition
        {
            get => SplitterDistance;
            set
            {
                int max = (Orientation == Orientation.Vertical ? Width : Height) - Panel2MinSize - SplitterWidth;
                SplitterDistance = Math.Max(Panel1MinSize, Math.Min(value, max));
            }
        }
    }

    public class BaseEdit : BaseControl
    {
        public event ChangingEventHandler EditValueChanging;
        public event InvalidValueExceptionEventHandler InvalidValue;
        /// <summary>
        /// The base EditValue is always the text here, so a caller gets a string back, while
        /// DevExpress editors keep the value's own type.
        /// </summary>
        public virtual object EditValue { get => Text; set => Text = value?.ToString() ?? ""; }
        public bool EnterMoveNextControl { get; set; }
        ErrorProvider _error;
        /// <summary>Shown as an error icon beside the box, the text as the icon's tooltip.</summary>
        public string ErrorText { get => _error?.GetError(this) ?? ""; set => (_error ?? (_error = new ErrorProvider())).SetError(this, value ?? ""); }

        protected bool RaiseEditValueChanging(object oldValue, object newValue)
        {
            var e = new ChangingEventArgs(oldValue, newValue);
            EditValueChanging?.Invoke(this, e);
            return !e.Cancel;
        }

        /// <summary>
        /// Validating handlers get args that carry an error text; a refusal raises InvalidValue and
        /// shows at the box's error icon, with the text a handler set there if the args give none;
        /// a value that passes clears the icon.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            var be = new BaseEditValidatingEventArgs();
            base.OnValidating(be);
            if (!be.Cancel) { if (_error != null) ErrorText = ""; return; }
            var ie = new InvalidValueExceptionEventArgs(!string.IsNullOrEmpty(be.ErrorText) ? be.ErrorText : ErrorText != "" ? ErrorText : "Invalid Value", EditValue);
            InvalidValue?.Invoke(this, ie);
            if (ie.ExceptionMode == ExceptionMode.DisplayError)
                ErrorText = ie.ErrorText;
            // ThrowException and NoAction both only cancel here, with no error shown, whereas
            // DevExpress throws an exception for ThrowException.
            e.Cancel = ie.ExceptionMode != ExceptionMode.Ignore;
            if (ie.ExceptionMode == ExceptionMode.Ignore) RevertValue();
        }

        protected virtual void RevertValue() { }
    }

    /// <summary>A text editor: a TextBox inside; its Properties apply to the box.</summary>
    public class TextEdit : BaseEdit
    {
        protected readonly Control Box;
        string _accepted = "";
        bool _reverting;
        RepositoryItemTextEdit _properties;

        public TextEdit()
        {
            Box = CreateBox();
            Box.Dock = DockStyle.Fill;
            Controls.Add(Box);
            Box.TextChanged += (s, e) => BoxTextChanged();
            Box.MouseUp += (s, e) => OnMouseUp(e);
            Box.KeyDown += (s, e) => { OnKeyDown(e); if (!e.Handled && EnterMoveNextControl && e.KeyCode == Keys.Enter) { e.Handled = true; Parent?.SelectNextControl(this, true, true, true, true); } };
            Size = new Size(100, 20);
        }

        protected virtual Control CreateBox() => new TextBox();
        protected virtual RepositoryItemTextEdit CreateProperties() => new RepositoryItemTextEdit();

        public RepositoryItemTextEdit Properties
        {
            get
            {
                if (_properties == null) { _properties = CreateProperties(); _properties.Changed += ApplyProperties; }
                return _properties;
            }
        }

        protected virtual void ApplyProperties()
        {
            if (Box is TextBox tb)
            {
                tb.ReadOnly = _properties.ReadOnly;
                // A MaxLength of 0 caps the box at 32767 characters here, while in DevExpress 0
                // means no limit.
                tb.MaxLength = _properties.MaxLength > 0 ? _properties.MaxLength : 32767;
                tb.CharacterCasing = _properties.CharacterCasing;
            }
        }

        public override string Text { get => Box.Text; set => Box.Text = value ?? ""; }

        void BoxTextChanged()
        {
            if (_reverting) return;
            if (Box.Text == _accepted) return;
            if (!RaiseEditValueChanging(_accepted, Box.Text)) { SetBoxText(_accepted); return; }
            _accepted = Box.Text;
            OnTextChanged(EventArgs.Empty);
        }

        void SetBoxText(string text)
        {
            _reverting = true;
            try { Box.Text = text; _accepted = text; } finally { _reverting = false; }
        }

        // An ignored invalid value gives way to the value the editor had when it was entered.
        string _entered = "";
        protected override void OnEnter(EventArgs e) { _entered = Text; base.OnEnter(e); }
        protected override void RevertValue() { SetBoxText(_entered); OnTextChanged(EventArgs.Empty); }

        public void SelectAll() => (Box as TextBoxBase)?.SelectAll();
        public void Undo() => (Box as TextBoxBase)?.Undo();
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Box.Focus(); }
    }

    public class MemoEdit : TextEdit
    {
        protected override Control CreateBox() => new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true };
    }

    public class DateEdit : TextEdit
    {
        /// <summary>
        /// This stub has no calendar drop-down, and EditValue stays the text string, while a
        /// DevExpress DateEdit has a calendar pop-up and a DateTime EditValue.
        /// </summary>
        public DateTime DateTime
        {
            get => DateTime.TryParse(Text, out var d) ? d : DateTime.MinValue;
            set => Text = value.ToShortDateString();
        }
    }

    /// <summary>A combo box editor: a ComboBox inside, filled from Properties.Items.</summary>
    public class ComboBoxEdit : TextEdit
    {
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        ComboBox Combo => (ComboBox)Box;

        public ComboBoxEdit()
        {
            Combo.SelectedIndexChanged += (s, e) => { SelectedIndexChanged?.Invoke(this, e); SelectedValueChanged?.Invoke(this, e); };
            Combo.DropDown += (s, e) => SyncItems();
        }

        /// <summary>
        /// TextEditStyle is never read, so typing is always allowed, while in DevExpress
        /// DisableTextEditor allows only picking an item. The Buttons collection draws no buttons
        /// here.
        /// </summary>
        protected override Control CreateBox() => new ComboBox { DropDownStyle = ComboBoxStyle.DropDown };
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemComboBox();
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        protected override void ApplyProperties()
        {
            // Read-only disables and greys the whole combo here, while a read-only DevExpress
            // editor stays enabled.
            Combo.Enabled = !Properties.ReadOnly;
            SyncItems();
        }

        void SyncItems()
        {
            var items = Properties.Items;
            bool same = items.Count == Combo.Items.Count;
            for (int i = 0; same && i < items.Count; i++) same = Equals(items[i], Combo.Items[i]);
            if (same) return;
            string text = Combo.Text;
            Combo.BeginUpdate();
            Combo.Items.Clear();
            Combo.Items.AddRange(items.ToArray());
            Combo.EndUpdate();
            Combo.Text = text;
        }

        public int SelectedIndex
        {
            get { SyncItems(); return Combo.SelectedIndex; }
            set { SyncItems(); Combo.SelectedIndex = value; }
        }

        public object SelectedItem
        {
            get { SyncItems(); return Combo.SelectedItem; }
            set { SyncItems(); Combo.SelectedItem = value; }
        }

        public override object EditValue { get { SyncItems(); return Combo.SelectedItem ?? Combo.Text; } set { SyncItems(); if (Properties.Items.Contains(value)) Combo.SelectedItem = value; else Combo.Text = value?.ToString() ?? ""; } }
    }

    /// <summary>A drop-down of check boxes; its text lists the checked items.</summary>
    public class CheckedComboBoxEdit : TextEdit
    {
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemCheckedComboBoxEdit();
        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;

        protected override Control CreateBox()
        {
            var b = new TextBox { ReadOnly = true };
            b.Click += (s, e) => ShowChecks();
            return b;
        }

        /// <summary>
        /// A modal tool window stands in for the drop-down, and there is no cancel: however it is
        /// closed, the changed checks are kept and the text is rebuilt.
        /// </summary>
        void ShowChecks()
        {
            var list = new CheckedListBox { CheckOnClick = true, Dock = DockStyle.Fill };
            foreach (var it in Properties.Items) list.Items.Add(it.Value, it.CheckState == CheckState.Checked);
            using (var f = new Form { Text = "", Size = new Size(Math.Max(Width, 160), 220), StartPosition = FormStartPosition.Manual, Location = PointToScreen(new Point(0, Height)), FormBorderStyle = FormBorderStyle.SizableToolWindow })
            {
                f.Controls.Add(list);
                f.ShowDialog(this);
            }
            for (int i = 0; i < list.Items.Count; i++) Properties.Items[i].CheckState = list.GetItemChecked(i) ? CheckState.Checked : CheckState.Unchecked;
            var names = new List<string>();
            foreach (var it in Properties.Items) if (it.CheckState == CheckState.Checked) names.Add(Convert.ToString(it.Value));
            Text = string.Join(", ", names);
        }
    }

    /// <summary>A checked list whose ItemCheck comes after the item's state has changed.</summary>
    public class CheckedListBoxControl : CheckedListBox
    {
        public new event Controls.ItemCheckEventHandler ItemCheck;
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public CheckedListBoxControl()
        {
            CheckOnClick = true;
            Items = new CheckedListBoxItemCollection(Sync);
            base.ItemCheck += (s, e) =>
            {
                if (_syncing || e.Index < 0 || e.Index >= Items.Count) return;
                Items[e.Index].CheckState = e.NewValue;
                BeginInvoke((Action)(() => ItemCheck?.Invoke(this, new Controls.ItemCheckEventArgs(e.Index, e.NewValue))));
            };
        }

        bool _syncing;

        void Sync()
        {
            _syncing = true;
            base.Items.Clear();
            foreach (var it in Items) base.Items.Add(it.Value, it.CheckState);
            _syncing = false;
        }

        public new CheckedListBoxItemCollection Items { get; }
        public object GetItem(int index) => index >= 0 && index < Items.Count ? Items[index] : null;
    }

    public enum NavigatorButtonType { Custom, First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, Edit, EndEdit, CancelEdit }

    public class NavigatorButton
    {
        internal NavigatorButton(NavigatorButtonType type) { ButtonType = type; }
        public NavigatorButtonType ButtonType { get; }
    }

    public class NavigatorButtonClickEventArgs : EventArgs
    {
        public NavigatorButtonClickEventArgs(NavigatorButton button) { Button = button; }
        public NavigatorButton Button { get; }
        public bool Handled { get; set; }
    }

    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);
}

namespace DevExpress.XtraEditors.Drawing
{
    public class BaseEditPainter { }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ExceptionMode { DisplayError, ThrowException, NoAction, Ignore }

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    /// <summary>The Validating args of an editor: a refusal can say why.</summary>
    public class BaseEditValidatingEventArgs : CancelEventArgs
    {
        public string ErrorText { get; set; }
    }

    public class ExceptionEventArgs : EventArgs
    {
        public ExceptionEventArgs(string errorText) { ErrorText = errorText; }
        public string ErrorText { get; set; }
        public ExceptionMode ExceptionMode { get; set; } = ExceptionMode.DisplayError;
    }

    public class InvalidValueExceptionEventArgs : ExceptionEventArgs
    {
        public InvalidValueExceptionEventArgs(string errorText, object value) : base(errorText) { Value = value; }
        public object Value { get; }
    }
    public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);

    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }
        public int Index { get; }
        public CheckState State { get; }
    }
    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
        public new void AddRange(IEnumerable<EditorButton> buttons) => base.AddRange(buttons);
    }

    /// <summary>Combo items; the owning editor refills its list when they change.</summary>
    public class ComboBoxItemCollection : List<object>
    {
        internal Action Changed;
        int _updates;
        void Notify() { if (_updates == 0) Changed?.Invoke(); }
        public void BeginUpdate() => _updates++;
        public void EndUpdate() { if (_updates > 0) _updates--; Notify(); }
        public void AddRange(ICollection items) { foreach (var o in items) base.Add(o); Notify(); }
        public new int Add(object item) { base.Add(item); Notify(); return Count - 1; }
        public new void Clear() { base.Clear(); Notify(); }
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value, bool isChecked) : this(value, isChecked ? CheckState.Checked : CheckState.Unchecked, true) { }
        public CheckedListBoxItem(object value, CheckState state, bool enabled) { Value = value; CheckState = state; Enabled = enabled; }
        public object Value { get; set; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; }
        public object Tag { get; set; }
        public override string ToString() => Convert.ToString(Value);
    }

    public class CheckedListBoxItemCollection : List<CheckedListBoxItem>
    {
        readonly Action _changed;
        int _updates;
        public CheckedListBoxItemCollection() { }
        internal CheckedListBoxItemCollection(Action changed) { _changed = changed; }
        void Notify() { if (_updates == 0) _changed?.Invoke(); }
        public void BeginUpdate() => _updates++;
        public void EndUpdate() { if (_updates > 0) _updates--; Notify(); }
        public void AddRange(CheckedListBoxItem[] items) { base.AddRange(items); Notify(); }
        public int Add(object value, CheckState state, bool enabled) { base.Add(new CheckedListBoxItem(value, state, enabled)); Notify(); return Count - 1; }
        public new void Clear() { base.Clear(); Notify(); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Editor settings; an editor that owns them applies each change.</summary>
    public class RepositoryItem : Component
    {
        internal Action Changed;
        bool _readOnly;
        protected void OnChanged() => Changed?.Invoke();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool AutoHeight { get; set; } = true;
        public string Name { get; set; }
        public bool ReadOnly { get => _readOnly; set { _readOnly = value; OnChanged(); } }
    }

    public class RepositoryItemTextEdit : RepositoryItem, ISupportInitialize
    {
        int _maxLength;
        CharacterCasing _casing;
        public CharacterCasing CharacterCasing { get => _casing; set { _casing = value; OnChanged(); } }
        public int MaxLength { get => _maxLength; set { _maxLength = value; OnChanged(); } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get; set; }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox() { Items.Changed = OnChanged; }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemButtonEdit
    {
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
    }

    public class RepositoryItemCollection : List<RepositoryItem> { }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>Marks controls with an error, as the WinForms ErrorProvider does.</summary>
    public class DXErrorProvider : Component, ISupportInitialize
    {
        readonly ErrorProvider _provider = new ErrorProvider();
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) { container?.Add(this); }
        public ContainerControl ContainerControl { get => _provider.ContainerControl; set => _provider.ContainerControl = value; }
        /// <summary>An editor shows the error at its own icon, as its refusals do.</summary>
        public void SetError(Control control, string errorText) { if (control is BaseEdit be) be.ErrorText = errorText; else _provider.SetError(control, errorText ?? ""); }
        public string GetError(Control control) => control is BaseEdit be ? be.ErrorText : _provider.GetError(control);
        public void BeginInit() { }
        public void EndInit() { }
        protected override void Dispose(bool disposing) { if (disposing) _provider.Dispose(); base.Dispose(disposing); }
    }
}

namespace DevExpress.XtraEditors.Filtering
{
    public class FilterColumn
    {
        public FilterColumn(string fieldName, string caption) { FieldName = fieldName; ColumnCaption = caption; }
        public string FieldName { get; }
        public string ColumnCaption { get; }
        public override string ToString() => ColumnCaption;
    }

    public class FilterColumnCollection : List<FilterColumn>
    {
        public FilterColumn this[string fieldName] => Find(c => c.FieldName == fieldName);
    }

    /// <summary>Builds a filter of conditions "[Field] op 'value'" joined by And.</summary>
    public class FilterControl : UserControl
    {
        readonly DataGridView _rows = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = true };
        public FilterControl()
        {
            _rows.Columns.Add(new DataGridViewComboBoxColumn { HeaderText = "Field", Width = 160 });
            _rows.Columns.Add(new DataGridViewComboBoxColumn { HeaderText = "Operator", DataSource = new[] { "=", "<>", ">", ">=", "<", "<=", "Contains" } });
            _rows.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Value", Width = 160 });
            Controls.Add(_rows);
        }
        public FilterColumnCollection FilterColumns { get; } = new FilterColumnCollection();
        public bool SortFilterColumns { get; set; } = true;

        internal void Load(string filter)
        {
            var col = (DataGridViewComboBoxColumn)_rows.Columns[0];
            var cols = new List<FilterColumn>(FilterColumns);
            if (SortFilterColumns) cols.Sort((a, b) => string.Compare(a.ColumnCaption, b.ColumnCaption, StringComparison.CurrentCulture));
            col.DataSource = cols;
            col.DisplayMember = "ColumnCaption";
            col.ValueMember = "FieldName";
            foreach (var c in FilterCriteria.Parse(filter))
                _rows.Rows.Add(c.Field, c.Op, c.Value);
        }

        /// <summary>
        /// Only And-joined simple conditions with the listed operators are built or read back here,
        /// and FilterString is internal, while the DevExpress FilterControl also builds Or and
        /// nested groups and has a public FilterString.
        /// </summary>
        internal string FilterString
        {
            get
            {
                var parts = new List<string>();
                foreach (DataGridViewRow r in _rows.Rows)
                {
                    if (r.IsNewRow || r.Cells[0].Value == null) continue;
                    parts.Add(FilterCriteria.Format((string)r.Cells[0].Value, (string)r.Cells[1].Value ?? "=", Convert.ToString(r.Cells[2].Value)));
                }
                return string.Join(" And ", parts);
            }
        }
    }

    /// <summary>The filter strings FilterControl writes, read back and tested against a row.</summary>
    internal static class FilterCriteria
    {
        internal class Condition { public string Field, Op, Value; }

        public static string Format(string field, string op, string value) =>
            op == "Contains" ? $"Contains([{field}], '{value.Replace("'", "''")}')" : $"[{field}] {op} '{value.Replace("'", "''")}'";

        public static List<Condition> Parse(string filter)
        {
            var list = new List<Condition>();
            if (string.IsNullOrWhiteSpace(filter)) return list;
            foreach (var part in System.Text.RegularExpressions.Regex.Split(filter, @"\s+And\s+", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
            {
                // The value must be quoted, so a criterion such as [Age] > 5, which DevExpress
                // accepts, fails this match and is dropped. A part that holds Or is dropped the
                // same way.
                var m = System.Text.RegularExpressions.Regex.Match(part.Trim(), @"^(?:Contains\(\[(?<f>[^\]]+)\],\s*'(?<v>(?:[^']|'')*)'\)|\[(?<f>[^\]]+)\]\s*(?<o><>|>=|<=|=|>|<)\s*'(?<v>(?:[^']|'')*)')$");
                if (m.Success)
                    list.Add(new Condition { Field = m.Groups["f"].Value, Op = m.Groups["o"].Success ? m.Groups["o"].Value : "Contains", Value = m.Groups["v"].Value.Replace("''", "'") });
            }
            return list;
        }

        public static bool Fits(object row, List<Condition> conditions)
        {
            foreach (var c in conditions)
            {
                var v = FieldAccess.Get(row, c.Field);
                int cmp;
                if (c.Op == "Contains") { if (Convert.ToString(v)?.IndexOf(c.Value, StringComparison.CurrentCultureIgnoreCase) < 0) return false; continue; }
                if (v != null && !(v is string) && double.TryParse(c.Value, out var num)) cmp = Convert.ToDouble(v).CompareTo(num);
                else cmp = string.Compare(Convert.ToString(v), c.Value, StringComparison.CurrentCultureIgnoreCase);
                bool ok = c.Op == "=" ? cmp == 0 : c.Op == "<>" ? cmp != 0 : c.Op == ">" ? cmp > 0 : c.Op == ">=" ? cmp >= 0 : c.Op == "<" ? cmp < 0 : cmp <= 0;
                if (!ok) return false;
            }
            return true;
        }
    }
}
