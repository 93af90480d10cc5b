// Stand-in for the Infragistics WinForms suite (Infragistics.Win.UltraWinEditors.UltraTextEditor), written from this program's callers only.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// A text box with optional buttons at its edges. Value is the text; ValueChanged follows
    /// every text change; a click on an edge button raises EditorButtonClick with that button.
    /// </summary>
    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        private readonly EditorButtonHost buttons;
        private readonly EmbeddableEditorBase editor = new EmbeddableEditorBase();
        private AppearanceBinding appearanceBinding;

        public UltraTextEditor()
        {
            buttons = new EditorButtonHost(this);
            buttons.Click = OnEditorButtonClick;
            editor.Attach(this);
        }

        /// <summary>A transparent (or partly transparent) colour keeps the default back colour, which this box can't show through.</summary>
        public override System.Drawing.Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                if (value.A < 255 && !value.IsEmpty) base.BackColor = System.Drawing.Color.Empty;
                else base.BackColor = value;
            }
        }

        public event EditorButtonEventHandler EditorButtonClick;
        public event EventHandler ValueChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public EditorButtonsCollection ButtonsRight
        {
            get { return buttons.ButtonsRight; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public EditorButtonsCollection ButtonsLeft
        {
            get { return buttons.ButtonsLeft; }
        }

        /// <summary>The text; null and DBNull clear it.</summary>
        public object Value
        {
            get { return Text; }
            set { Text = value == null || value is DBNull ? string.Empty : Convert.ToString(value); }
        }

        public ImageList ImageList
        {
            get { return buttons.ImageList; }
            set { buttons.ImageList = value; buttons.Rebuild(); }
        }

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

        public bool Nullable { get; set; } = true;
        public string NullText { get; set; }
        public ShowInkButton ShowInkButton { get; set; }

        protected virtual void OnEditorButtonClick(EditorButtonBase button)
        {
            EditorButtonEventHandler h = EditorButtonClick;
            if (h != null) h(this, new EditorButtonEventArgs(button));
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EventHandler h = ValueChanged;
            if (h != null) h(this, EventArgs.Empty);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            buttons.Rebuild();
            Binding.Apply();
        }
    }
}
