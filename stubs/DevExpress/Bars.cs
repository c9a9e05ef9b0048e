// Stand-in for DevExpress bars and tab navigation (not served): bars show as tool strips; items raise ItemClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    [Flags] public enum BarCanDockStyle { Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>A bar command; every tool-strip entry that shows it follows its Caption and Visibility.</summary>
    public class BarItem : Component
    {
        string _caption = "";
        BarItemVisibility _visibility;
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();

        public event ItemClickEventHandler ItemClick;
        public int Id { get; set; }
        public string Name { get; set; }
        public string Caption { get => _caption; set { _caption = value ?? ""; foreach (var v in Views) v.Text = _caption; } }
        public BarItemVisibility Visibility
        {
            get => _visibility;
            set { _visibility = value; foreach (var v in Views) v.Visible = value != BarItemVisibility.Never && value != BarItemVisibility.OnlyInCustomizing; }
        }

        /// <summary>Raises ItemClick, as a click on the item does.</summary>
        public void PerformClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this));

        internal virtual ToolStripItem CreateView()
        {
            var v = new ToolStripButton(Caption);
            v.Click += (s, e) => PerformClick();
            return v;
        }

        internal ToolStripItem AddView()
        {
            var v = CreateView();
            v.Text = Caption;
            v.Visible = Visibility != BarItemVisibility.Never && Visibility != BarItemVisibility.OnlyInCustomizing;
            Views.Add(v);
            return v;
        }
    }

    public class BarButtonItem : BarItem { }
    public class BarLargeButtonItem : BarButtonItem { }

    public class BarStaticItem : BarItem
    {
        internal override ToolStripItem CreateView() => new ToolStripLabel(Caption);
    }

    /// <summary>A submenu: its drop-down shows the items of its links.</summary>
    public class BarSubItem : BarItem
    {
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();

        internal override ToolStripItem CreateView()
        {
            var v = new ToolStripMenuItem(Caption);
            v.Click += (s, e) => PerformClick();
            foreach (var link in LinksPersistInfo)
            {
                if (link.BeginGroup && v.DropDownItems.Count > 0) v.DropDownItems.Add(new ToolStripSeparator());
                v.DropDownItems.Add(link.Item.AddView());
            }
            return v;
        }
    }

    public class BarEditItem : BarItem
    {
        public RepositoryItem Edit { get; set; }
        /// <summary>
        /// This stub shows the item only as a label with its caption and never uses Edit, unlike
        /// DevExpress, which shows an in-place editor.
        /// </summary>
        internal override ToolStripItem CreateView() => new ToolStripLabel(Caption);
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    /// <summary>
    /// CreateStrip never reads these options, so they change nothing here, while DevExpress uses
    /// them in drawing and layout, for example to wrap items with MultiLine or stretch a bar with
    /// UseWholeRow.
    /// </summary>
    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class Bar
    {
        public string BarName { get; set; }
        /// <summary>
        /// The stub stores this but never reads it, unlike DevExpress, which limits where the bar
        /// may be docked.
        /// </summary>
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
        public BarOptions OptionsBar { get; } = new BarOptions();
        public string Text { get; set; }
        public bool Visible { get; set; } = true;

        internal ToolStrip CreateStrip()
        {
            var strip = new ToolStrip { Dock = System.Windows.Forms.DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, Visible = Visible, Text = Text };
            foreach (var link in LinksPersistInfo)
            {
                if (link.BeginGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                strip.Items.Add(link.Item.AddView());
            }
            return strip;
        }
    }

    /// <summary>The strip along one edge of the form where bars docked there are shown.</summary>
    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }
        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public ContainerControl Form { get; set; }
        public List<BarItem> Items { get; } = new List<BarItem>();
        /// <summary>
        /// The stub only stores these two, and each bar is laid out by its own DockStyle, unlike
        /// DevExpress, which treats them as the form's main menu and status bar.
        /// </summary>
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        /// <summary>
        /// This does nothing in the stub. EndInit alone builds the strips, so bars, links or items
        /// added later show only if EndInit runs again.
        /// </summary>
        public void BeginInit() { }

        /// <summary>Puts each bar's tool strip into the dock control on its edge.</summary>
        public void EndInit()
        {
            foreach (var group in Bars.GroupBy(b => b.DockStyle))
            {
                // The stub puts None and Standalone bars on the top edge, unlike DevExpress, which
                // floats them or puts them in a standalone dock control.
                var dockTo = group.Key == BarDockStyle.Bottom ? DockStyle.Bottom : group.Key == BarDockStyle.Left ? DockStyle.Left : group.Key == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
                var host = DockControls.FirstOrDefault(d => d.Dock == dockTo);
                if (host == null) continue;
                host.Controls.Clear();
                var bars = group.OrderByDescending(b => b.DockRow).ThenByDescending(b => b.DockCol).ToList();
                foreach (var bar in bars)
                {
                    var strip = bar.CreateStrip();
                    strip.Dock = dockTo == DockStyle.Left || dockTo == DockStyle.Right ? DockStyle.Fill : DockStyle.Top;
                    host.Controls.Add(strip);
                }
                if (dockTo == DockStyle.Top || dockTo == DockStyle.Bottom) host.Height = Math.Max(host.Height, 25 * bars.Count);
            }
        }
    }
}

