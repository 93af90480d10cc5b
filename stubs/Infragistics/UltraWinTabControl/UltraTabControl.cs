// Stand-in for the Infragistics WinForms suite (Infragistics.Win.UltraWinTabControl.UltraTabControl), written from this program's callers only.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle
    {
        Default = 0,
        Flat = 1,
        Excel = 2,
        Office2003 = 3,
        PropertyPage = 4,
        VisualStudio = 5,
        StateButtons = 6,
        VisualStudio2005 = 7,
        /// <summary>No tab strip: pages are switched by code (wizards).</summary>
        Wizard = 8,
        Office2007Ribbon = 9,
        NotePage = 10,
        NotePageFlat = 11,
    }

    public enum ViewStyle
    {
        Default = 0,
        Standard = 1,
        Office2003 = 2,
        VisualStudio2005 = 3,
        Office2007 = 4,
    }

    /// <summary>
    /// A tab control whose tabs are <see cref="UltraTab"/>s with keys. Only visible tabs show;
    /// selecting (by SelectedTab, ActiveTab or Tab.Selected) raises SelectedTabChanged. In the
    /// Wizard style the tab strip is hidden.
    /// </summary>
    public class UltraTabControl : TabControl, ISupportInitialize
    {
        /// <summary>
        /// The suite's tab control is not a WinForms TabControl, but this stub is one. Base members
        /// such as TabPages, ItemSize, Multiline and Alignment are therefore reachable here, and
        /// SyncPages keeps TabPages in step with the visible tabs.
        /// </summary>
        private readonly UltraTabsCollection tabs;
        private UltraTabSharedControlsPage sharedControlsPage;
        private UltraTabControlStyle style;
        private TabLayoutStyle tabLayoutStyle;
        private TabOrientation tabOrientation;
        private Size tabSize;
        private bool initializing;
        private bool syncing;
        private UltraTab lastSelected;
        private AppearanceBinding appearanceBinding;

        public UltraTabControl()
        {
            tabs = new UltraTabsCollection(this);
        }

        public event SelectedTabChangedEventHandler SelectedTabChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UltraTabsCollection Tabs
        {
            get { return tabs; }
        }

        /// <summary>The selected tab (null when none); setting it selects that tab.</summary>
        public new UltraTab SelectedTab
        {
            get
            {
                UltraTabPageControl page = base.SelectedTab as UltraTabPageControl;
                return page == null ? null : page.Tab;
            }
            set
            {
                if (value == null) return;
                if (value.TabControl != this) throw new ArgumentException("The tab is not in this control.");
                if (!value.Visible) return;
                SyncPages();
                base.SelectedTab = value.TabPage;
                CheckSelectionChanged();
            }
        }

        public UltraTab ActiveTab
        {
            get { return SelectedTab; }
            set { SelectedTab = value; }
        }

        public UltraTabSharedControlsPage SharedControlsPage
        {
            get { return sharedControlsPage; }
            set
            {
                sharedControlsPage = value;
                MoveSharedPage();
            }
        }

        /// <summary>The controls shown on every tab.</summary>
        public Control.ControlCollection SharedControls
        {
            get
            {
                if (sharedControlsPage == null) SharedControlsPage = new UltraTabSharedControlsPage();
                return sharedControlsPage.Controls;
            }
        }

        public UltraTabControlStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                ApplyStyle();
            }
        }

        public TabLayoutStyle TabLayoutStyle
        {
            get { return tabLayoutStyle; }
            set
            {
                tabLayoutStyle = value;
                // Only the choice between one row and several rows is taken from the layout style.
                // Fixed-width, size-to-fit and tabs-per-row layouts are not applied, although the
                // suite sizes tabs by them.
                Multiline = value >= TabLayoutStyle.MultiRowAutoSize;
            }
        }

        public TabOrientation TabOrientation
        {
            get { return tabOrientation; }
            set
            {
                tabOrientation = value;
                switch (value)
                {
                    case TabOrientation.BottomLeft:
                    case TabOrientation.BottomRight: Alignment = TabAlignment.Bottom; break;
                    case TabOrientation.LeftTop:
                    case TabOrientation.LeftBottom: Alignment = TabAlignment.Left; break;
                    case TabOrientation.RightTop:
                    case TabOrientation.RightBottom: Alignment = TabAlignment.Right; break;
                    // Each orientation maps only to a side of the control. The second part of
                    // TopRight, LeftBottom and the like is dropped, whereas in the suite it sets
                    // which end of that side the tabs start from.
                    default: Alignment = TabAlignment.Top; break;
                }
            }
        }

        public Size TabSize
        {
            get { return tabSize; }
            set
            {
                tabSize = value;
                ApplyStyle();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new Appearance Appearance
        {
            get { return Binding.Appearance; }
            set { Binding.Appearance = value; }
        }

        private AppearanceBinding Binding
        {
            get { return appearanceBinding ?? (appearanceBinding = new AppearanceBinding(this)); }
        }

        /// <summary>
        /// This property and the ones below it are only stored. Nothing in this stub reads them,
        /// whereas the suite uses them to draw and lay out the tab strip and the client area.
        /// </summary>
        public Appearance ClientAreaAppearance { get; set; } = new Appearance();
        public ViewStyle ViewStyle { get; set; }
        public int TabsPerRow { get; set; }
        public int MaxTabWidth { get; set; }
        public int MaxVisibleTabRows { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public bool UseAppStyling { get; set; } = true;
        public Color ImageTransparentColor { get; set; }
        public DefaultableBoolean ShowTabListButton { get; set; }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            SyncPages();
            ApplyStyle();
        }

        protected override Control.ControlCollection CreateControlsInstance()
        {
            return new PageCollection(this);
        }

        /// <summary>Makes the tab pages those of the visible tabs, in tab order.</summary>
        internal void SyncPages()
        {
            if (syncing) return;
            syncing = true;
            UltraTab selected = SelectedTab;
            try
            {
                List<TabPage> wanted = new List<TabPage>();
                foreach (UltraTab t in tabs)
                {
                    if (t.Visible) wanted.Add(t.TabPage);
                }
                for (int i = TabPages.Count - 1; i >= 0; i--)
                {
                    if (!wanted.Contains(TabPages[i])) TabPages.RemoveAt(i);
                }
                for (int i = 0; i < wanted.Count; i++)
                {
                    int at = TabPages.IndexOf(wanted[i]);
                    if (at == i) continue;
                    if (at >= 0) TabPages.RemoveAt(at);
                    TabPages.Insert(i, wanted[i]);
                }
                if (selected != null && selected.Visible && selected.TabControl == this) base.SelectedTab = selected.TabPage;
            }
            finally
            {
                syncing = false;
            }
            CheckSelectionChanged();
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (syncing || e.Cancel) return;
            UltraTabPageControl page = e.TabPage as UltraTabPageControl;
            UltraTab tab = page == null ? null : page.Tab;
            if (tab != null && !tab.Enabled) e.Cancel = true;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!syncing) CheckSelectionChanged();
        }

        private void CheckSelectionChanged()
        {
            UltraTab now = SelectedTab;
            if (now == lastSelected) return;
            lastSelected = now;
            // Without a handle the base control only notes the index and leaves the page it showed visible.
            foreach (TabPage page in TabPages) if (page != base.SelectedTab) ((Control)page).Visible = false;
            MoveSharedPage();
            if (initializing) return;
            SelectedTabChangedEventHandler h = SelectedTabChanged;
            if (h != null) h(this, new SelectedTabChangedEventArgs(now));
        }

        private void MoveSharedPage()
        {
            if (sharedControlsPage == null) return;
            TabPage page = base.SelectedTab;
            if (page == null) return;
            if (sharedControlsPage.Parent != page)
            {
                page.Controls.Add(sharedControlsPage);
                sharedControlsPage.Location = Point.Empty;
                sharedControlsPage.Dock = DockStyle.Fill;
                sharedControlsPage.BackColor = Color.Transparent;
                sharedControlsPage.SendToBack();
            }
        }

        private void ApplyStyle()
        {
            if (style == UltraTabControlStyle.Wizard)
            {
                Appearance2 = TabAppearance.FlatButtons;
                ItemSize = new Size(0, 1);
                SizeMode = TabSizeMode.Fixed;
            }
            else if (tabSize.Width > 0 && tabSize.Height > 0)
            {
                ItemSize = tabSize;
                SizeMode = TabSizeMode.Fixed;
            }
        }

        private TabAppearance Appearance2
        {
            set { base.Appearance = value; }
        }

        /// <summary>
        /// Takes the designer's Controls.Add of pages: a tab's page joins the tab strip through its
        /// tab, the shared controls page is kept aside.
        /// </summary>
        private sealed class PageCollection : TabControl.ControlCollection
        {
            private readonly UltraTabControl owner;

            public PageCollection(UltraTabControl owner) : base(owner)
            {
                this.owner = owner;
            }

            public override void Add(Control value)
            {
                UltraTabSharedControlsPage shared = value as UltraTabSharedControlsPage;
                if (shared != null)
                {
                    owner.sharedControlsPage = shared;
                    owner.MoveSharedPage();
                    return;
                }
                UltraTabPageControl page = value as UltraTabPageControl;
                if (page != null && !owner.syncing)
                {
                    if (page.Tab != null && page.Tab.TabControl == owner && page.Tab.Visible) owner.SyncPages();
                    return;
                }
                base.Add(value);
            }
        }
    }
}
