// Stand-in for the Infragistics WinForms suite (tabs of Infragistics.Win.UltraWinTabControl), written from this program's callers only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    /// <summary>One tab: its key, caption and page. Hidden tabs drop out of the tab strip.</summary>
    public class UltraTab
    {
        private string text;
        private bool visible = true;
        private bool enabled = true;
        private UltraTabPageControl tabPage;
        private Appearance appearance;

        public UltraTab()
        {
        }

        public UltraTab(string key, string text)
        {
            Key = key;
            this.text = text;
        }

        public string Key { get; set; }

        public string Text
        {
            get { return text ?? string.Empty; }
            set
            {
                text = value;
                if (tabPage != null) tabPage.Text = Text;
            }
        }

        public UltraTabPageControl TabPage
        {
            get
            {
                if (tabPage == null)
                {
                    tabPage = new UltraTabPageControl();
                    tabPage.Tab = this;
                    tabPage.Text = Text;
                }
                return tabPage;
            }
            set
            {
                tabPage = value;
                if (value != null)
                {
                    value.Tab = this;
                    value.Text = Text;
                }
                Changed();
            }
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

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                if (tabPage != null) tabPage.Enabled = value;
            }
        }

        /// <summary>Whether this is the control's selected tab; setting true selects it.</summary>
        public bool Selected
        {
            get { return TabControl != null && TabControl.SelectedTab == this; }
            set { if (value && TabControl != null) TabControl.SelectedTab = this; }
        }

        public Appearance Appearance
        {
            // The appearance is created on first read and then only kept. Nothing in this stub
            // applies it to how the tab is drawn, whereas in the suite it sets the tab's look.
            get { return appearance ?? (appearance = new Appearance()); }
            set { appearance = value; }
        }

        public UltraTabControl TabControl { get; internal set; }

        private void Changed()
        {
            if (TabControl != null) TabControl.SyncPages();
        }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>The tabs of a tab control. Keys ignore case.</summary>
    public class UltraTabsCollection : IEnumerable<UltraTab>, IEnumerable
    {
        private readonly List<UltraTab> tabs = new List<UltraTab>();
        private readonly UltraTabControl owner;

        internal UltraTabsCollection(UltraTabControl owner)
        {
            this.owner = owner;
        }

        public UltraTab this[int index]
        {
            get { return tabs[index]; }
        }

        /// <summary>The tab with the key (ignoring case); failing that, the tab with that caption.</summary>
        public UltraTab this[string key]
        {
            get
            {
                UltraTab t = Find(key);
                if (t == null) throw new ArgumentException("No tab with key '" + key + "'.", "key");
                return t;
            }
        }

        public UltraTab Find(string key)
        {
            foreach (UltraTab t in tabs)
            {
                if (string.Equals(t.Key, key, StringComparison.OrdinalIgnoreCase)) return t;
            }
            foreach (UltraTab t in tabs)
            {
                if (string.IsNullOrEmpty(t.Key) && string.Equals(t.Text, key, StringComparison.OrdinalIgnoreCase)) return t;
            }
            foreach (UltraTab t in tabs)
            {
                if (string.Equals(t.Text, key, StringComparison.OrdinalIgnoreCase)) return t;
            }
            return null;
        }

        public bool Exists(string key)
        {
            foreach (UltraTab t in tabs)
            {
                if (string.Equals(t.Key, key, StringComparison.OrdinalIgnoreCase)) return true;
            }
            return false;
        }

        public UltraTab Add(string key, string text)
        {
            UltraTab t = new UltraTab(key, text);
            Add(t);
            return t;
        }

        public UltraTab Add(string key)
        {
            return Add(key, key);
        }

        public int Add(UltraTab tab)
        {
            tab.TabControl = owner;
            tabs.Add(tab);
            owner.SyncPages();
            return tabs.Count - 1;
        }

        public void AddRange(UltraTab[] range)
        {
            foreach (UltraTab t in range)
            {
                t.TabControl = owner;
                tabs.Add(t);
            }
            owner.SyncPages();
        }

        public IEnumerator<UltraTab> GetEnumerator()
        {
            return tabs.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return tabs.GetEnumerator();
        }
    }

    /// <summary>The page of one tab (a TabPage, so it can live in the tab control).</summary>
    public class UltraTabPageControl : TabPage
    {
        public UltraTab Tab { get; internal set; }

        /// <summary>
        /// Controls put on the page after the shared controls page moved in (the designer fills
        /// the pages after selecting the first tab) stay in front of it.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            foreach (Control c in Controls)
            {
                if (c is UltraTabSharedControlsPage && c != e.Control)
                {
                    c.SendToBack();
                    break;
                }
            }
        }
    }

    /// <summary>Controls shown on every tab: the page moves to whichever tab is selected.</summary>
    public class UltraTabSharedControlsPage : Panel
    {
    }

    public class SelectedTabChangedEventArgs : EventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab tab)
        {
            Tab = tab;
        }

        public UltraTab Tab { get; private set; }
    }

    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);
}
