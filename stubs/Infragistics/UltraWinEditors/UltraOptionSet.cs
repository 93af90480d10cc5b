// Stand-in for the Infragistics WinForms suite (Infragistics.Win.UltraWinEditors.UltraOptionSet), written from this program's callers only.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// A group of radio buttons, one per item. CheckedItem/CheckedIndex/Value (the checked item's
    /// DataValue) read and set the choice; ValueChanged follows it.
    /// </summary>
    public class UltraOptionSet : Panel, ISupportInitialize
    {
        private readonly ValueList valueList = new ValueList();
        private readonly List<RadioButton> radios = new List<RadioButton>();
        private int checkedIndex = -1;
        private bool building;
        private AppearanceBinding appearanceBinding;

        public UltraOptionSet()
        {
            valueList.ValueListItems.Changed += delegate { Rebuild(); };
        }

        public event EventHandler ValueChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ValueListItemsCollection Items
        {
            get { return valueList.ValueListItems; }
        }

        public int CheckedIndex
        {
            get { return checkedIndex < Items.Count ? checkedIndex : -1; }
            set
            {
                if (value < -1 || value >= Items.Count) value = -1;
                if (value == checkedIndex) return;
                checkedIndex = value;
                SyncRadios();
                OnChoiceChanged();
            }
        }

        public ValueListItem CheckedItem
        {
            get { int i = CheckedIndex; return i >= 0 ? Items[i] : null; }
            set { CheckedIndex = value == null ? -1 : Items.IndexOf(value); }
        }

        /// <summary>The checked item's DataValue (null when none); setting it checks the item with that value.</summary>
        public object Value
        {
            get { ValueListItem item = CheckedItem; return item == null ? null : item.DataValue; }
            set
            {
                ValueListItem item = value == null || value is DBNull ? null : valueList.FindByDataValue(value);
                CheckedItem = item;
            }
        }

        /// <summary>
        /// BorderStyle and TextIndentation are only stored; no border is drawn and the item text is
        /// not indented, unlike Infragistics, where both change how the option set is drawn.
        /// </summary>
        public new UIElementBorderStyle BorderStyle { get; set; }
        public int ItemSpacingHorizontal { get; set; }
        public int ItemSpacingVertical { get; set; }
        public Point ItemOrigin { get; set; }
        public int TextIndentation { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Appearance Appearance
        {
            get { return Binding.Appearance; }
            set { Binding.Appearance = value; }
        }

        private AppearanceBinding Binding
        {
            get { return appearanceBinding ?? (appearanceBinding = new AppearanceBinding(this)); }
        }

        public void BeginInit()
        {
            building = true;
        }

        public void EndInit()
        {
            building = false;
            Rebuild();
            Binding.Apply();
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            LayOut();
        }

        private void Rebuild()
        {
            if (checkedIndex >= Items.Count) checkedIndex = -1;
            for (int i = 0; i < Items.Count; i++) if (Items[i].CheckState == CheckState.Checked) checkedIndex = i;
            if (building) return;
            SuspendLayout();
            foreach (RadioButton r in radios)
            {
                Controls.Remove(r);
                r.Dispose();
            }
            radios.Clear();
            for (int i = 0; i < Items.Count; i++)
            {
                RadioButton r = new RadioButton();
                r.Text = Items[i].DisplayText;
                r.AutoSize = true;
                r.Tag = i;
                r.Checked = i == checkedIndex;
                r.CheckedChanged += OnRadioCheckedChanged;
                radios.Add(r);
                Controls.Add(r);
            }
            LayOut();
            ResumeLayout();
        }

        private void LayOut()
        {
            if (radios.Count == 0) return;
            int x = ItemOrigin.X, y = ItemOrigin.Y;
            int h = radios[0].PreferredSize.Height;
            bool vertical = ClientSize.Height >= (h + ItemSpacingVertical) * radios.Count || ClientSize.Height >= 2 * h;
            foreach (RadioButton r in radios)
            {
                Size pref = r.PreferredSize;
                r.Size = pref;
                if (vertical)
                {
                    if (y + pref.Height > ClientSize.Height && y > ItemOrigin.Y)
                    {
                        y = ItemOrigin.Y;
                        x += 120 + ItemSpacingHorizontal;
                    }
                    r.Location = new Point(x, y);
                    y += pref.Height + ItemSpacingVertical;
                }
                else
                {
                    r.Location = new Point(x, y);
                    x += pref.Width + Math.Max(ItemSpacingHorizontal, 6);
                }
            }
        }

        private void SyncRadios()
        {
            building = true;
            try
            {
                for (int i = 0; i < radios.Count; i++) radios[i].Checked = i == checkedIndex;
            }
            finally
            {
                building = false;
            }
        }

        private void OnRadioCheckedChanged(object sender, EventArgs e)
        {
            if (building) return;
            RadioButton r = (RadioButton)sender;
            if (!r.Checked) return;
            int i = (int)r.Tag;
            if (i == checkedIndex) return;
            checkedIndex = i;
            OnChoiceChanged();
        }

        private void OnChoiceChanged()
        {
            EventHandler h = ValueChanged;
            if (h != null) h(this, EventArgs.Empty);
        }
    }
}
