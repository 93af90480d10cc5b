using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Edits one mask of the item wizard and the mask profiles: a caption, the mask text, and a
    /// button whose menu inserts the fields the mask generator fills in ("{D}" department code,
    /// "{d}" its name, "{N}" running number …) at the caret. Code marks a code mask (lookup code,
    /// bin location: codes, no names); type picks the field set: 0 a lookup code or
    /// sub-description, 1 a description or bin location, 2 a matrix mask (adds the matrix's own
    /// "{P}").
    /// </summary>
    public class ctlMaskButton : UserControl
    {
        private Infragistics.Win.Misc.UltraLabel lblCaption;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMask;
        private Infragistics.Win.Misc.UltraButton cmdFields;
        private ContextMenuStrip mnuFields;
        private bool _buttonRight;
        private bool _code;
        private byte _type;
        private string _mask;

        public ctlMaskButton()
        {
            InitializeComponent();
        }

        /// <summary>The text before the mask.</summary>
        public string Caption
        {
            get { return lblCaption.Text; }
            set { lblCaption.Text = value; }
        }

        /// <summary>True puts the field button right of the mask, false left of it.</summary>
        [DefaultValue(false)]
        public bool ButtonRight
        {
            get { return _buttonRight; }
            set { _buttonRight = value; cmdFields.Dock = value ? DockStyle.Right : DockStyle.Left; }
        }

        /// <summary>A code mask: only codes (department, category, supplier, user codes) are offered.</summary>
        [DefaultValue(false)]
        public bool Code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>The field set: 0 lookup code or sub-description, 1 description or bin location, 2 matrix.</summary>
        [DefaultValue((byte)0)]
        public byte type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// The characters that may be typed into the mask besides fields (null or empty: any).
        /// Fields are always inserted whole through the button.
        /// </summary>
        [DefaultValue(null)]
        public string Mask
        {
            get { return _mask; }
            set { _mask = value; }
        }

        /// <summary>The mask as entered.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string GetText
        {
            get { return txtMask.Text; }
        }

        /// <summary>Shows a stored mask (null shows an empty mask).</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SetText
        {
            set { txtMask.Text = value ?? string.Empty; }
        }

        private void cmdFields_Click(object sender, EventArgs e)
        {
            mnuFields.Items.Clear();
            foreach (string[] field in Fields())
            {
                ToolStripMenuItem item = new ToolStripMenuItem(field[1] + "  {" + field[0] + "}");
                item.Tag = "{" + field[0] + "}";
                item.Click += FieldItem_Click;
                mnuFields.Items.Add(item);
            }
            mnuFields.Show(cmdFields, new Point(0, cmdFields.Height));
        }

        private void FieldItem_Click(object sender, EventArgs e)
        {
            string field = (string)((ToolStripMenuItem)sender).Tag;
            int at = txtMask.SelectionStart;
            string text = txtMask.Text;
            txtMask.Text = text.Substring(0, at) + field + text.Substring(at + txtMask.SelectionLength);
            txtMask.SelectionStart = at + field.Length;
            txtMask.SelectionLength = 0;
            txtMask.Focus();
        }

        /// <summary>A control taller than one line (e.g. the extended description) edits the mask on several lines.</summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (txtMask != null) txtMask.Multiline = Height - lblCaption.Height > 30;
        }

        private void txtMask_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (string.IsNullOrEmpty(_mask) || char.IsControl(e.KeyChar)) return;
            if (_mask.IndexOf(e.KeyChar) < 0) e.Handled = true;
        }

        /// <summary>The fields (key, name) the mask generator fills in for this kind of mask.</summary>
        private string[][] Fields()
        {
            System.Collections.Generic.List<string[]> list = new System.Collections.Generic.List<string[]>();
            bool subDescription = _type == 0 && !_code;
            if (!subDescription)
            {
                list.Add(new[] { "D", "Department code" });
                list.Add(new[] { "C", "Category code" });
                list.Add(new[] { "V", "Supplier code" });
            }
            for (int i = 1; i <= 5; i++)
                list.Add(new[] { "U" + i, (subDescription || !_code ? "User field " : "User code ") + i });
            if (subDescription) return list.ToArray();
            if (!_code || _type == 2)
            {
                list.Add(new[] { "d", "Department name" });
                list.Add(new[] { "c", "Category name" });
                list.Add(new[] { "v", "Supplier name" });
                list.Add(new[] { "1", "Sub description 1" });
                list.Add(new[] { "2", "Sub description 2" });
                list.Add(new[] { "3", "Sub description 3" });
                list.Add(new[] { "W", "Weight" });
            }
            if (_type != 1 || !_code)
            {
                list.Add(new[] { "B", "Bin location" });
                list.Add(new[] { "S", "Store" });
            }
            if (_type == 2) list.Add(new[] { "P", "Matrix item" });
            if (_type == 0 || _type == 2) list.Add(new[] { "N", "Running number" });
            return list.ToArray();
        }

        private void InitializeComponent()
        {
            this.lblCaption = new Infragistics.Win.Misc.UltraLabel();
            this.txtMask = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmdFields = new Infragistics.Win.Misc.UltraButton();
            this.mnuFields = new ContextMenuStrip();
            this.SuspendLayout();
            // lblCaption
            this.lblCaption.Dock = DockStyle.Top;
            this.lblCaption.Height = 14;
            this.lblCaption.Name = "lblCaption";
            // cmdFields
            this.cmdFields.Dock = DockStyle.Left;
            this.cmdFields.Name = "cmdFields";
            this.cmdFields.Text = "...";
            this.cmdFields.Width = 26;
            this.cmdFields.TabIndex = 1;
            this.cmdFields.Click += new EventHandler(this.cmdFields_Click);
            // txtMask
            this.txtMask.Dock = DockStyle.Fill;
            this.txtMask.Name = "txtMask";
            this.txtMask.TabIndex = 0;
            this.txtMask.KeyPress += new KeyPressEventHandler(this.txtMask_KeyPress);
            // ctlMaskButton
            this.Controls.Add(this.txtMask);
            this.Controls.Add(this.cmdFields);
            this.Controls.Add(this.lblCaption);
            this.MinimumSize = new Size(194, 33);
            this.Name = "ctlMaskButton";
            this.Size = new Size(353, 33);
            this.ResumeLayout(false);
        }
    }
}
