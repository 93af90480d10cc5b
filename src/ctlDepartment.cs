/*
 * Edits a department on a card: the code and name text boxes, plus a read-only grid of its
 * categories bound to the department's DataSource. SetDetails keeps the borDepartment it is given,
 * and GetDetails writes the trimmed text back into that same object, so category changes made
 * through the grid's active row stay with it. The grid shows only the Code and Name columns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// The body of the department card: the department's code and name and the grid of its
    /// categories (the department's in-memory Categories, deleted ones left out). The card adds,
    /// edits and removes categories through the grid's active row (its Key cell).
    /// </summary>
    public class ctlDepartment : UserControl
    {
        private Infragistics.Win.Misc.UltraLabel lblCode;
        private Infragistics.Win.Misc.UltraLabel lblName;
        private Infragistics.Win.Misc.UltraLabel lblCategories;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;
        private UltraGrid grdCategories;
        /// <summary>
        /// Holds the department between SetDetails and GetDetails; it is null until one is shown.
        /// </summary>
        private borDepartment _borDepartment;

        public ctlDepartment()
        {
            InitializeComponent();
            lblCode.Text = AppResource.LBL_CODE + ":";
            lblName.Text = AppResource.LBL_NAME + ":";
            lblCategories.Text = AppResource.LBL_CATEGORIES + ":";
        }

        /// <summary>Shows the department (a borDepartment) and its categories.</summary>
        public void SetDetails(object borDepartment)
        {
            // Throws InvalidCastException for any object that is not a borDepartment.
            _borDepartment = (borDepartment)borDepartment;
            txtCode.Text = _borDepartment.Code;
            txtName.Text = _borDepartment.Name;
            FillCategory(_borDepartment);
        }

        /// <summary>The shown department with the code and name as entered.</summary>
        public object GetDetails()
        {
            // Without an earlier SetDetails, a new department is created, so GetDetails never
            // returns null.
            if (_borDepartment == null) _borDepartment = new borDepartment();
            _borDepartment.Code = txtCode.Text.Trim();
            _borDepartment.Name = txtName.Text.Trim();
            return _borDepartment;
        }

        /// <summary>Refills the category grid from the department.</summary>
        public void FillCategory(borDepartment borDepartment)
        {
            // Clearing first makes the grid rebind even when DataSource returns the same object as
            // before.
            grdCategories.DataSource = null;
            grdCategories.DataSource = borDepartment.DataSource;
        }

        /// <summary>The category row the user is on (null when none).</summary>
        public UltraGridRow GetActiveRow
        {
            get { return grdCategories.ActiveRow; }
        }

        /// <summary>Puts the cursor on the first field.</summary>
        public void ActiveFocus()
        {
            txtCode.Focus();
        }

        /// <summary>Moves to the field a validation message is about (the code for every department check).</summary>
        public void SetFocus(int status)
        {
            txtCode.Focus();
            txtCode.SelectAll();
        }

        private void grdCategories_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Code is shown first and Name second, and every other column is hidden.
            foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
            {
                switch (column.Key)
                {
                    case "Code":
                        column.Header.Caption = AppResource.LBL_CODE;
                        column.Header.VisiblePosition = 0;
                        break;
                    case "Name":
                        column.Header.Caption = AppResource.LBL_NAME;
                        column.Header.VisiblePosition = 1;
                        break;
                    default:
                        column.Hidden = true;
                        break;
                }
            }
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            // The grid is read-only, and a click selects the whole row, giving the card an
            // ActiveRow to act on.
            e.Layout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// The code is limited to 17 characters and the name to 30, which bounds what GetDetails
        /// returns.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCode = new Infragistics.Win.Misc.UltraLabel();
            this.lblName = new Infragistics.Win.Misc.UltraLabel();
            this.lblCategories = new Infragistics.Win.Misc.UltraLabel();
            this.txtCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.grdCategories = new UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdCategories)).BeginInit();
            this.SuspendLayout();
            // lblCode
            this.lblCode.Location = new Point(3, 6);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new Size(80, 16);
            // txtCode
            this.txtCode.Location = new Point(90, 3);
            this.txtCode.MaxLength = 17;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new Size(150, 21);
            this.txtCode.TabIndex = 0;
            // lblName
            this.lblName.Location = new Point(3, 33);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(80, 16);
            // txtName
            this.txtName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtName.Location = new Point(90, 30);
            this.txtName.MaxLength = 30;
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(380, 21);
            this.txtName.TabIndex = 1;
            // lblCategories
            this.lblCategories.Location = new Point(3, 60);
            this.lblCategories.Name = "lblCategories";
            this.lblCategories.Size = new Size(120, 16);
            // grdCategories
            this.grdCategories.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grdCategories.Location = new Point(3, 79);
            this.grdCategories.Name = "grdCategories";
            this.grdCategories.Size = new Size(467, 150);
            this.grdCategories.TabIndex = 2;
            this.grdCategories.InitializeLayout += new InitializeLayoutEventHandler(this.grdCategories_InitializeLayout);
            // ctlDepartment
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblCategories);
            this.Controls.Add(this.grdCategories);
            this.Name = "ctlDepartment";
            this.Size = new Size(476, 233);
            ((System.ComponentModel.ISupportInitialize)(this.grdCategories)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
