// Stand-in for the DevExpress tree list (not served): a detail list view of nodes, one column per tree list column.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        public string FieldName { get; set; }
        public string Caption { get; set; }
        internal int AbsoluteIndex;
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        public TreeListNode() : this(null, null) { }
        internal TreeListNode(object[] values, TreeListNode parent) { Values = values ?? new object[0]; ParentNode = parent; }
        internal readonly object[] Values;
        internal ListViewItem Item;
        public TreeListNode ParentNode { get; }
        public object Tag { get; set; }
        public object GetValue(TreeListColumn column) =>
            column != null && column.AbsoluteIndex < Values.Length ? Values[column.AbsoluteIndex] : null;
    }
}

namespace DevExpress.XtraTreeList
{
    public class CustomRowFilterEventArgs : EventArgs
    {
        internal CustomRowFilterEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
        public bool Visible { get; set; } = true;
        public bool Handled { get; set; }
    }
    public delegate void CustomRowFilterEventHandler(object sender, CustomRowFilterEventArgs e);

    public class TreeListHitInfo
    {
        internal TreeListHitInfo(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    public class TreeListColumnCollection : List<TreeListColumn>
    {
        readonly TreeList _owner;
        internal TreeListColumnCollection(TreeList owner) { _owner = owner; }
        public TreeListColumn this[string fieldName] => Find(c => c.FieldName == fieldName);
        public new void Add(TreeListColumn column) { column.AbsoluteIndex = Count; base.Add(column); _owner.ShowColumns(); }
        public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) Add(c); }
    }

    public class TreeList : ListView
    {
        readonly List<TreeListNode> _nodes = new List<TreeListNode>();
        int _loading;

        public event CustomRowFilterEventHandler CustomRowFilter;

        public TreeList()
        {
            View = View.Details;
            FullRowSelect = true;
            HideSelection = false;
            Columns = new TreeListColumnCollection(this);
        }

        public new TreeListColumnCollection Columns { get; }

        internal void ShowColumns()
        {
            base.Columns.Clear();
            foreach (var c in Columns) base.Columns.Add(c.Caption ?? c.FieldName, 120);
        }

        public void BeginUnboundLoad() { _loading++; BeginUpdate(); }
        public void EndUnboundLoad() { if (_loading > 0) _loading--; EndUpdate(); FilterNodes(); }

        /// <summary>
        /// Nodes are shown as one flat list in the order they were added, and parentNode is only
        /// stored in ParentNode, whereas DevExpress nests each node under its parent with expand
        /// and collapse.
        /// </summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            var node = new TreeListNode(nodeData as object[] ?? new[] { nodeData }, parentNode);
            _nodes.Add(node);
            node.Item = new ListViewItem(node.Values.Select(v => Convert.ToString(v)).DefaultIfEmpty("").ToArray()) { Tag = node };
            if (_loading == 0) FilterNodes();
            return node;
        }

        public void ClearNodes() { _nodes.Clear(); Items.Clear(); }

        /// <summary>Shows the nodes that CustomRowFilter leaves visible.</summary>
        public void FilterNodes()
        {
            BeginUpdate();
            Items.Clear();
            foreach (var node in _nodes)
            {
                var e = new CustomRowFilterEventArgs(node);
                // Visible takes effect here whether or not the handler sets Handled, whereas
                // DevExpress applies a handler's Visible only when Handled is true.
                CustomRowFilter?.Invoke(this, e);
                if (e.Visible) Items.Add(node.Item);
            }
            EndUpdate();
        }

        public void SetFocusedNode(TreeListNode node)
        {
            SelectedItems.Clear();
            if (node?.Item?.ListView != this) return;
            node.Item.Selected = true;
            node.Item.Focused = true;
            // Mono's list throws scrolling to a row below a list too low to show one; the row stays focused.
            try { node.Item.EnsureVisible(); } catch (ArgumentOutOfRangeException) { }
        }

        public TreeListHitInfo CalcHitInfo(Point point) => new TreeListHitInfo(GetItemAt(point.X, point.Y)?.Tag as TreeListNode);
    }
}