namespace DevExpress.XtraBars.Navigation
{
    public class TabNavigationPage : Panel
    {
        string _caption;
        public string Caption { get => _caption ?? Text; set { _caption = value; (Parent as TabPane)?.RefreshHeaders(); } }
    }

    public class SelectedPageChangedEventArgs : EventArgs
    {
        public SelectedPageChangedEventArgs(TabNavigationPage oldPage, TabNavigationPage page) { OldPage = oldPage; Page = page; }
        public TabNavigationPage OldPage { get; }
        public TabNavigationPage Page { get; }
    }
    public class SelectedPageChangingEventArgs : SelectedPageChangedEventArgs
    {
        public SelectedPageChangingEventArgs(TabNavigationPage oldPage, TabNavigationPage page) : base(oldPage, page) { }
        public bool Cancel { get; set; }
    }
    public delegate void SelectedPageChangedEventHandler(object sender, SelectedPageChangedEventArgs e);
    public delegate void SelectedPageChangingEventHandler(object sender, SelectedPageChangingEventArgs e);

    /// <summary>Shows one of its TabNavigationPage children at a time, with a header button per page.</summary>
    public class TabPane : Control
    {
        readonly FlowLayoutPanel _headers = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 28 };
        TabNavigationPage _selected;

        public event SelectedPageChangingEventHandler SelectedPageChanging;
        public event SelectedPageChangedEventHandler SelectedPageChanged;

        public TabPane() { Controls.Add(_headers); }

        IEnumerable<TabNavigationPage> Pages => Controls.OfType<TabNavigationPage>();

        /// <summary>A change of page is first offered to SelectedPageChanging, which may cancel it, then told by SelectedPageChanged.</summary>
        public TabNavigationPage SelectedPage
        {
            get => _selected;
            set
            {
                var old = _selected;
                if (value != old)
                {
                    var changing = new SelectedPageChangingEventArgs(old, value);
                    SelectedPageChanging?.Invoke(this, changing);
                    if (changing.Cancel) return;
                }
                _selected = value;
                foreach (var p in Pages) p.Visible = p == value;
                value?.BringToFront();
                if (value != old) SelectedPageChanged?.Invoke(this, new SelectedPageChangedEventArgs(old, value));
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (!(e.Control is TabNavigationPage page)) return;
            page.Dock = DockStyle.Fill;
            page.Visible = _selected == null;
            if (_selected == null) _selected = page;
            RefreshHeaders();
        }

        internal void RefreshHeaders()
        {
            _headers.Controls.Clear();
            foreach (var p in Pages)
            {
                var page = p;
                var b = new Button { Text = page.Caption, AutoSize = true };
                b.Click += (s, e) => SelectedPage = page;
                _headers.Controls.Add(b);
            }
        }
    }
}
