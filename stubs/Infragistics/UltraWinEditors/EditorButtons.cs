// Stand-in for the Infragistics WinForms suite (editor buttons of Infragistics.Win.UltraWinEditors), written from this program's callers only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>A button shown inside an editor, at its left or right edge.</summary>
    public abstract class EditorButtonBase
    {
        private bool enabled = true;
        private bool visible = true;
        private Appearance appearance;

        protected EditorButtonBase()
        {
        }

        protected EditorButtonBase(string key)
        {
            Key = key;
        }

        public string Key { get; set; }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Changed(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Appearance Appearance
        {
            get { return appearance ?? (appearance = new Appearance()); }
            set { appearance = value; Changed(); }
        }

        internal EditorButtonsCollection Collection { get; set; }

        internal void Changed()
        {
            if (Collection != null) Collection.OnChanged();
        }

        public override string ToString()
        {
            return Key ?? GetType().Name;
        }
    }

    /// <summary>A push button inside an editor; clicking it raises the editor's EditorButtonClick.</summary>
    public class EditorButton : EditorButtonBase
    {
        private string text;

        public EditorButton()
        {
        }

        public EditorButton(string key) : base(key)
        {
        }

        public string Text
        {
            get { return text; }
            set { text = value; Changed(); }
        }

        public string AccessibleName { get; set; }
    }

    /// <summary>A check box inside an editor.</summary>
    public class StateEditorButton : EditorButtonBase
    {
        private CheckState checkState;

        public StateEditorButton()
        {
        }

        public StateEditorButton(string key) : base(key)
        {
        }

        public CheckState CheckState
        {
            get { return checkState; }
            set
            {
                if (checkState == value) return;
                checkState = value;
                Changed();
            }
        }

        public bool Checked
        {
            get { return checkState != CheckState.Unchecked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

    }

    /// <summary>The buttons at one side of an editor. Keys ignore case.</summary>
    public class EditorButtonsCollection : IEnumerable<EditorButtonBase>, IEnumerable
    {
        private readonly List<EditorButtonBase> buttons = new List<EditorButtonBase>();

        /// <summary>Raised after buttons are added, removed or changed.</summary>
        public event EventHandler CollectionChanged;

        public int Count
        {
            get { return buttons.Count; }
        }

        public EditorButtonBase this[int index]
        {
            get { return buttons[index]; }
        }

        public EditorButtonBase this[string key]
        {
            get
            {
                foreach (EditorButtonBase b in buttons)
                {
                    if (string.Equals(b.Key, key, StringComparison.OrdinalIgnoreCase)) return b;
                }
                throw new ArgumentException("No editor button with key '" + key + "'.", "key");
            }
        }

        /// <summary>
        /// Only adding is offered here; the Infragistics collection can also remove and clear
        /// buttons.
        /// </summary>
        public int Add(EditorButtonBase button)
        {
            if (button == null) throw new ArgumentNullException("button");
            button.Collection = this;
            buttons.Add(button);
            OnChanged();
            return buttons.Count - 1;
        }

        public IEnumerator<EditorButtonBase> GetEnumerator()
        {
            return buttons.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return buttons.GetEnumerator();
        }

        internal void OnChanged()
        {
            EventHandler h = CollectionChanged;
            if (h != null) h(this, EventArgs.Empty);
        }
    }

    public class EditorButtonEventArgs : EventArgs
    {
        public EditorButtonEventArgs(EditorButtonBase button)
        {
            Button = button;
        }

        public EditorButtonBase Button { get; private set; }
    }

    public delegate void EditorButtonEventHandler(object sender, EditorButtonEventArgs e);

    /// <summary>The arguments of a check button's coming change; the editors here raise no event with them.</summary>
    public class BeforeCheckStateChangedEventArgs : CancelEventArgs
    {
        public BeforeCheckStateChangedEventArgs(CheckState newCheckState)
        {
            NewCheckState = newCheckState;
        }

        public CheckState NewCheckState { get; private set; }
    }

    /// <summary>
    /// Shows an editor's left and right buttons as real child controls (a Button for an
    /// EditorButton, a CheckBox for a StateEditorButton) docked at the edges, and reports clicks
    /// and check changes back to the editor.
    /// </summary>
    internal sealed class EditorButtonHost
    {
        private readonly Control owner;
        private readonly List<Control> shown = new List<Control>();
        private bool syncing;

        public EditorButtonHost(Control owner)
        {
            this.owner = owner;
            ButtonsLeft = new EditorButtonsCollection();
            ButtonsRight = new EditorButtonsCollection();
            ButtonsLeft.CollectionChanged += delegate { Rebuild(); };
            ButtonsRight.CollectionChanged += delegate { Rebuild(); };
        }

        public EditorButtonsCollection ButtonsLeft { get; private set; }
        public EditorButtonsCollection ButtonsRight { get; private set; }

        public ImageList ImageList { get; set; }

        public Action<EditorButtonBase> Click;
        public Action<StateEditorButton> AfterCheck;

        public void Rebuild()
        {
            if (syncing) return;
            syncing = true;
            try
            {
                owner.SuspendLayout();
                foreach (Control c in shown)
                {
                    owner.Controls.Remove(c);
                    c.Dispose();
                }
                shown.Clear();
                AddSide(ButtonsRight, DockStyle.Right);
                AddSide(ButtonsLeft, DockStyle.Left);
                owner.ResumeLayout();
            }
            finally
            {
                syncing = false;
            }
        }

        private void AddSide(EditorButtonsCollection list, DockStyle dock)
        {
            for (int i = 0; i < list.Count; i++)
            {
                EditorButtonBase b = list[i];
                if (!b.Visible) continue;
                // Each visible button becomes a real WinForms Button or CheckBox docked inside the
                // owner control. Infragistics editors draw their buttons themselves as part of the
                // editor instead of adding child controls.
                Control c = CreateControl(b);
                c.Dock = dock;
                c.Enabled = b.Enabled;
                c.Tag = b;
                c.TabStop = false;
                c.Cursor = Cursors.Default;
                shown.Add(c);
                owner.Controls.Add(c);
            }
        }

        private Control CreateControl(EditorButtonBase b)
        {
            StateEditorButton sb = b as StateEditorButton;
            if (sb != null)
            {
                CheckBox cb = new CheckBox();
                cb.CheckState = sb.CheckState;
                cb.Width = 16;
                cb.Text = string.Empty;
                cb.AutoCheck = false;
                cb.Click += delegate
                {
                    CheckState next = sb.CheckState == CheckState.Unchecked ? CheckState.Checked : CheckState.Unchecked;
                    syncing = true;
                    try
                    {
                        sb.CheckState = next;
                        cb.CheckState = next;
                    }
                    finally
                    {
                        syncing = false;
                    }
                    if (AfterCheck != null) AfterCheck(sb);
                };
                return cb;
            }
            EditorButton eb = b as EditorButton;
            Button btn = new Button();
            btn.FlatStyle = FlatStyle.System;
            btn.Text = eb != null && !string.IsNullOrEmpty(eb.Text) ? eb.Text : (b.Appearance.Image == null ? "..." : string.Empty);
            if (eb != null && !string.IsNullOrEmpty(eb.AccessibleName)) btn.AccessibleName = eb.AccessibleName;
            System.Drawing.Image img = b.Appearance.Image as System.Drawing.Image;
            if (img == null && ImageList != null)
            {
                if (b.Appearance.Image is int && (int)b.Appearance.Image < ImageList.Images.Count) img = ImageList.Images[(int)b.Appearance.Image];
                else if (b.Appearance.Image is string && ImageList.Images.ContainsKey((string)b.Appearance.Image)) img = ImageList.Images[(string)b.Appearance.Image];
            }
            if (img != null) btn.Image = img;
            int w = Math.Max(20, TextRenderer.MeasureText(btn.Text, owner.Font).Width + 8);
            if (img != null && string.IsNullOrEmpty(btn.Text)) w = Math.Max(w, img.Width + 6);
            btn.Width = w;
            btn.Click += delegate
            {
                if (Click != null) Click(b);
            };
            return btn;
        }
    }
}
