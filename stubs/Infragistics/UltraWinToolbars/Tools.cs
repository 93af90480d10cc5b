// Stand-in for the Infragistics WinForms suite (tools of Infragistics.Win.UltraWinToolbars), written from this program's callers only.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public class ToolEventArgs : EventArgs
    {
        public ToolEventArgs(ToolBase tool)
        {
            Tool = tool;
        }

        public ToolBase Tool { get; private set; }
    }

    public class ToolClickEventArgs : ToolEventArgs
    {
        public ToolClickEventArgs(ToolBase tool) : base(tool)
        {
        }
    }

    public class BeforeToolDropdownEventArgs : CancelEventArgs
    {
        public BeforeToolDropdownEventArgs(ToolBase tool)
        {
            Tool = tool;
        }

        public ToolBase Tool { get; private set; }
    }

    public delegate void ToolEventHandler(object sender, ToolEventArgs e);
    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    /// <summary>
    /// A tool. The tool in the manager's Tools collection with a key is the root; tools with the
    /// same key placed in groups, toolbars and menus are its instances and share its SharedProps
    /// (and state: checked, selected index…). Each placement becomes a real ToolStrip item.
    /// </summary>
    public abstract class ToolBase
    {
        private readonly SharedProps ownShared;
        private readonly InstanceProps instanceProps;
        /// <summary>
        /// RefreshViews reads this list from the root tool to update every ToolStrip item built for
        /// the key. Unlike this stub, the Infragistics library draws its tools with its own
        /// elements rather than as WinForms ToolStrip items.
        /// </summary>
        private readonly List<ToolStripItem> views = new List<ToolStripItem>();

        protected ToolBase(string key)
        {
            Key = key ?? string.Empty;
            ownShared = new SharedProps(this);
            instanceProps = new InstanceProps(this);
        }

        public string Key { get; private set; }

        /// <summary>Raised when the tool's value changes (a combo's selection, a state button's check).</summary>
        public event ToolEventHandler ToolValueChanged;

        /// <summary>The properties shared by all instances of this key (the same object as <see cref="SharedPropsInternal"/>).</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SharedProps SharedProps
        {
            get { return Root.ownShared; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SharedProps SharedPropsInternal
        {
            get { return SharedProps; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public InstanceProps InstanceProps
        {
            get { return instanceProps; }
        }

        /// <summary>The caption of this placement (instance caption, else the shared one).</summary>
        public string CaptionResolved
        {
            get { return string.IsNullOrEmpty(instanceProps.Caption) ? SharedProps.Caption : instanceProps.Caption; }
        }

        internal UltraToolbarsManager Manager { get; set; }

        /// <summary>Whether this placement is shown large (ribbon tools of large size).</summary>
        internal bool RenderLarge { get; set; }

        /// <summary>True while this placed tool stands in as the root of its key.</summary>
        internal bool Adopted { get; set; }

        internal ToolsCollection ParentCollection { get; set; }

        internal UltraToolbarsManager ResolveManager()
        {
            if (Manager != null) return Manager;
            return ParentCollection == null ? null : ParentCollection.ResolveManager();
        }

        internal ToolBase Root
        {
            get
            {
                if (Manager != null) return this;
                UltraToolbarsManager m = ResolveManager();
                if (m == null) return this;
                ToolBase r = m.Tools.Find(Key);
                return r ?? this;
            }
        }

        /// <summary>A new instance of this tool (same type and key) for another placement.</summary>
        internal ToolBase CreateInstance()
        {
            ToolBase copy = CreateInstanceCore();
            return copy;
        }

        protected abstract ToolBase CreateInstanceCore();

        /// <summary>Makes the ToolStrip item for a placement of this (root) tool.</summary>
        internal abstract ToolStripItem CreateItem(ToolBase instance, bool large, bool inMenu);

        internal void AddView(ToolStripItem item)
        {
            views.Add(item);
        }

        internal void ClearViews()
        {
            views.Clear();
        }

        /// <summary>Shows SharedProps (and state) changes on every item of this key.</summary>
        internal void RefreshViews()
        {
            ToolBase root = Root;
            foreach (ToolStripItem item in root.views.ToArray())
            {
                root.UpdateView(item, item.Tag as ToolBase ?? root);
            }
        }

        internal virtual void UpdateView(ToolStripItem item, ToolBase instance)
        {
            SharedProps sp = SharedProps;
            string caption = instance.CaptionResolved;
            item.Text = caption;
            item.ToolTipText = string.IsNullOrEmpty(sp.ToolTipText) ? caption : sp.ToolTipText;
            item.Enabled = sp.Enabled;
            item.Available = sp.Visible;
            Image img = GetImage(instance.RenderLarge);
            bool textOnly = sp.DisplayStyle == ToolDisplayStyle.TextOnlyAlways;
            if (img != null && !textOnly)
            {
                item.Image = img;
                item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            }
            else
            {
                item.Image = null;
                item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            }
        }

        internal Image GetImage(bool large)
        {
            SharedProps sp = SharedProps;
            Image small = sp.AppearancesSmall.Appearance.Image as Image;
            Image big = sp.AppearancesLarge.Appearance.Image as Image;
            return large ? (big ?? small) : (small ?? big);
        }

        internal void OnLayoutChanged()
        {
            UltraToolbarsManager m = ResolveManager();
            if (m != null) m.RequestRebuild();
        }

        internal void RaiseToolValueChanged(ToolBase instance)
        {
            ToolBase root = Root;
            UltraToolbarsManager m = ResolveManager();
            ToolEventArgs e = new ToolEventArgs(instance ?? root);
            object sender = (object)m ?? root;
            ToolEventHandler h = root.ToolValueChanged;
            if (h != null) h(sender, e);
            if (instance != null && instance != root)
            {
                h = instance.ToolValueChanged;
                if (h != null) h(sender, e);
            }
            if (m != null) m.OnToolValueChanged(e);
        }

        internal void RaiseToolClick(ToolBase instance)
        {
            UltraToolbarsManager m = ResolveManager();
            if (m != null) m.OnToolClick(new ToolClickEventArgs(instance ?? this));
        }

        public override string ToString()
        {
            return Key;
        }
    }

    /// <summary>A push button tool.</summary>
    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key)
        {
        }

        protected override ToolBase CreateInstanceCore()
        {
            return new ButtonTool(Key);
        }

        internal override ToolStripItem CreateItem(ToolBase instance, bool large, bool inMenu)
        {
            ToolStripItem item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            item.Click += delegate { instance.RaiseToolClick(instance); };
            return item;
        }
    }

    /// <summary>A button that stays pressed (checked). In an option set only one is checked at a time.</summary>
    public class StateButtonTool : ToolBase
    {
        private bool isChecked;

        public StateButtonTool(string key) : base(key)
        {
        }

        public StateButtonTool(string key, string optionSetKey) : base(key)
        {
            OptionSetKey = string.IsNullOrEmpty(optionSetKey) ? null : optionSetKey;
        }

        /// <summary>The key of the option set this tool belongs to (null when none).</summary>
        public string OptionSetKey { get; set; }

        public bool Checked
        {
            get { return ((StateButtonTool)Root).isChecked; }
            set { ((StateButtonTool)Root).SetChecked(value, this, false); }
        }

        /// <summary>Unchecks the tool.</summary>
        public void ResetChecked()
        {
            Checked = false;
        }

        public OptionSet OptionSet
        {
            get
            {
                StateButtonTool root = (StateButtonTool)Root;
                UltraToolbarsManager m = ResolveManager();
                if (m == null || root.OptionSetKey == null) return null;
                return m.OptionSets.Find(root.OptionSetKey);
            }
        }

        internal void SetChecked(bool value, ToolBase instance, bool byUser)
        {
            UltraToolbarsManager m = ResolveManager();
            OptionSet set = OptionSet;
            if (!value && isChecked && byUser && set != null && !set.AllowAllUp) return;
            if (isChecked == value) return;
            isChecked = value;
            if (value && set != null && m != null)
            {
                foreach (ToolBase t in m.Tools)
                {
                    StateButtonTool other = t as StateButtonTool;
                    if (other != null && other != this && other.isChecked
                        && string.Equals(other.OptionSetKey, OptionSetKey, StringComparison.OrdinalIgnoreCase))
                    {
                        other.isChecked = false;
                        other.RefreshViews();
                        other.RaiseToolValueChanged(other);
                    }
                }
            }
            RefreshViews();
            RaiseToolValueChanged(instance);
        }

        protected override ToolBase CreateInstanceCore()
        {
            return new StateButtonTool(Key, OptionSetKey);
        }

        internal override ToolStripItem CreateItem(ToolBase instance, bool large, bool inMenu)
        {
            ToolStripItem item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            item.Click += delegate
            {
                StateButtonTool root = (StateButtonTool)instance.Root;
                root.SetChecked(!root.isChecked, instance, true);
                instance.RaiseToolClick(instance);
            };
            return item;
        }

        internal override void UpdateView(ToolStripItem item, ToolBase instance)
        {
            base.UpdateView(item, instance);
            ToolStripButton b = item as ToolStripButton;
            if (b != null) b.Checked = isChecked;
            ToolStripMenuItem mi = item as ToolStripMenuItem;
            if (mi != null) mi.Checked = isChecked;
        }
    }

    public enum MenuDisplayStyle
    {
        DisplayCheckmark = 0,
        DisplayToolImage = 1,
    }

    /// <summary>A drop-down list tool over a <see cref="ValueList"/>; ToolValueChanged follows its selection.</summary>
    public class ComboBoxTool : ToolBase
    {
        private ValueList valueList;
        private int selectedIndex = -1;
        private string text;
        private bool updating;

        public ComboBoxTool(string key) : base(key)
        {
            ValueList = new ValueList();
        }

        public ValueList ValueList
        {
            get { return ((ComboBoxTool)Root).valueList; }
            set
            {
                ComboBoxTool root = (ComboBoxTool)Root;
                if (root.valueList != null) root.valueList.ValueListItems.Changed -= root.OnItemsChanged;
                root.valueList = value ?? new ValueList();
                root.valueList.ValueListItems.Changed += root.OnItemsChanged;
                root.selectedIndex = -1;
                root.RefreshViews();
            }
        }

        public int SelectedIndex
        {
            get
            {
                ComboBoxTool root = (ComboBoxTool)Root;
                return root.selectedIndex < root.valueList.ValueListItems.Count ? root.selectedIndex : -1;
            }
            set { ((ComboBoxTool)Root).SetSelectedIndex(value, this); }
        }

        public ValueListItem SelectedItem
        {
            get
            {
                int i = SelectedIndex;
                return i >= 0 ? ValueList.ValueListItems[i] : null;
            }
        }

        public string Text
        {
            get
            {
                ValueListItem item = SelectedItem;
                return item != null ? item.DisplayText : (((ComboBoxTool)Root).text ?? string.Empty);
            }
            set
            {
                ComboBoxTool root = (ComboBoxTool)Root;
                int i = root.valueList.FindStringExact(value);
                if (i >= 0) SelectedIndex = i;
                else
                {
                    root.text = value;
                    root.SetSelectedIndex(-1, this);
                }
            }
        }

        public DropDownStyle DropDownStyle { get; set; }

        internal void SetSelectedIndex(int index, ToolBase instance)
        {
            if (index < -1 || index >= valueList.ValueListItems.Count) index = -1;
            if (index == selectedIndex) return;
            selectedIndex = index;
            if (index >= 0) text = null;
            RefreshViews();
            RaiseToolValueChanged(instance);
        }

        private void OnItemsChanged(object sender, EventArgs e)
        {
            if (selectedIndex >= valueList.ValueListItems.Count) selectedIndex = -1;
            RefreshViews();
        }

        protected override ToolBase CreateInstanceCore()
        {
            return new ComboBoxTool(Key);
        }

        internal override ToolStripItem CreateItem(ToolBase instance, bool large, bool inMenu)
        {
            ToolStripComboBox cb = new ToolStripComboBox();
            cb.DropDownStyle = DropDownStyle == DropDownStyle.DropDown ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            cb.SelectedIndexChanged += delegate
            {
                ComboBoxTool root = (ComboBoxTool)instance.Root;
                if (root.updating) return;
                root.SetSelectedIndex(cb.SelectedIndex, instance);
            };
            return cb;
        }

        internal override void UpdateView(ToolStripItem item, ToolBase instance)
        {
            SharedProps sp = SharedProps;
            item.Enabled = sp.Enabled;
            item.Available = sp.Visible;
            item.ToolTipText = string.IsNullOrEmpty(sp.ToolTipText) ? instance.CaptionResolved : sp.ToolTipText;
            ToolStripComboBox cb = item as ToolStripComboBox;
            if (cb == null) return;
            int w = instance.InstanceProps.Width > 0 ? instance.InstanceProps.Width : sp.Width;
            if (w > 0) cb.Width = w;
            updating = true;
            try
            {
                cb.Items.Clear();
                foreach (ValueListItem v in valueList.ValueListItems) cb.Items.Add(v);
                int i = SelectedIndex;
                cb.SelectedIndex = i;
                if (i < 0 && cb.DropDownStyle == ComboBoxStyle.DropDown) cb.Text = text ?? string.Empty;
            }
            finally
            {
                updating = false;
            }
        }
    }

    /// <summary>A tool that opens a menu of other tools.</summary>
    public class PopupMenuTool : ToolBase, IToolsOwner
    {
        private readonly ToolsCollection tools;

        public PopupMenuTool(string key) : base(key)
        {
            tools = new ToolsCollection(this);
        }

        /// <summary>The tools of the menu.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ToolsCollection Tools
        {
            get { return tools; }
        }

        UltraToolbarsManager IToolsOwner.Manager
        {
            get { return ResolveManager(); }
        }

        void IToolsOwner.OnToolsChanged()
        {
            OnLayoutChanged();
        }

        /// <summary>The tools to show: this placement's own, else the root's.</summary>
        internal ToolsCollection EffectiveTools
        {
            get
            {
                if (tools.Count > 0) return tools;
                PopupMenuTool root = Root as PopupMenuTool;
                return root != null ? root.tools : tools;
            }
        }

        protected override ToolBase CreateInstanceCore()
        {
            return new PopupMenuTool(Key);
        }

        internal override ToolStripItem CreateItem(ToolBase instance, bool large, bool inMenu)
        {
            ToolStripDropDownItem item = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            PopupMenuTool popup = (PopupMenuTool)instance;
            // A dummy entry so the arrow shows; the real entries are built on each opening.
            item.DropDownItems.Add(new ToolStripMenuItem("..."));
            item.DropDown.Opening += (s, e) =>
            {
                UltraToolbarsManager m = popup.ResolveManager();
                item.DropDownItems.Clear();
                if (m != null) m.FillMenu(item.DropDownItems, popup.EffectiveTools);
                if (item.DropDownItems.Count == 0) e.Cancel = true;
            };
            return item;
        }
    }

    /// <summary>A tool that hosts a control of the form (found by ControlName).</summary>
    public class ControlContainerTool : ToolBase
    {
        private Control control;

        public ControlContainerTool(string key) : base(key)
        {
        }

        public string ControlName { get; set; }

        public bool CanSetWidth { get; set; }
        public VerticalDisplayStyle VerticalDisplayStyle { get; set; }

        protected override ToolBase CreateInstanceCore()
        {
            ControlContainerTool t = new ControlContainerTool(Key);
            t.ControlName = ControlName;
            return t;
        }

        internal override ToolStripItem CreateItem(ToolBase instance, bool large, bool inMenu)
        {
            ControlContainerTool cct = (ControlContainerTool)instance;
            Control c = ((ControlContainerTool)instance.Root).control;
            string name = !string.IsNullOrEmpty(cct.ControlName) ? cct.ControlName : ControlName;
            UltraToolbarsManager m = instance.ResolveManager();
            if (c == null && m != null && m.DockWithinContainer != null && !string.IsNullOrEmpty(name))
            {
                Control[] found = m.DockWithinContainer.Controls.Find(name, true);
                if (found.Length > 0) c = found[0];
            }
            if (c == null) return new ToolStripLabel();
            if (c.Parent is ToolStrip) c.Parent.Controls.Remove(c);
            ((ControlContainerTool)instance.Root).control = c;
            c.Visible = true;
            return new ControlHost(c);
        }

        /// <summary>
        /// Hosts the control at its own height, its strip growing to hold it (the base host sizes
        /// it to the strip's row and asks a panel for a preferred size of none).
        /// </summary>
        private sealed class ControlHost : ToolStripControlHost
        {
            private readonly int height;

            public ControlHost(Control c) : base(c)
            {
                height = c.Height;
            }

            public override Size GetPreferredSize(Size constrainingSize)
            {
                return new Size(Width, height);
            }

            protected override void OnBoundsChanged()
            {
                base.OnBoundsChanged();
                Control.Bounds = new Rectangle(Bounds.X, Bounds.Y, Width, height);
            }

            protected override void OnOwnerChanged(EventArgs e)
            {
                base.OnOwnerChanged(e);
                if (Owner != null) Owner.Height = Math.Max(Owner.Height, height + Margin.Vertical + Owner.Padding.Vertical);
            }
        }

        internal override void UpdateView(ToolStripItem item, ToolBase instance)
        {
            SharedProps sp = SharedProps;
            item.Enabled = sp.Enabled;
            item.Available = sp.Visible;
            int w = instance.InstanceProps.Width > 0 ? instance.InstanceProps.Width : sp.Width;
            if (w > 0 && item is ToolStripControlHost) item.Width = w;
        }
    }
}
