// Stand-in for the Infragistics WinForms suite (Infragistics.Win.UltraWinToolbars.UltraToolbarsManager), written from this program's callers only.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public class ToolbarSettings
    {
        /// <summary>
        /// In this stub these settings are only stored and nothing reads them, unlike Infragistics,
        /// where they govern customizing, docking, floating and hiding of toolbars.
        /// </summary>
        public DefaultableBoolean AllowCustomize { get; set; }
        public DefaultableBoolean AllowDockBottom { get; set; }
        public DefaultableBoolean AllowDockLeft { get; set; }
        public DefaultableBoolean AllowDockRight { get; set; }
        public DefaultableBoolean AllowFloating { get; set; }
        public DefaultableBoolean AllowHiding { get; set; }
        public bool ForceSerialization { get; set; }
    }

    public class MenuSettings
    {
        public bool ForceSerialization { get; set; }
    }

    /// <summary>
    /// Holds the tools, toolbars and ribbon of a form and shows them as real ToolStrips in the
    /// form's top dock area (or docked at the top of DockWithinContainer). Clicking an item raises
    /// ToolClick with the tool; value changes raise ToolValueChanged. Rebuilt when tools, groups
    /// or toolbars change; SharedProps changes show at once.
    /// </summary>
    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private readonly RootToolsCollection tools;
        private readonly UltraToolbarsCollection toolbars;
        private readonly OptionSetsCollection optionSets;
        private readonly Ribbon ribbon;
        private readonly List<UltraToolbarsDockArea> dockAreas = new List<UltraToolbarsDockArea>();
        private readonly List<ToolStrip> strips = new List<ToolStrip>();
        private readonly List<ToolBase> viewOwners = new List<ToolBase>();
        private ContainerControl dockWithinContainer;
        private bool initializing;
        private bool rebuildPending;
        private bool enabled = true;
        private int dispatching;

        public UltraToolbarsManager()
        {
            tools = new RootToolsCollection(this);
            toolbars = new UltraToolbarsCollection(this);
            optionSets = new OptionSetsCollection(this);
            ribbon = new Ribbon(this);
            ToolbarSettings = new ToolbarSettings();
            MenuSettings = new MenuSettings();
        }

        public UltraToolbarsManager(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public event ToolClickEventHandler ToolClick;
        public event ToolEventHandler ToolValueChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RootToolsCollection Tools
        {
            get { return tools; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UltraToolbarsCollection Toolbars
        {
            get { return toolbars; }
        }

        public OptionSetsCollection OptionSets
        {
            get { return optionSets; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Ribbon Ribbon
        {
            get { return ribbon; }
        }

        public ToolbarSettings ToolbarSettings { get; private set; }
        public MenuSettings MenuSettings { get; private set; }

        /// <summary>The form (or container) the toolbars are shown on.</summary>
        public ContainerControl DockWithinContainer
        {
            get { return dockWithinContainer; }
            set
            {
                dockWithinContainer = value;
                RequestRebuild();
            }
        }

        public Type DockWithinContainerBaseType { get; set; }

        /// <summary>Asked, when the ribbon is built, whether its application menu button is created.</summary>
        public IUIElementCreationFilter CreationFilter
        {
            get { return creationFilter; }
            set
            {
                creationFilter = value;
                RequestRebuild();
            }
        }

        private IUIElementCreationFilter creationFilter;

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                foreach (ToolStrip s in strips) s.Enabled = value;
            }
        }

        /// <summary>
        /// In this stub DesignerFlags through ShowShortcutsInToolTips are only stored and nothing
        /// reads them, while Infragistics uses settings such as Style, LockToolbars and
        /// ShowShortcutsInToolTips to change how toolbars look and behave.
        /// </summary>
        public int DesignerFlags { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public ToolbarStyle Style { get; set; }
        public bool Office2007UICompatibility { get; set; }
        public bool LockToolbars { get; set; }
        public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }
        public bool ShowShortcutsInToolTips { get; set; }

        /// <summary>Gives the control a context menu made of the popup menu tool with the key (none if there is no such tool).</summary>
        public void SetContextMenuUltra(Control control, string popupMenuKey)
        {
            if (control == null) return;
            PopupMenuTool popup = string.IsNullOrEmpty(popupMenuKey) ? null : tools.FindOrAdopt(popupMenuKey) as PopupMenuTool;
            if (popup == null)
            {
                control.ContextMenuStrip = null;
                return;
            }
            // Here the menu is a WinForms ContextMenuStrip that is refilled from the popup tool's
            // current tools each time it opens, and an empty menu is cancelled, whereas
            // Infragistics shows its own popup menu.
            ContextMenuStrip cms = new ContextMenuStrip();
            cms.Items.Add(new ToolStripMenuItem(popup.SharedProps.Caption));
            cms.Opening += (s, e) =>
            {
                cms.Items.Clear();
                FillMenu(cms.Items, popup.EffectiveTools);
                e.Cancel = cms.Items.Count == 0;
            };
            control.ContextMenuStrip = cms;
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            AdoptOrphans();
            if (rebuildPending) RequestRebuild();
        }

        /// <summary>
        /// Once initialization is over, every placed tool (in ribbon groups, toolbars, the
        /// application menu and menus) whose key has no root tool becomes that key's root.
        /// True when any tool was adopted.
        /// </summary>
        internal bool AdoptOrphans()
        {
            if (initializing) return false;
            bool any = false;
            HashSet<ToolsCollection> seen = new HashSet<ToolsCollection>();
            List<ToolsCollection> queue = new List<ToolsCollection>();
            foreach (RibbonTab tab in ribbon.Tabs)
            {
                foreach (RibbonGroup g in tab.Groups) queue.Add(g.Tools);
            }
            foreach (UltraToolbar tb in toolbars) queue.Add(tb.Tools);
            queue.Add(ribbon.ApplicationMenu.ToolAreaLeft.Tools);
            queue.Add(ribbon.ApplicationMenu.FooterToolbar.Tools);
            foreach (ToolBase root in tools)
            {
                PopupMenuTool p = root as PopupMenuTool;
                if (p != null) queue.Add(p.Tools);
            }
            for (int i = 0; i < queue.Count; i++)
            {
                ToolsCollection c = queue[i];
                if (!seen.Add(c)) continue;
                foreach (ToolBase t in c.ToArray())
                {
                    if (t.Manager == null && tools.Find(t.Key) == null)
                    {
                        tools.Adopt(t);
                        any = true;
                    }
                    PopupMenuTool p = t as PopupMenuTool;
                    if (p != null) queue.Add(p.Tools);
                }
            }
            return any;
        }

        internal void RegisterDockArea(UltraToolbarsDockArea area)
        {
            if (!dockAreas.Contains(area)) dockAreas.Add(area);
            RequestRebuild();
        }

        internal void UnregisterDockArea(UltraToolbarsDockArea area)
        {
            dockAreas.Remove(area);
        }

        internal void OnToolClick(ToolClickEventArgs e)
        {
            if (!enabled) return;
            dispatching++;
            try
            {
                ToolClickEventHandler h = ToolClick;
                if (h != null) h(this, e);
            }
            finally
            {
                dispatching--;
            }
        }

        internal void OnToolValueChanged(ToolEventArgs e)
        {
            dispatching++;
            try
            {
                ToolEventHandler h = ToolValueChanged;
                if (h != null) h(this, e);
            }
            finally
            {
                dispatching--;
            }
        }

        /// <summary>Rebuilds the tool strips now, or once initialization ends (or the current event returns).</summary>
        internal void RequestRebuild()
        {
            if (initializing || dockWithinContainer == null)
            {
                rebuildPending = true;
                return;
            }
            if (dispatching > 0 && dockWithinContainer.IsHandleCreated)
            {
                if (rebuildPending) return;
                rebuildPending = true;
                dockWithinContainer.BeginInvoke((MethodInvoker)delegate
                {
                    if (rebuildPending) Rebuild();
                });
                return;
            }
            Rebuild();
        }

        /// <summary>Fills menu items from placed tools (separators before IsFirstInGroup tools).</summary>
        internal void FillMenu(ToolStripItemCollection items, ToolsCollection placed)
        {
            foreach (ToolBase inst in placed)
            {
                if (inst.InstanceProps.IsFirstInGroup && items.Count > 0) items.Add(new ToolStripSeparator());
                items.Add(CreateRenderedItem(inst, false, true));
            }
        }

        private ToolStripItem CreateRenderedItem(ToolBase inst, bool large, bool inMenu)
        {
            ToolBase root = inst.Root;
            inst.RenderLarge = large;
            ToolStripItem item = root.CreateItem(inst, large, inMenu);
            item.Tag = inst;
            item.Name = inst.Key;
            if (large)
            {
                item.TextImageRelation = TextImageRelation.ImageAboveText;
                item.ImageScaling = ToolStripItemImageScaling.None;
            }
            root.AddView(item);
            if (!viewOwners.Contains(root)) viewOwners.Add(root);
            root.UpdateView(item, inst);
            return item;
        }

        private void Rebuild()
        {
            rebuildPending = false;
            if (dockWithinContainer == null) return;
            AdoptOrphans();
            foreach (ToolBase owner in viewOwners) owner.ClearViews();
            viewOwners.Clear();

            foreach (ToolStrip old in strips)
            {
                if (old.Parent != null) old.Parent.Controls.Remove(old);
                old.Items.Clear();
            }
            strips.Clear();

            // The ribbon's tabs and groups are flattened into one ToolStrip, with tab captions as
            // bold labels and groups split by separators, instead of the tabbed ribbon
            // Infragistics draws.
            if (ribbon.Visible) strips.Add(BuildRibbonStrip());
            foreach (UltraToolbar tb in toolbars)
            {
                if (!tb.Visible) continue;
                strips.Add(BuildToolbarStrip(tb));
            }
            foreach (ToolStrip s in strips) s.Enabled = enabled;
            Place();
        }

        private ToolStrip BuildRibbonStrip()
        {
            ToolStrip strip = new ToolStrip();
            strip.Name = "Ribbon";
            strip.GripStyle = ToolStripGripStyle.Hidden;
            strip.ImageScalingSize = new Size(24, 24);
            strip.CanOverflow = true;

            if (HasTools(ribbon.ApplicationMenu) && ShowApplicationMenu())
            {
                ToolStripDropDownButton file = new ToolStripDropDownButton("File");
                file.Name = "ApplicationMenu";
                file.ShowDropDownArrow = true;
                FillMenu(file.DropDownItems, ribbon.ApplicationMenu.ToolAreaLeft.Tools);
                if (ribbon.ApplicationMenu.FooterToolbar.Tools.Count > 0)
                {
                    file.DropDownItems.Add(new ToolStripSeparator());
                    FillMenu(file.DropDownItems, ribbon.ApplicationMenu.FooterToolbar.Tools);
                }
                strip.Items.Add(file);
            }

            bool manyTabs = ribbon.Tabs.Count > 1;
            foreach (RibbonTab tab in ribbon.Tabs)
            {
                if (manyTabs)
                {
                    if (strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                    ToolStripLabel tabLabel = new ToolStripLabel(tab.Caption);
                    tabLabel.Font = new Font(strip.Font, FontStyle.Bold);
                    strip.Items.Add(tabLabel);
                }
                foreach (RibbonGroup group in tab.Groups)
                {
                    if (!group.Visible || group.Tools.Count == 0) continue;
                    if (strip.Items.Count > 0)
                    {
                        ToolStripSeparator sep = new ToolStripSeparator();
                        sep.Name = "sep_" + group.Key;
                        sep.ToolTipText = group.Caption;
                        strip.Items.Add(sep);
                    }
                    bool firstInGroup = true;
                    foreach (ToolBase inst in group.Tools)
                    {
                        if (inst.InstanceProps.IsFirstInGroup && !firstInGroup) strip.Items.Add(new ToolStripSeparator());
                        bool large = inst.InstanceProps.PreferredSizeOnRibbon == RibbonToolSize.Large
                            || (inst.InstanceProps.PreferredSizeOnRibbon == RibbonToolSize.Default && group.PreferredToolSize == RibbonToolSize.Large);
                        ToolStripItem item = CreateRenderedItem(inst, large, false);
                        if (string.IsNullOrEmpty(item.ToolTipText) || item.ToolTipText == item.Text)
                            item.ToolTipText = group.Caption + ": " + item.Text;
                        strip.Items.Add(item);
                        firstInGroup = false;
                    }
                }
            }
            return strip;
        }

        private ToolStrip BuildToolbarStrip(UltraToolbar tb)
        {
            ToolStrip strip = new ToolStrip();
            strip.Name = tb.Key;
            strip.Text = tb.Text;
            strip.GripStyle = ToolStripGripStyle.Hidden;
            strip.Dock = DockStyle.Top;
            bool first = true;
            foreach (ToolBase inst in tb.Tools)
            {
                if (inst.InstanceProps.IsFirstInGroup && !first) strip.Items.Add(new ToolStripSeparator());
                strip.Items.Add(CreateRenderedItem(inst, false, false));
                first = false;
            }
            return strip;
        }

        private static bool HasTools(ApplicationMenu menu)
        {
            return menu.ToolAreaLeft.Tools.Count + menu.FooterToolbar.Tools.Count > 0;
        }

        /// <summary>
        /// Lets the creation filter see the ribbon's elements: the application menu button is an
        /// <see cref="ApplicationMenuButtonUIElement"/> child of a <see cref="RibbonUIElement"/>; a
        /// filter that handles the creation itself or removes that child hides the menu.
        /// </summary>
        private bool ShowApplicationMenu()
        {
            // Infragistics passes every UI element it creates through the creation filter, but
            // this stub builds just these two elements for it and uses the filter only to decide
            // on the application menu button.
            IUIElementCreationFilter filter = CreationFilter;
            if (filter == null) return true;
            RibbonUIElement parent = new RibbonUIElement(ribbon);
            if (filter.BeforeCreateChildElements(parent)) return parent.ChildElements.Count > 0;
            ApplicationMenuButtonUIElement button = new ApplicationMenuButtonUIElement(parent, ribbon.ApplicationMenu);
            filter.AfterCreateChildElements(parent);
            return parent.ChildElements.Contains(button);
        }

        private void Place()
        {
            UltraToolbarsDockArea top = null;
            // Only the first top dock area gets strips, and every other area, including bottom,
            // left and right ones, is emptied. Infragistics lets toolbars dock on any edge, but
            // here they never show elsewhere.
            foreach (UltraToolbarsDockArea a in dockAreas)
            {
                if (a.IsDisposed) continue;
                if (a.DockedPosition == DockedPosition.Top && top == null) top = a;
                else a.ShowStrips(new ToolStrip[0]);
            }
            if (top != null)
            {
                top.ShowStrips(strips);
            }
            else
            {
                for (int i = strips.Count - 1; i >= 0; i--)
                {
                    strips[i].Dock = DockStyle.Top;
                    dockWithinContainer.Controls.Add(strips[i]);
                }
            }
        }
    }

    /// <summary>The ribbon's element, handed to a creation filter.</summary>
    public class RibbonUIElement : UIElement
    {
        public RibbonUIElement(Ribbon ribbon)
        {
            Context = ribbon;
        }
    }

    /// <summary>The element of the ribbon's application (file) menu button.</summary>
    public class ApplicationMenuButtonUIElement : UIElement
    {
        public ApplicationMenuButtonUIElement(UIElement parent, ApplicationMenu menu) : base(parent, Rectangle.Empty, menu)
        {
        }
    }

    /// <summary>
    /// One edge of the form where toolbars dock. The manager puts its tool strips into the top
    /// area; the area takes their height (and no room when there are none).
    /// </summary>
    public class UltraToolbarsDockArea : Control
    {
        private UltraToolbarsManager manager;
        private DockedPosition dockedPosition;

        public UltraToolbarsDockArea()
        {
            Dock = DockStyle.Top;
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return manager; }
            set
            {
                if (manager != null) manager.UnregisterDockArea(this);
                manager = value;
                if (manager != null) manager.RegisterDockArea(this);
            }
        }

        public DockedPosition DockedPosition
        {
            get { return dockedPosition; }
            set
            {
                dockedPosition = value;
                switch (value)
                {
                    case DockedPosition.Bottom: Dock = DockStyle.Bottom; break;
                    case DockedPosition.Left: Dock = DockStyle.Left; break;
                    case DockedPosition.Right: Dock = DockStyle.Right; break;
                    case DockedPosition.Top: Dock = DockStyle.Top; break;
                    default: Dock = DockStyle.None; break;
                }
            }
        }

        public int InitialResizeAreaExtent { get; set; }

        internal void ShowStrips(IList<ToolStrip> list)
        {
            SuspendLayout();
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                if (Controls[i] is ToolStrip) Controls.RemoveAt(i);
            }
            int extent = 0;
            for (int i = list.Count - 1; i >= 0; i--)
            {
                ToolStrip s = list[i];
                s.Dock = Dock == DockStyle.Left || Dock == DockStyle.Right ? Dock : DockStyle.Top;
                Controls.Add(s);
            }
            foreach (ToolStrip s in list) extent += Dock == DockStyle.Left || Dock == DockStyle.Right ? s.PreferredSize.Width : Math.Max(s.PreferredSize.Height, s.Height);
            if (Dock == DockStyle.Left || Dock == DockStyle.Right) Width = extent;
            else Height = extent;
            ResumeLayout(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && manager != null) manager.UnregisterDockArea(this);
            base.Dispose(disposing);
        }
    }
}
