// Stand-in for DevExpress layout controls (not served): each layout item places its control and caption at the item's position.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public class BaseLayoutItem : Component
    {
        public bool AllowHotTrack { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public string Name { get; set; }
        public Size Size { get; set; }
        public bool StartNewLine { get; set; }
        public Size TextSize { get; set; }
        public bool TextVisible { get; set; } = true;
        public string Text { get; set; }

        internal virtual void Place(Control host, Point offset, bool visible) { }
    }

    public class LayoutControlItem : BaseLayoutItem, ISupportInitialize
    {
        Label _caption;
        public ContentAlignment ControlAlignment { get; set; }
        public Control Control { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        internal override void Place(Control host, Point offset, bool visible)
        {
            if (Control == null) return;
            var at = new Point(offset.X + Location.X, offset.Y + Location.Y);
            int textWidth = TextVisible && !string.IsNullOrEmpty(Text) ? TextSize.Width + 5 : 0;
            if (textWidth > 0)
            {
                if (_caption == null) { _caption = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft }; host.Controls.Add(_caption); }
                _caption.Text = Text;
                _caption.Bounds = new Rectangle(at.X, at.Y, TextSize.Width, Math.Max(TextSize.Height, 20));
                _caption.Visible = visible;
            }
            Control.Bounds = new Rectangle(at.X + textWidth, at.Y, Math.Max(Size.Width - textWidth, 10), Math.Max(Size.Height - 4, Control.Height));
            Control.Visible = visible;
        }
    }

    public class SimpleLabelItem : BaseLayoutItem, ISupportInitialize
    {
        Label _label;
        public void BeginInit() { }
        public void EndInit() { }

        internal override void Place(Control host, Point offset, bool visible)
        {
            if (_label == null) { _label = new Label { AutoSize = false }; host.Controls.Add(_label); }
            _label.Text = Text;
            _label.Bounds = new Rectangle(offset.X + Location.X, offset.Y + Location.Y, Size.Width, Size.Height);
            _label.Visible = visible;
        }
    }

    public class LayoutControlGroup : BaseLayoutItem, ISupportInitialize
    {
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
        /// <summary>Raised when a tabbed group selects this page.</summary>
        public event EventHandler Shown;
        internal void RaiseShown() => Shown?.Invoke(this, EventArgs.Empty);
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// GroupBordersVisible and the group's Text are never read: no border or caption is drawn,
        /// unlike DevExpress.
        /// </summary>
        internal override void Place(Control host, Point offset, bool visible)
        {
            var inner = new Point(offset.X + Location.X, offset.Y + Location.Y);
            foreach (var item in Items) item.Place(host, inner, visible);
        }
    }

    /// <summary>A group whose items are tab pages; only the selected page is shown.</summary>
    public class TabbedControlGroup : LayoutControlGroup
    {
        LayoutControlGroup _selected;
        public LayoutControlGroup SelectedTabPage
        {
            get => _selected;
            set
            {
                bool changed = _selected != value;
                _selected = value;
                Relayout?.Invoke();
                if (!changed) return;
                value?.RaiseShown();
                SelectedPageChanged?.Invoke(this, new LayoutTabPageChangedEventArgs());
            }
        }
        public event EventHandler<LayoutTabPageChangedEventArgs> SelectedPageChanged;
        internal Action Relayout;

        /// <summary>
        /// No tab headers are drawn, so a page changes only when code sets SelectedTabPage, where
        /// DevExpress lets the user click a tab.
        /// </summary>
        internal override void Place(Control host, Point offset, bool visible)
        {
            Relayout = () => Place(host, offset, visible);
            var inner = new Point(offset.X + Location.X, offset.Y + Location.Y);
            var shown = _selected ?? (Items.Count > 0 ? Items[0] as LayoutControlGroup : null);
            foreach (var item in Items) item.Place(host, inner, visible && item == shown);
        }
    }

    public class LayoutTabPageChangedEventArgs : EventArgs { }

    /// <summary>
    /// Items keep the Location and Size they were given and are placed again only when Root is set,
    /// EndInit runs or a tab page changes. Resizing the control moves nothing, unlike DevExpress,
    /// which arranges and sizes its items itself.
    /// </summary>
    public class LayoutControl : Control, ISupportInitialize
    {
        LayoutControlGroup _root;
        public LayoutControlGroup Root { get => _root; set { _root = value; PerformItemLayout(); } }
        public void BeginInit() { }
        public void EndInit() => PerformItemLayout();
        void PerformItemLayout() => _root?.Place(this, Point.Empty, true);
    }
}

namespace DevExpress.XtraLayout.Customization
{
    public class CustomizationForm : Form { }
}

namespace DevExpress.XtraDataLayout
{
    public class LayoutOptionsView
    {
        public bool FitControlsToDisplayAreaHeight { get; set; }
        public bool FitControlsToDisplayAreaWidth { get; set; }
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class DataLayoutControl : XtraLayout.LayoutControl
    {
        public bool AllowCustomization { get; set; }
        public object DataSource { get; set; }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public LayoutOptionsView OptionsView { get; } = new LayoutOptionsView();
    }
}
