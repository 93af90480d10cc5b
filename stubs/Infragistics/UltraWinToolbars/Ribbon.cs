// Stand-in for the Infragistics WinForms suite (ribbon of Infragistics.Win.UltraWinToolbars), written from this program's callers only.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>The ribbon: tabs of groups of tools, shown as a tool strip at the top of the form.</summary>
    public class Ribbon
    {
        private readonly UltraToolbarsManager manager;
        private readonly RibbonTabCollection tabs;
        private bool visible;

        internal Ribbon(UltraToolbarsManager manager)
        {
            this.manager = manager;
            tabs = new RibbonTabCollection(this);
            ApplicationMenu = new ApplicationMenu(manager);
            ApplicationMenu2010 = new ApplicationMenu2010();
        }

        internal UltraToolbarsManager Manager
        {
            get { return manager; }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                manager.RequestRebuild();
            }
        }

        /// <summary>All ribbon tabs.</summary>
        public RibbonTabCollection Tabs
        {
            get { return tabs; }
        }

        /// <summary>The tabs defined on this form (the same list as <see cref="Tabs"/> here).</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RibbonTabCollection NonInheritedRibbonTabs
        {
            get { return tabs; }
        }
        public ApplicationMenu ApplicationMenu { get; private set; }
        public ApplicationMenu2010 ApplicationMenu2010 { get; private set; }
    }

    public class RibbonTabCollection : KeyedList<RibbonTab>
    {
        private readonly Ribbon ribbon;

        internal RibbonTabCollection(Ribbon ribbon)
        {
            this.ribbon = ribbon;
        }

        protected override string KeyOf(RibbonTab item)
        {
            return item.Key;
        }

        public void AddRange(RibbonTab[] range)
        {
            foreach (RibbonTab t in range)
            {
                t.Ribbon = ribbon;
                Items.Add(t);
            }
            ribbon.Manager.RequestRebuild();
        }
    }

    public class RibbonTab
    {
        private readonly RibbonGroupCollection groups;
        private string caption;

        public RibbonTab(string key)
        {
            Key = key;
            groups = new RibbonGroupCollection(this);
        }

        public RibbonTab(string key, string caption) : this(key)
        {
            this.caption = caption;
        }

        public string Key { get; private set; }

        public string Caption
        {
            get { return caption ?? Key; }
            set { caption = value; Changed(); }
        }

        public RibbonGroupCollection Groups
        {
            get { return groups; }
        }

        public RibbonGroupSettings GroupSettings { get; } = new RibbonGroupSettings();

        internal Ribbon Ribbon { get; set; }

        internal UltraToolbarsManager Manager
        {
            get { return Ribbon == null ? null : Ribbon.Manager; }
        }

        internal void Changed()
        {
            UltraToolbarsManager m = Manager;
            if (m != null) m.RequestRebuild();
        }
    }

    public class RibbonGroupSettings
    {
        public Appearance CaptionAppearance { get; set; } = new Appearance();
    }

    public class RibbonGroupCollection : KeyedList<RibbonGroup>
    {
        private readonly RibbonTab tab;

        internal RibbonGroupCollection(RibbonTab tab)
        {
            this.tab = tab;
        }

        protected override string KeyOf(RibbonGroup item)
        {
            return item.Key;
        }

        public void AddRange(RibbonGroup[] range)
        {
            foreach (RibbonGroup g in range)
            {
                g.Tab = tab;
                Items.Add(g);
            }
            tab.Changed();
        }

        /// <summary>Puts the group at the position (clamped to the end).</summary>
        public void Insert(int index, RibbonGroup group)
        {
            group.Tab = tab;
            if (index < 0) index = 0;
            if (index > Items.Count) index = Items.Count;
            Items.Insert(index, group);
            tab.Changed();
        }
    }

    /// <summary>A group of tools on a ribbon tab. Hiding it hides its tools.</summary>
    public class RibbonGroup : IToolsOwner
    {
        private readonly ToolsCollection tools;
        private bool visible = true;
        private string caption;

        public RibbonGroup(string key)
        {
            Key = key;
            tools = new ToolsCollection(this);
        }

        public RibbonGroup(string key, string caption) : this(key)
        {
            this.caption = caption;
        }

        public string Key { get; private set; }

        public string Caption
        {
            get { return caption ?? Key; }
            set { caption = value; Changed(); }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                Changed();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ToolsCollection Tools
        {
            get { return tools; }
        }

        public RibbonToolSize PreferredToolSize { get; set; }
        public int MergeOrder { get; set; }

        /// <summary>The tab holding this group (null while in none).</summary>
        public RibbonTab Tab { get; internal set; }

        internal UltraToolbarsManager Manager
        {
            get { return Tab == null ? null : Tab.Manager; }
        }

        UltraToolbarsManager IToolsOwner.Manager
        {
            get { return Manager; }
        }

        void IToolsOwner.OnToolsChanged()
        {
            Changed();
        }

        private void Changed()
        {
            UltraToolbarsManager m = Manager;
            if (m != null) m.RequestRebuild();
        }
    }

    /// <summary>The ribbon's application (file) menu.</summary>
    public class ApplicationMenu
    {
        internal ApplicationMenu(UltraToolbarsManager manager)
        {
            ToolAreaLeft = new UltraToolbar("ApplicationMenuLeft") { Manager = manager };
            FooterToolbar = new UltraToolbar("ApplicationMenuFooter") { Manager = manager };
        }

        public UltraToolbar ToolAreaLeft { get; private set; }
        public UltraToolbar FooterToolbar { get; private set; }
    }

    public class ApplicationMenu2010
    {
        public ApplicationMenu2010ContentArea ContentArea { get; } = new ApplicationMenu2010ContentArea();
        public Appearance HeaderAppearance { get; set; } = new Appearance();
    }

    public class ApplicationMenu2010ContentArea
    {
        public ApplicationMenu2010ContentAreaSettings Settings { get; } = new ApplicationMenu2010ContentAreaSettings();
    }

    public class ApplicationMenu2010ContentAreaSettings
    {
        public Appearance Appearance { get; set; } = new Appearance();
    }
}
