// Stand-in for the Infragistics WinForms suite (Infragistics.Win.UltraWinTree), written from this program's callers only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    public enum NodeStyle
    {
        Default = 0,
        Standard = 1,
        CheckBox = 2,
        CheckBoxTriState = 3,
        OptionButton = 4,
        Synchronized = 5,
    }

    public enum UltraTreeDisplayStyle
    {
        Standard = 0,
        WindowsVista = 1,
    }

    public enum TreeEventIds
    {
        BeforeCheck = 0,
        AfterCheck = 1,
        AfterCheckStateCommitted = 2,
        BeforeSelect = 3,
        AfterSelect = 4,
        BeforeActivate = 5,
        AfterActivate = 6,
        BeforeExpand = 7,
        AfterExpand = 8,
    }

    /// <summary>Default settings for the nodes of a tree.</summary>
    public class Override
    {
        public DefaultableBoolean LabelEdit { get; set; }
        public NodeStyle NodeStyle { get; set; }
    }

    /// <summary>Turns events of a tree on and off.</summary>
    public class TreeEventManager
    {
        private readonly HashSet<TreeEventIds> disabled = new HashSet<TreeEventIds>();

        public void SetEnabled(TreeEventIds id, bool enabled)
        {
            if (enabled) disabled.Remove(id);
            else disabled.Add(id);
        }

        public bool IsEnabled(TreeEventIds id)
        {
            return !disabled.Contains(id);
        }
    }

    public class BeforeCheckEventArgs : CancelEventArgs
    {
        public BeforeCheckEventArgs(UltraTreeNode node)
        {
            TreeNode = node;
        }

        public UltraTreeNode TreeNode { get; private set; }
    }

    public delegate void BeforeCheckEventHandler(object sender, BeforeCheckEventArgs e);

    /// <summary>
    /// A node with a key and a three-way check state (shown as checked for Checked, unchecked
    /// for Unchecked, and checked in grey for Indeterminate).
    /// </summary>
    public class UltraTreeNode : TreeNode
    {
        private readonly TreeNodesCollection nodes;
        private CheckState checkedState;

        public UltraTreeNode()
        {
            nodes = new TreeNodesCollection(base.Nodes);
        }

        public UltraTreeNode(string key, string text) : this()
        {
            Name = key;
            Text = text;
        }

        public string Key
        {
            get { return Name; }
            set { Name = value; }
        }

        public new TreeNodesCollection Nodes
        {
            get { return nodes; }
        }

        public CheckState CheckedState
        {
            get { return checkedState; }
            set
            {
                // Setting the state from code raises no BeforeCheck or AfterCheck in this stub,
                // while Infragistics raises its check events for such changes too.
                checkedState = value;
                ShowCheckedState();
            }
        }

        public bool HasNodes
        {
            get { return nodes.Count > 0; }
        }

        public bool Selected
        {
            get { return TreeView != null && TreeView.SelectedNode == this; }
            set
            {
                if (TreeView == null) return;
                // Selection is single here (the WinForms SelectedNode), unlike Infragistics, which
                // can keep several nodes selected.
                if (value) TreeView.SelectedNode = this;
                else if (TreeView.SelectedNode == this) TreeView.SelectedNode = null;
            }
        }

        public bool IsActive
        {
            // Active and selected are one node here; Infragistics tracks the active node apart
            // from the selection.
            get { return Selected; }
        }

        internal void ShowCheckedState()
        {
            UltraTree tree = TreeView as UltraTree;
            if (tree != null) tree.SettingCheck++;
            try
            {
                base.Checked = checkedState != CheckState.Unchecked;
                // An indeterminate node shows a ticked box with grey text here, where Infragistics
                // draws a greyed check box.
                ForeColor = checkedState == CheckState.Indeterminate ? SystemColors.GrayText : Color.Empty;
            }
            finally
            {
                if (tree != null) tree.SettingCheck--;
            }
        }
    }

    /// <summary>The child nodes of a tree or node. Keys ignore case.</summary>
    public class TreeNodesCollection : IEnumerable<UltraTreeNode>, IEnumerable
    {
        private readonly TreeNodeCollection inner;

        internal TreeNodesCollection(TreeNodeCollection inner)
        {
            this.inner = inner;
        }

        public int Count
        {
            get { return inner.Count; }
        }

        /// <summary>
        /// This stub accepts duplicate keys, and GetNodeByKey returns the first match; Infragistics
        /// rejects a key already in the tree.
        /// </summary>
        public UltraTreeNode Add(string key, string text)
        {
            UltraTreeNode node = new UltraTreeNode(key, text);
            Add(node);
            return node;
        }

        public void Add(UltraTreeNode node)
        {
            inner.Add(node);
            ShowStates(node);
        }

        public void AddRange(UltraTreeNode[] range)
        {
            foreach (UltraTreeNode n in range) Add(n);
        }

        public void Clear()
        {
            inner.Clear();
        }

        public IEnumerator<UltraTreeNode> GetEnumerator()
        {
            foreach (TreeNode n in inner)
            {
                UltraTreeNode u = n as UltraTreeNode;
                if (u != null) yield return u;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private static void ShowStates(UltraTreeNode node)
        {
            node.ShowCheckedState();
            foreach (UltraTreeNode c in node.Nodes) ShowStates(c);
        }
    }

    /// <summary>
    /// A tree of keyed nodes. With a check box node style, a click on a check box raises
    /// BeforeCheck (cancellable); if not cancelled the node's state moves Unchecked → Checked
    /// (→ Indeterminate for tri-state) → Unchecked.
    /// </summary>
    public class UltraTree : TreeView, ISupportInitialize
    {
        private readonly TreeNodesCollection nodes;
        private readonly TreeEventManager eventManager = new TreeEventManager();
        private Override overrideSettings = new Override();
        internal int SettingCheck;

        public UltraTree()
        {
            nodes = new TreeNodesCollection(base.Nodes);
            HideSelection = false;
        }

        public new event BeforeCheckEventHandler BeforeCheck;

        public new TreeNodesCollection Nodes
        {
            get { return nodes; }
        }

        public TreeEventManager EventManager
        {
            get { return eventManager; }
        }

        public Override Override
        {
            get { return overrideSettings; }
            set
            {
                overrideSettings = value ?? new Override();
                // Node style and label editing are read only when an Override is assigned, so
                // later changes to its properties show nothing here. OptionButton and Synchronized
                // give no option buttons.
                CheckBoxes = overrideSettings.NodeStyle == NodeStyle.CheckBox || overrideSettings.NodeStyle == NodeStyle.CheckBoxTriState;
                LabelEdit = overrideSettings.LabelEdit == DefaultableBoolean.True;
            }
        }

        /// <summary>The first root node (null when the tree is empty).</summary>
        public new UltraTreeNode TopNode
        {
            get { return base.Nodes.Count > 0 ? base.Nodes[0] as UltraTreeNode : null; }
        }

        public UltraTreeNode ActiveNode
        {
            get { return SelectedNode as UltraTreeNode; }
            set { SelectedNode = value; }
        }

        public UltraTreeNode GetNodeByKey(string key)
        {
            if (key == null) return null;
            TreeNode[] found = base.Nodes.Find(key, true);
            return found.Length > 0 ? found[0] as UltraTreeNode : null;
        }

        /// <summary>
        /// Only stored: the tree draws the same whatever DisplayStyle or ImageTransparentColor
        /// holds.
        /// </summary>
        public UltraTreeDisplayStyle DisplayStyle { get; set; }
        public Color ImageTransparentColor { get; set; }

        public Color NodeConnectorColor
        {
            get { return LineColor; }
            set { LineColor = value; }
        }

        public void BeginInit()
        {
            BeginUpdate();
        }

        public void EndInit()
        {
            EndUpdate();
        }

        protected override void OnBeforeCheck(TreeViewCancelEventArgs e)
        {
            if (SettingCheck > 0)
            {
                base.OnBeforeCheck(e);
                return;
            }
            // A user click: this tree decides the new state itself.
            e.Cancel = true;
            UltraTreeNode node = e.Node as UltraTreeNode;
            if (node == null) return;
            CheckState next;
            switch (node.CheckedState)
            {
                case CheckState.Unchecked: next = CheckState.Checked; break;
                case CheckState.Checked:
                    next = overrideSettings.NodeStyle == NodeStyle.CheckBoxTriState ? CheckState.Indeterminate : CheckState.Unchecked;
                    break;
                default: next = CheckState.Unchecked; break;
            }
            BeforeCheckEventArgs args = new BeforeCheckEventArgs(node);
            if (eventManager.IsEnabled(TreeEventIds.BeforeCheck))
            {
                BeforeCheckEventHandler h = BeforeCheck;
                if (h != null) h(this, args);
            }
            // Redraw the node's box from its state once the click is over (a cancelled click
            // must not leave the box toggled).
            BeginInvokeIfPossible(node.ShowCheckedState);
            if (args.Cancel) return;
            node.CheckedState = next;
        }

        private void BeginInvokeIfPossible(Action a)
        {
            if (IsHandleCreated) BeginInvoke(a);
        }
    }
}
