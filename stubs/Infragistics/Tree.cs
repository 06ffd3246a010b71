// Stand-in for the Infragistics WinForms tree: only the members this program calls, built on TreeView.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>
    /// Imitates the Infragistics tree on TreeView, with single selection only: SelectedNodes holds
    /// at most the active node, while the library can select several nodes. Column settings,
    /// Override and node style are stored without effect. Selection is tracked apart from
    /// TreeView's own, so that only user picks and the Selected setter raise AfterSelect.
    /// </summary>
    public enum NodeStyle { Standard }

    public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);
    public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);
    public delegate void BeforeNodeChangedEventHandler(object sender, CancelableNodeEventArgs e);

    public class SelectEventArgs : EventArgs
    {
        public SelectEventArgs(SelectedNodesCollection newSelections) { NewSelections = newSelections; }
        public SelectedNodesCollection NewSelections { get; }
    }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(UltraTreeNode node) { TreeNode = node; }
        public UltraTreeNode TreeNode { get; }
    }

    public class CancelableNodeEventArgs : CancelEventArgs
    {
        public CancelableNodeEventArgs(UltraTreeNode node) { TreeNode = node; }
        public UltraTreeNode TreeNode { get; }
    }

    public class UltraTreeColumnSet { }

    public class UltraTreeColumnSettings
    {
        public UltraTreeColumnSet RootColumnSet { get; set; }
    }

    public class Override
    {
        public NodeStyle NodeStyle { get; set; }
    }

    public class SelectedNodesCollection
    {
        private readonly List<UltraTreeNode> nodes = new List<UltraTreeNode>();

        internal SelectedNodesCollection(UltraTreeNode node)
        {
            if (node != null) nodes.Add(node);
        }

        public int Count => nodes.Count;
        public UltraTreeNode this[int index] => nodes[index];
    }

    /// <summary>Child nodes of a tree or node; keys are looked up exactly.</summary>
    public class TreeNodesCollection
    {
        private readonly TreeNodeCollection items;
        private readonly Func<UltraTree> tree;

        internal TreeNodesCollection(TreeNodeCollection items, Func<UltraTree> tree)
        {
            this.items = items;
            this.tree = tree;
        }

        public int Count => items.Count;
        public UltraTreeNode this[int index] => (UltraTreeNode)items[index];

        public UltraTreeNode this[string key]
        {
            get
            {
                foreach (TreeNode node in items)
                    if (node is UltraTreeNode found && found.Key == key) return found;
                return null;
            }
        }

        public UltraTreeNode Add(string key) => Add(key, key);

        public UltraTreeNode Add(string key, string text)
        {
            UltraTreeNode node = new UltraTreeNode(key) { Text = text };
            Add(node);
            return node;
        }

        public void Add(UltraTreeNode node) => items.Add(node);
        public bool Exists(string key) => this[key] != null;
        public void Remove(UltraTreeNode node) => Quietly(() => items.Remove(node));
        public void Clear() => Quietly(() => items.Clear());

        private void Quietly(Action action)
        {
            UltraTree owner = tree();
            if (owner == null) action(); else owner.Quietly(action);
        }
    }

    /// <summary>Images shown left of a node's text.</summary>
    public class NodeImages
    {
        private readonly UltraTreeNode node;
        private readonly List<Image> images = new List<Image>();

        internal NodeImages(UltraTreeNode node) { this.node = node; }

        public void Add(Image image) { images.Add(image); Apply(); }
        public void Clear() { images.Clear(); Apply(); }

        private void Apply()
        {
            // Only the first image is drawn, unlike the library, which shows all of a node's left
            // images side by side.
            if (node.TreeView is UltraTree tree)
                node.ImageIndex = node.SelectedImageIndex = tree.ImageIndexOf(images.Count > 0 ? images[0] : null);
        }
    }

    public class UltraTreeNode : TreeNode
    {
        public UltraTreeNode(string key) : base(key)
        {
            Name = key;
            LeftImages = new NodeImages(this);
        }

        public string Key
        {
            get { return Name; }
            set { Name = value; }
        }

        public new TreeNodesCollection Nodes => new TreeNodesCollection(base.Nodes, () => TreeView as UltraTree);
        public new UltraTreeNode Parent => base.Parent as UltraTreeNode;
        public NodeImages LeftImages { get; }

        public CheckState CheckedState
        {
            get { return Checked ? CheckState.Checked : CheckState.Unchecked; }
            set { Checked = value == CheckState.Checked; }
        }

        public bool Expanded
        {
            get { return IsExpanded; }
            set { if (value) Expand(); else Collapse(); }
        }

        /// <summary>Selecting raises the tree's AfterSelect when the selection changes.</summary>
        public bool Selected
        {
            get { return TreeView is UltraTree tree && tree.ActiveNode == this; }
            set
            {
                if (TreeView is UltraTree tree)
                {
                    if (value) tree.SelectNode(this, true);
                    else if (tree.ActiveNode == this) tree.SelectNode(null, true);
                }
            }
        }

        /// <summary>
        /// scrollToTop is ignored: EnsureVisible scrolls only as far as needed, while the library
        /// can bring the node to the top.
        /// </summary>
        public void BringIntoView(bool scrollToTop) => EnsureVisible();
    }

    /// <summary>
    /// Single-selection tree. The selection is kept apart from the TreeView's own, so that nodes
    /// removed or collapsed by code do not raise AfterSelect; user clicks and keys do.
    /// </summary>
    public class UltraTree : TreeView, ISupportInitialize
    {
        private UltraTreeNode selected;
        private int quiet;
        private readonly Dictionary<Image, int> imageIndexes = new Dictionary<Image, int>();

        public UltraTree()
        {
            HideSelection = false;
        }

        public UltraTreeColumnSettings ColumnSettings { get; } = new UltraTreeColumnSettings();
        public Override Override { get; set; }

        public new TreeNodesCollection Nodes => new TreeNodesCollection(base.Nodes, () => this);

        public UltraTreeNode ActiveNode
        {
            get { return selected != null && selected.TreeView == this ? selected : null; }
            set { SelectNode(value, false); }
        }

        public SelectedNodesCollection SelectedNodes => new SelectedNodesCollection(ActiveNode);

        public new event AfterNodeSelectEventHandler AfterSelect;
        public new event AfterNodeChangedEventHandler AfterExpand;
        public new event AfterNodeChangedEventHandler AfterCollapse;
        public new event BeforeNodeChangedEventHandler BeforeExpand;

        public UltraTreeNode GetNodeFromPoint(int x, int y) => GetNodeAt(x, y) as UltraTreeNode;

        public new void CollapseAll() => Quietly(base.CollapseAll);

        public void BeginInit() { }
        public void EndInit() { }

        internal void Quietly(Action action)
        {
            quiet++;
            try { action(); }
            finally { quiet--; }
        }

        internal void SelectNode(UltraTreeNode node, bool raise)
        {
            bool changed = node != ActiveNode;
            selected = node;
            Quietly(() => SelectedNode = node);
            if (changed && raise) AfterSelect?.Invoke(this, new SelectEventArgs(SelectedNodes));
        }

        internal int ImageIndexOf(Image image)
        {
            if (ImageList == null)
            {
                ImageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
                ImageList.Images.Add(new Bitmap(16, 16));
            }
            if (image == null) return 0;
            if (!imageIndexes.TryGetValue(image, out int index))
            {
                index = ImageList.Images.Count;
                ImageList.Images.Add(image);
                imageIndexes[image] = index;
            }
            return index;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            // Outside code-made changes this is the user picking a node (Mono reports keys as Unknown).
            if (quiet == 0 && e.Node is UltraTreeNode node && node != ActiveNode)
            {
                selected = node;
                AfterSelect?.Invoke(this, new SelectEventArgs(SelectedNodes));
            }
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            base.OnBeforeExpand(e);
            CancelableNodeEventArgs args = new CancelableNodeEventArgs(e.Node as UltraTreeNode);
            BeforeExpand?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            AfterExpand?.Invoke(this, new NodeEventArgs(e.Node as UltraTreeNode));
        }

        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
            base.OnAfterCollapse(e);
            AfterCollapse?.Invoke(this, new NodeEventArgs(e.Node as UltraTreeNode));
        }
    }
}
