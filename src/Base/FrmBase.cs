using System;
using System.Windows.Forms;

namespace MELDADEX.RMSPOP.Forms.Base
{
    /// <summary>
    /// Base of the program's list, card and view forms. It names the form for its stored settings
    /// (FormName), calls FormLoaded when the form has loaded and FormUnloaded when it has closed,
    /// and can turn the whole form read-only.
    /// </summary>
    public class FrmBase : Form
    {
        private string _formName;
        private bool _loaded;

        /// <summary>
        /// Name the form's settings (grid layout, list options) are stored under. Defaults to the
        /// assembly name and the form's Name, as the forms set it themselves.
        /// </summary>
        public string FormName
        {
            get
            {
                if (string.IsNullOrEmpty(_formName))
                    return GetType().Assembly.GetName().Name + "." + (string.IsNullOrEmpty(Name) ? GetType().Name : Name);
                return _formName;
            }
            set { _formName = value; }
        }

        /// <summary>True between FormLoaded and FormUnloaded.</summary>
        protected bool IsFormLoaded
        {
            get { return _loaded; }
        }

        /// <summary>Runs once the form has loaded (after the Load event handlers).</summary>
        protected virtual void FormLoaded()
        {
        }

        /// <summary>Runs once the form has closed (after the FormClosed event handlers).</summary>
        protected virtual void FormUnloaded()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (DesignMode || _loaded) return;
            _loaded = true;
            FormLoaded();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (!_loaded) return;
            _loaded = false;
            FormUnloaded();
        }

        /// <summary>
        /// Makes every input control of the form read-only: text boxes and grids refuse changes,
        /// other editors, check boxes and lists are disabled. Buttons, labels, tabs, panels and
        /// toolbars stay as they are, so the form can still be browsed and closed.
        /// </summary>
        protected void SetAsReadOnly()
        {
            SetReadOnly(this);
        }

        /// <summary>True when every value equals the first (no values, or one, are all equal).</summary>
        protected static bool AllEqual(params string[] values)
        {
            foreach (string value in values)
            {
                if (!string.Equals(value, values[0]))
                    return false;
            }
            return true;
        }

        private static void SetReadOnly(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                TextBoxBase text = c as TextBoxBase;
                if (text != null)
                {
                    text.ReadOnly = true;
                    continue;
                }
                DataGridView grid = c as DataGridView;
                if (grid != null)
                {
                    grid.ReadOnly = true;
                    grid.AllowUserToAddRows = false;
                    grid.AllowUserToDeleteRows = false;
                    continue;
                }
                if (c is ListControl || c is CheckBox || c is RadioButton || c is DateTimePicker
                    || c is UpDownBase || c is TreeView || c is ListView)
                {
                    c.Enabled = false;
                    continue;
                }
                if (c.HasChildren && !(c is ToolStrip))
                    SetReadOnly(c);
            }
        }
    }
}

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>The forms base under the name the worksheet form gives it (Forms.FrmBase).</summary>
    public class FrmBase : Base.FrmBase
    {
    }
}
