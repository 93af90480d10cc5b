// Stand-in for the Infragistics WinForms suite (tool collections of Infragistics.Win.UltraWinToolbars), written from this program's callers only.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>Something that holds placed tools (a ribbon group, a toolbar, a menu, an option set).</summary>
    internal interface IToolsOwner
    {
        UltraToolbarsManager Manager { get; }

        void OnToolsChanged();
    }

    /// <summary>A keyed list (keys ignore case) of tools, ribbon tabs, groups or toolbars.</summary>
    public abstract class KeyedList<T> : IEnumerable<T>, IEnumerable where T : class
    {
        protected readonly List<T> Items = new List<T>();

        protected abstract string KeyOf(T item);

        public int Count
        {
            get { return Items.Count; }
        }

        public T this[string key]
        {
            get
            {
                T item = Find(key);
                if (item == null) throw new ArgumentException("Key not found: '" + key + "'.", "key");
                return item;
            }
        }

        /// <summary>The item with the key (ignoring case), or null.</summary>
        public T Find(string key)
        {
            foreach (T item in Items)
            {
                if (string.Equals(KeyOf(item), key, StringComparison.OrdinalIgnoreCase)) return item;
            }
            return null;
        }

        internal T[] ToArray()
        {
            return Items.ToArray();
        }

        public IEnumerator<T> GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    /// <summary>The manager's tools: one root tool per key.</summary>
    public class RootToolsCollection : KeyedList<ToolBase>
    {
        private readonly UltraToolbarsManager manager;

        internal RootToolsCollection(UltraToolbarsManager manager)
        {
            this.manager = manager;
        }

        protected override string KeyOf(ToolBase item)
        {
            return item.Key;
        }

        /// <summary>
        /// The root tool with the key (ignoring case). A tool placed in a group, toolbar or menu
        /// whose key has no root becomes the root itself.
        /// </summary>
        public new ToolBase this[string key]
        {
            get
            {
                ToolBase t = FindOrAdopt(key);
                if (t == null) throw new ArgumentException("Key not found: '" + key + "'.", "key");
                return t;
            }
        }

        public bool Exists(string key)
        {
            return FindOrAdopt(key) != null;
        }

        internal ToolBase FindOrAdopt(string key)
        {
            ToolBase t = Find(key);
            if (t == null && manager.AdoptOrphans()) t = Find(key);
            return t;
        }

        public int Add(ToolBase tool)
        {
            if (tool == null) throw new ArgumentNullException("tool");
            ReleaseAdopted(tool.Key);
            if (Find(tool.Key) != null) throw new ArgumentException("A tool with key '" + tool.Key + "' already exists.", "tool");
            tool.Manager = manager;
            tool.Adopted = false;
            Items.Add(tool);
            manager.RequestRebuild();
            return Items.Count - 1;
        }

        public void AddRange(ToolBase[] tools)
        {
            if (tools == null) return;
            foreach (ToolBase t in tools)
            {
                if (t == null) continue;
                ReleaseAdopted(t.Key);
                if (Find(t.Key) != null) continue;
                t.Manager = manager;
                t.Adopted = false;
                Items.Add(t);
            }
            manager.RequestRebuild();
        }

        /// <summary>Makes a placed tool the root of its key (it had none).</summary>
        internal void Adopt(ToolBase tool)
        {
            tool.Manager = manager;
            tool.Adopted = true;
            Items.Add(tool);
        }

        /// <summary>A root given later replaces a placed tool that stood in as the root.</summary>
        private void ReleaseAdopted(string key)
        {
            ToolBase t = Find(key);
            if (t != null && t.Adopted)
            {
                Items.Remove(t);
                t.Manager = null;
                t.Adopted = false;
            }
        }
    }

    /// <summary>Tools placed in a ribbon group, toolbar, menu or option set.</summary>
    public class ToolsCollection : KeyedList<ToolBase>
    {
        private readonly IToolsOwner owner;

        internal ToolsCollection(IToolsOwner owner)
        {
            this.owner = owner;
        }

        protected override string KeyOf(ToolBase item)
        {
            return item.Key;
        }

        internal UltraToolbarsManager ResolveManager()
        {
            return owner == null ? null : owner.Manager;
        }

        public void AddRange(ToolBase[] tools)
        {
            if (tools == null) return;
            foreach (ToolBase t in tools)
            {
                if (t != null) Place(t);
            }
            owner.OnToolsChanged();
        }

        /// <summary>Places a new instance of the manager's tool with the key.</summary>
        public ToolBase AddTool(string key)
        {
            ToolBase t = NewInstance(key);
            Items.Add(t);
            owner.OnToolsChanged();
            return t;
        }

        public void AddToolRange(string[] keys)
        {
            if (keys == null) return;
            foreach (string k in keys) Items.Add(NewInstance(k));
            owner.OnToolsChanged();
        }

        private void Place(ToolBase tool)
        {
            if (tool.Manager != null)
            {
                // A root tool given directly: place an instance of it instead.
                ToolBase inst = tool.CreateInstance();
                inst.ParentCollection = this;
                Items.Add(inst);
                return;
            }
            tool.ParentCollection = this;
            Items.Add(tool);
        }

        private ToolBase NewInstance(string key)
        {
            UltraToolbarsManager m = ResolveManager();
            ToolBase root = m == null ? null : m.Tools.Find(key);
            if (root == null) throw new ArgumentException("The manager has no tool with key '" + key + "'.", "key");
            ToolBase t = root.CreateInstance();
            t.ParentCollection = this;
            return t;
        }
    }

    /// <summary>A set of state button tools of which at most one (exactly one unless AllowAllUp) is checked.</summary>
    public class OptionSet : IToolsOwner
    {
        private readonly UltraToolbarsManager manager;
        private readonly ToolsCollection tools;

        internal OptionSet(UltraToolbarsManager manager, bool allowAllUp, string key)
        {
            this.manager = manager;
            AllowAllUp = allowAllUp;
            Key = key;
            tools = new ToolsCollection(this);
        }

        public string Key { get; private set; }
        public bool AllowAllUp { get; set; }

        public ToolsCollection Tools
        {
            get { return tools; }
        }

        UltraToolbarsManager IToolsOwner.Manager
        {
            get { return manager; }
        }

        void IToolsOwner.OnToolsChanged()
        {
            foreach (ToolBase t in tools)
            {
                StateButtonTool root = t.Root as StateButtonTool;
                if (root != null) root.OptionSetKey = Key;
            }
        }
    }

    public class OptionSetsCollection : KeyedList<OptionSet>
    {
        private readonly UltraToolbarsManager manager;

        internal OptionSetsCollection(UltraToolbarsManager manager)
        {
            this.manager = manager;
        }

        protected override string KeyOf(OptionSet item)
        {
            return item.Key;
        }

        public OptionSet Add(bool allowAllUp, string key)
        {
            OptionSet existing = Find(key);
            if (existing != null)
            {
                existing.AllowAllUp = allowAllUp;
                return existing;
            }
            OptionSet set = new OptionSet(manager, allowAllUp, key);
            Items.Add(set);
            return set;
        }
    }
}
