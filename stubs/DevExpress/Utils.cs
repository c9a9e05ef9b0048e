// Stand-in for DevExpress (not served): shared utilities, data, drawing and skin types used by the project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum FormatType { None, Numeric, DateTime, Custom }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }

        internal string Format(object value)
        {
            if (value == null) return "";
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return Convert.ToString(value);
            return FormatString.Contains("{") ? string.Format(FormatString, value) : string.Format("{0:" + FormatString + "}", value);
        }
    }

    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    /// <summary>Reads a field of a row object by name; a dotted name walks nested properties.</summary>
    internal static class FieldAccess
    {
        public static PropertyDescriptor Find(object row, string name) =>
            row == null || string.IsNullOrEmpty(name) ? null : TypeDescriptor.GetProperties(row).Find(name, true);

        public static object Get(object row, string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            foreach (var part in path.Split('.'))
            {
                var p = Find(row, part);
                if (p == null) return null;
                row = p.GetValue(row);
            }
            return row;
        }

        public static void Set(object row, string path, object value)
        {
            int dot = path.LastIndexOf('.');
            if (dot > 0) { row = Get(row, path.Substring(0, dot)); path = path.Substring(dot + 1); }
            var p = Find(row, path);
            if (p == null || p.IsReadOnly) return;
            p.SetValue(row, ConvertTo(value, p.PropertyType));
        }

        public static object ConvertTo(object value, Type type)
        {
            var t = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull || (value is string s && s.Trim() == "" && t != typeof(string)))
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (t.IsInstanceOfType(value)) return value;
            if (t.IsEnum) return value is string es ? Enum.Parse(t, es, true) : Enum.ToObject(t, value);
            return Convert.ChangeType(value, t, System.Globalization.CultureInfo.CurrentCulture);
        }

        public static IList ListOf(object dataSource)
        {
            if (dataSource is IListSource ls) return ls.GetList();
            if (dataSource is IList l) return l;
            if (dataSource is IEnumerable e) { var a = new ArrayList(); foreach (var o in e) a.Add(o); return a; }
            return null;
        }
    }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem(string caption, EventHandler click) { Caption = caption; Click = click; }
        public DXMenuItem() { }
        public string Caption { get; set; }
        public object Tag { get; set; }
        internal EventHandler Click;
        internal void OnClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    public class DXMenuItemCollection : List<DXMenuItem> { }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
    }

    public class DXPopupMenu : DXSubMenuItem { }
}

namespace DevExpress.Utils.Behaviors
{
    /// <summary>
    /// This is an empty component, so no behaviors attach to any control, unlike the DevExpress
    /// manager.
    /// </summary>
    public class BehaviorManager : Component { }
}

namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
    public enum CustomSummaryProcess { Start, Calculate, Finalize }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }

    public class CustomSummaryEventArgs : EventArgs
    {
        public CustomSummaryProcess SummaryProcess { get; internal set; }
        public object Row { get; internal set; }
        public object FieldValue { get; internal set; }
        public object Item { get; internal set; }
        public bool IsTotalSummary { get; internal set; }
        public int GroupLevel { get; internal set; } = -1;
        public object TotalValue { get; set; }
    }

    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);
}

namespace DevExpress.DataAccess.ObjectBinding
{
    public class ObjectConstructorInfo { }

    /// <summary>An object data source: hands its DataSource to whoever binds to it.</summary>
    public class ObjectDataSource : Component, ISupportInitialize, IListSource
    {
        public ObjectDataSource() { }
        public ObjectDataSource(IContainer container) { container?.Add(this); }
        public ObjectConstructorInfo Constructor { get; set; }
        public object DataSource { get; set; }
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        bool IListSource.ContainsListCollection => false;
        /// <summary>
        /// Constructor is ignored and a Type given as DataSource yields an empty list, whereas the
        /// DevExpress source can create an instance of that type through its Constructor.
        /// </summary>
        IList IListSource.GetList() => DevExpress.Utils.FieldAccess.ListOf(DataSource is Type ? null : DataSource) ?? new ArrayList();
    }
}

namespace DevExpress.Drawing
{
    public enum DXFontStyle { Regular = 0, Bold = 1, Italic = 2, Underline = 4, Strikeout = 8 }
    public enum DXGraphicsUnit { World, Display, Pixel, Point, Inch, Document, Millimeter }

    public class DXFontAdditionalProperty
    {
        public DXFontAdditionalProperty(string name, object value) { Name = name; Value = value; }
        public string Name { get; }
        public object Value { get; }
    }

    public class DXFont
    {
        public DXFont(string name, float size) : this(name, size, DXFontStyle.Regular) { }
        public DXFont(string name, float size, DXFontStyle style) { Name = name; Size = size; Style = style; }
        /// <summary>
        /// The unit and the additional properties are dropped, so Size keeps whatever unit the
        /// caller meant, whereas the DevExpress font keeps the unit it is given.
        /// </summary>
        public DXFont(string name, float size, DXFontStyle style, DXGraphicsUnit unit, params DXFontAdditionalProperty[] properties) : this(name, size, style) { }
        public string Name { get; }
        public float Size { get; }
        public DXFontStyle Style { get; }
        public static implicit operator DXFont(Font font) => font == null ? null : new DXFont(font.Name, font.SizeInPoints, (DXFontStyle)(int)font.Style);
    }

    public class DXMargins
    {
        public DXMargins(float left, float right, float top, float bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public float Left { get; set; }
        public float Right { get; set; }
        public float Top { get; set; }
        public float Bottom { get; set; }
        public static implicit operator DXMargins(System.Drawing.Printing.Margins m) => m == null ? null : new DXMargins(m.Left, m.Right, m.Top, m.Bottom);
    }
}

namespace DevExpress.Drawing.Printing
{
    public enum DXPaperKind { Custom = 0, Letter = 1, A4 = 9 }
}

namespace DevExpress.Skins
{
    // Skins are look only, so registering does nothing.
    public class Skin { }

    public static class SkinManager
    {
        public static void EnableFormSkins() { }
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        public static void Register() { }
    }
}
