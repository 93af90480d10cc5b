// Stand-in for the Infragistics WinForms suite (tool properties of Infragistics.Win.UltraWinToolbars), written from this program's callers only.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// The properties a tool shares with every instance of it (in the ribbon, toolbars and
    /// menus): one object per key. Changes show at once on the tool's items.
    /// </summary>
    public class SharedProps
    {
        private string caption;
        private bool enabled = true;
        private bool visible = true;
        private string toolTipText;
        private ToolDisplayStyle displayStyle;
        private readonly AppearancesSmall appearancesSmall = new AppearancesSmall();
        private readonly AppearancesLarge appearancesLarge = new AppearancesLarge();

        internal SharedProps(ToolBase owner)
        {
            Owner = owner;
        }

        internal ToolBase Owner { get; private set; }

        public string Caption
        {
            get { return caption ?? string.Empty; }
            set { caption = value; Changed(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Changed(); }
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

        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; Changed(); }
        }

        public ToolDisplayStyle DisplayStyle
        {
            get { return displayStyle; }
            set { displayStyle = value; Changed(); }
        }

        public string Category { get; set; }
        public int Width { get; set; }
        public int MaxWidth { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearancesSmall AppearancesSmall
        {
            get { return appearancesSmall; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearancesLarge AppearancesLarge
        {
            get { return appearancesLarge; }
        }

        private void Changed()
        {
            if (Owner != null) Owner.RefreshViews();
        }
    }

    /// <summary>The properties of one placement of a tool (in one group, toolbar or menu).</summary>
    public class InstanceProps
    {
        private readonly ToolBase owner;
        private string caption;
        private bool isFirstInGroup;

        internal InstanceProps(ToolBase owner)
        {
            this.owner = owner;
        }

        /// <summary>A caption for this placement only (null uses the shared caption).</summary>
        public string Caption
        {
            get { return caption; }
            set { caption = value; owner.RefreshViews(); }
        }

        /// <summary>Starts a new group: a separator goes before this placement.</summary>
        public bool IsFirstInGroup
        {
            get { return isFirstInGroup; }
            set { isFirstInGroup = value; owner.OnLayoutChanged(); }
        }

        public int Width { get; set; }
        public RibbonToolSize PreferredSizeOnRibbon { get; set; }
        public RibbonToolSize MinimumSizeOnRibbon { get; set; }
        public DefaultableBoolean Spring { get; set; }
    }

    public class AppearancesSmall
    {
        private Appearance appearance = new Appearance();

        public Appearance Appearance
        {
            get { return appearance; }
            set { appearance = value ?? new Appearance(); }
        }
    }

    public class AppearancesLarge
    {
        private Appearance appearance = new Appearance();

        public Appearance Appearance
        {
            get { return appearance; }
            set { appearance = value ?? new Appearance(); }
        }
    }
}
