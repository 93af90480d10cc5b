// Stand-in for the Infragistics WinForms suite (Infragistics.Win.UltraWinToolbars.UltraToolbar), written from this program's callers only.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>A toolbar (or menu bar) of tools, shown as a tool strip.</summary>
    public class UltraToolbar : IToolsOwner
    {
        private readonly ToolsCollection tools;
        private bool visible = true;
        private string text;

        public UltraToolbar(string key)
        {
            Key = key;
            tools = new ToolsCollection(this);
        }

        public string Key { get; private set; }

        public string Text
        {
            get { return text ?? Key; }
            set { text = value; }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (Manager != null) Manager.RequestRebuild();
            }
        }

        /// <summary>The tools of the toolbar.</summary>
        public ToolsCollection Tools
        {
            get { return tools; }
        }

        /// <summary>The tools defined on this form (the same list as <see cref="Tools"/> here).</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ToolsCollection NonInheritedTools
        {
            get { return tools; }
        }

        /// <summary>
        /// DockedColumn and DockedRow are only stored in this stub. Strips are stacked in
        /// collection order, whereas Infragistics places a docked toolbar by these values.
        /// </summary>
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }

        internal UltraToolbarsManager Manager { get; set; }

        UltraToolbarsManager IToolsOwner.Manager
        {
            get { return Manager; }
        }

        void IToolsOwner.OnToolsChanged()
        {
            if (Manager != null) Manager.RequestRebuild();
        }
    }

    public class UltraToolbarsCollection : KeyedList<UltraToolbar>
    {
        private readonly UltraToolbarsManager manager;

        internal UltraToolbarsCollection(UltraToolbarsManager manager)
        {
            this.manager = manager;
        }

        protected override string KeyOf(UltraToolbar item)
        {
            return item.Key;
        }

        public void AddRange(UltraToolbar[] range)
        {
            foreach (UltraToolbar t in range)
            {
                t.Manager = manager;
                Items.Add(t);
            }
            manager.RequestRebuild();
        }
    }
}
