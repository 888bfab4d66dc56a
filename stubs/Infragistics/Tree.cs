// Stand-in for the Infragistics UltraWinTree library: a TreeView whose nodes carry keys and tags.
// Written from this project's calls; it is not the vendor's code.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    public enum UltraTreeDisplayStyle { Standard, WindowsVista }

    public class Override
    {
        public Appearance ActiveNodeAppearance { get; set; }
        public Appearance SelectedNodeAppearance { get; set; }
    }

    /// <summary>A keyed node, shown by the TreeNode it wraps.</summary>
    public class UltraTreeNode
    {
        internal readonly TreeNode Node = new TreeNode();
        private readonly UltraTreeNodesCollection _nodes;
        internal bool _expanded;

        public UltraTreeNode() : this(null, null) { }

        public UltraTreeNode(string key, string text)
        {
            Node.Tag = this;
            Node.Name = key ?? "";
            Node.Text = text ?? "";
            _nodes = new UltraTreeNodesCollection(Node.Nodes, this);
        }

        public string Key { get { return Node.Name; } set { Node.Name = value ?? ""; } }
        public string Text { get { return Node.Text; } set { Node.Text = value ?? ""; } }
        public UltraTreeNodesCollection Nodes { get { return _nodes; } }
        public UltraTreeNode Parent { get { return Node.Parent == null ? null : (UltraTreeNode)Node.Parent.Tag; } }
        public object Tag { get; set; }

        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                _expanded = value;
                if (value) Node.Expand();
                else Node.Collapse();
            }
        }
    }

    public class UltraTreeNodesCollection : IEnumerable
    {
        private readonly TreeNodeCollection _nodes;
        private readonly UltraTreeNode _owner;

        internal UltraTreeNodesCollection(TreeNodeCollection nodes, UltraTreeNode owner)
        {
            _nodes = nodes;
            _owner = owner;
        }

        public int Count { get { return _nodes.Count; } }
        public UltraTreeNode this[int index] { get { return (UltraTreeNode)_nodes[index].Tag; } }

        public UltraTreeNode Add(string key, string text)
        {
            UltraTreeNode node = new UltraTreeNode(key, text);
            Add(node);
            return node;
        }

        /// <summary>A node added under an expanded node shows at once.</summary>
        public void Add(UltraTreeNode node)
        {
            _nodes.Add(node.Node);
            if (_owner != null && _owner._expanded) _owner.Node.Expand();
        }

        public void Clear() { _nodes.Clear(); }

        public IEnumerator GetEnumerator()
        {
            foreach (TreeNode node in _nodes) yield return node.Tag;
        }
    }

    /// <summary>The selected node, if any.</summary>
    public class SelectedNodesCollection
    {
        private readonly UltraTreeNode _node;

        internal SelectedNodesCollection(UltraTreeNode node) { _node = node; }

        public int Count { get { return _node == null ? 0 : 1; } }

        public UltraTreeNode this[int index]
        {
            get
            {
                if (index != 0 || _node == null) throw new ArgumentOutOfRangeException("index");
                return _node;
            }
        }
    }

    public class UltraTree : TreeView, ISupportInitialize
    {
        private readonly UltraTreeNodesCollection _nodes;
        private UIElementBorderStyle _borderStyle;

        public UltraTree()
        {
            _nodes = new UltraTreeNodesCollection(base.Nodes, null);
            HideSelection = false;
        }

        public new UltraTreeNodesCollection Nodes { get { return _nodes; } }

        public new UIElementBorderStyle BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                // Every style other than None, Default included, shows as a single line here,
                // while UltraTree draws each border style its own way.
                base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        /// <summary>
        /// DisplayStyle, ImageTransparentColor, NodeConnectorColor and Override are only stored and
        /// change nothing on screen. Override also starts null here, while UltraTree creates it
        /// when it is first read.
        /// </summary>
        public UltraTreeDisplayStyle DisplayStyle { get; set; }
        public Color ImageTransparentColor { get; set; }
        public Color NodeConnectorColor { get; set; }
        public Override Override { get; set; }

        public UltraTreeNode ActiveNode
        {
            get { return SelectedNode == null ? null : (UltraTreeNode)SelectedNode.Tag; }
            set { SelectedNode = value == null ? null : value.Node; }
        }

        /// <summary>
        /// SelectedNodes here holds at most the active node, unlike UltraTree, where the selection
        /// is kept apart from the active node and can hold several nodes.
        /// </summary>
        public SelectedNodesCollection SelectedNodes { get { return new SelectedNodesCollection(ActiveNode); } }

        public UltraTreeNode GetNodeByKey(string key) { return Find(_nodes, key); }

        public UltraTreeNode GetNodeFromPoint(int x, int y)
        {
            TreeNode node = GetNodeAt(x, y);
            return node == null ? null : (UltraTreeNode)node.Tag;
        }

        void ISupportInitialize.BeginInit() { BeginUpdate(); }
        void ISupportInitialize.EndInit() { EndUpdate(); }

        protected override bool IsInputKey(Keys keyData)
        {
            return (keyData & Keys.KeyCode) == Keys.Enter || base.IsInputKey(keyData);
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            ((UltraTreeNode)e.Node.Tag)._expanded = true;
            base.OnAfterExpand(e);
        }

        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
            ((UltraTreeNode)e.Node.Tag)._expanded = false;
            base.OnAfterCollapse(e);
        }

        private static UltraTreeNode Find(UltraTreeNodesCollection nodes, string key)
        {
            foreach (UltraTreeNode node in nodes)
            {
                if (string.Equals(node.Key, key, StringComparison.OrdinalIgnoreCase)) return node;
                UltraTreeNode found = Find(node.Nodes, key);
                if (found != null) return found;
            }
            return null;
        }
    }
}
