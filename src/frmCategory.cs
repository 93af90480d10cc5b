/*
 * A category card with two modes chosen at construction. InitRecord either loads or starts a
 * record through BO, or takes a category object handed in, and SetDetails fills the controls from
 * it. SaveRecord builds a fresh borCategory from the controls and validates it. In list mode it
 * stores it through BO.Save; in department mode it only updates the kept category or raises
 * CategoryAdded, so nothing reaches the database from here. Validation messages come back through
 * borCategory_ValidationResult, which also moves the focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Resources;
using MELDADEX.POP.Common;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// The category card: code, name and department of one category. Opened from the category
    /// list it loads and saves through Category (the list's CBO). Opened from a department card
    /// (the openType constructor) the department is fixed and nothing is written: a new category
    /// is handed to the department through CategoryAdded, an edited one is changed in place, and
    /// the department's save stores both.
    /// </summary>
    public class frmCategory : frmBaseCard
    {
        public delegate void CategoryAddedHandler(borCategory borCategory);

        /// <summary>Raised (department mode) with each new category the user saves.</summary>
        public event CategoryAddedHandler CategoryAdded;

        private Category BO;
        /// <summary>
        /// The category on show. When it came in through the object overload it is the caller's own
        /// object, so department-mode edits to it are seen by the department card.
        /// </summary>
        private borCategory _borCategory;
        /// <summary>
        /// Zero for a new or copied record; set to the category's ID after loading and to r.ID
        /// after a database save.
        /// </summary>
        private int _RecordID = 0;
        /// <summary>
        /// False for the parameterless constructor and for any openType but Department.
        /// </summary>
        private readonly bool _departmentMode;
        private readonly int _departmentID;
        private readonly string _departmentName;

        private Panel panel1;
        private Infragistics.Win.Misc.UltraLabel lblCode;
        private Infragistics.Win.Misc.UltraLabel lblName;
        private Infragistics.Win.Misc.UltraLabel lblDepartment;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbDepartment;

        public frmCategory()
        {
            InitializeComponent();
            BO = new Category();
            lblCode.Text = AppResource.LBL_CODE + ":";
            lblName.Text = AppResource.LBL_NAME + ":";
            lblDepartment.Text = AppResource.COL_CAP_DEPT + ":";
        }

        /// <summary>A category of the department departmentID (named departmentName), kept in that department's card.</summary>
        public frmCategory(enumCategoryOpenType openType, int departmentID, string departmentName)
            : this()
        {
            _departmentMode = openType == enumCategoryOpenType.Department;
            _departmentID = departmentID;
            _departmentName = departmentName ?? string.Empty;
        }

        public Category CBO
        {
            get { return BO; }
        }

        public override int RecordID
        {
            get { return _RecordID; }
        }

        public override int ParentRecordID
        {
            get { return _RecordID; }
        }

        protected override string GetManagerRightKey
        {
            get { return MELDADEX.APP.Common.ManagerRights.Merchandising.MERCH_CATEGORY; }
        }

        /// <summary>Opens a new category (the department card's New button).</summary>
        public bool OpenRecord(CardFormAction action)
        {
            // With Add and ID 0, InitRecord starts a blank record instead of loading one.
            return OpenRecord(action, 0);
        }

        protected override bool InitForm(bool readOnly)
        {
            base.InitForm(readOnly);
            this.ShowInTaskbar = !readOnly;
            _toolBar.Tools["REFRESH"].SharedProps.Visible = false;
            if (_departmentMode)
            {
                // Save & edit reloads from the database, which a category kept in the department
                // card is not yet in.
                _toolBar.Tools["SAVE3"].SharedProps.Visible = false;
            }
            return true;
        }

        protected override bool InitRecord(CardFormAction action, int ID)
        {
            // Add with ID 0 starts a blank record; every other case loads ID first, so a Copy of
            // category 12 loads 12 and then clears its ID, HQID and Code below.
            bool loaded = (action == CardFormAction.Add && ID == 0) ? BO.InitRec() : BO.Load(ID);
            if (!loaded) return false;
            _borCategory = BO.Current;
            if (action == CardFormAction.Add || action == CardFormAction.Copy || action == CardFormAction.ViewCopy)
            {
                // A copy keeps the name and department and needs a code of its own.
                _borCategory.ID = 0;
                _borCategory.HQID = 0;
                _borCategory.Code = string.Empty;
            }
            // Applies to loaded records too, so a category opened from a department always shows
            // that department.
            if (_departmentMode)
            {
                _borCategory.DepartmentID = _departmentID;
                _borCategory.DepartmentName = _departmentName;
            }
            _RecordID = _borCategory.ID;
            base.InitRecord(action, ID);
            SetDetails(_borCategory);
            return true;
        }

        protected override bool InitRecord(CardFormAction action, object obj)
        {
            // The object is used as given, not copied; anything that is not a borCategory makes
            // the load fail.
            _borCategory = obj as borCategory;
            if (_borCategory == null) return false;
            _RecordID = _borCategory.ID;
            base.InitRecord(action, obj);
            SetDetails(_borCategory);
            return true;
        }

        protected override bool SaveRecord(int action)
        {
            // A separate object is filled and validated, so the shown category is left as it was
            // if validation fails; ID, HQID and Key are carried over from it.
            borCategory r = new borCategory();
            r.ID = _borCategory == null ? 0 : _borCategory.ID;
            r.HQID = _borCategory == null ? 0 : _borCategory.HQID;
            r.Key = _borCategory == null ? null : _borCategory.Key;
            r.Code = txtCode.Text.Trim();
            r.Name = txtName.Text.Trim();
            if (_departmentMode)
            {
                r.DepartmentID = _departmentID;
                r.DepartmentName = _departmentName;
            }
            else
            {
                // No selection, or a DBNull value, becomes department ID 0.
                r.DepartmentID = cmbDepartment.Value == null || cmbDepartment.Value == DBNull.Value ? 0 : Convert.ToInt32(cmbDepartment.Value);
                r.DepartmentName = cmbDepartment.Text;
            }
            r.ValidationResult = new CommonEvents.ValidatonResultHandler(borCategory_ValidationResult);
            if (!r.Validate()) return false;

            if (_departmentMode)
            {
                // Editing a category that already has a Key changes its code and name in place,
                // the department being fixed. An add, a copy or a keyless edit is handed to the
                // CategoryAdded subscriber. Either way the save succeeds without touching the
                // database.
                if (Action == CardFormAction.Edit && _borCategory != null && !string.IsNullOrEmpty(_borCategory.Key))
                {
                    _borCategory.Code = r.Code;
                    _borCategory.Name = r.Name;
                }
                else if (CategoryAdded != null)
                {
                    CategoryAdded(r);
                }
                _borCategory = r;
                return true;
            }

            // On a failed save the card keeps its previous category and RecordID.
            if (!BO.Save(r)) return false;
            _borCategory = r;
            _RecordID = r.ID;
            return true;
        }

        protected override void Navigate(int action)
        {
            // Without a Navigator, navigation does nothing.
            if (Navigator != null) Navigator.Navigate(action, this);
        }

        private void borCategory_ValidationResult(RREventArgs e)
        {
            GlobalRMS.HandleValidation(e.CustomMessage);
            // The department combo is disabled in department mode, so focus goes to the code box
            // there and for every other error.
            if (e.CustomStatus == (int)ValidationResultEnum.Department && !_departmentMode)
                cmbDepartment.Focus();
            else
                txtCode.Focus();
        }

        private void SetDetails(borCategory category)
        {
            txtCode.Text = category.Code ?? string.Empty;
            txtName.Text = category.Name ?? string.Empty;
            FillDepartments(category);
            // The department can be changed only in list mode and only when the card is editable.
            cmbDepartment.Enabled = !_departmentMode && !ReadOnly;
            txtCode.ReadOnly = ReadOnly;
            txtName.ReadOnly = ReadOnly;
            // A new record shows the new-record text; otherwise the title shows Name - Code, so a
            // copy, whose code was cleared, shows the name followed by a bare dash.
            this.Text = MELDADEX.APP.Resources.AppResource.MERCH_CATEGORY + " : " +
                (Action == CardFormAction.Add ? AppResource.TXT_NEW : (category.Name + " - " + category.Code));
            txtCode.Focus();
        }

        private void FillDepartments(borCategory category)
        {
            // Cleared first so that refilling on each load does not duplicate entries.
            cmbDepartment.Items.Clear();
            if (_departmentMode)
            {
                cmbDepartment.Items.Add(_departmentID, _departmentName);
            }
            else
            {
                // Each fill reads every department anew; items are added in code order but show
                // the name.
                using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
                {
                    cn.Open();
                    using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("SELECT ID, Code, Name FROM Department ORDER BY Code", cn))
                    using (System.Data.SqlClient.SqlDataReader rd = cmd.ExecuteReader())
                    {
                        while (rd.Read())
                            cmbDepartment.Items.Add(Convert.ToInt32(rd["ID"]), Convert.ToString(rd["Name"]));
                    }
                }
            }
            // Selects by ID, the value each item was added with.
            cmbDepartment.Value = category.DepartmentID;
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.lblCode = new Infragistics.Win.Misc.UltraLabel();
            this.lblName = new Infragistics.Win.Misc.UltraLabel();
            this.lblDepartment = new Infragistics.Win.Misc.UltraLabel();
            this.txtCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbDepartment = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // lblCode
            this.lblCode.Location = new Point(12, 15);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new Size(90, 16);
            // txtCode
            this.txtCode.Location = new Point(110, 12);
            this.txtCode.MaxLength = 17;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new Size(150, 21);
            this.txtCode.TabIndex = 0;
            // lblName
            this.lblName.Location = new Point(12, 44);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(90, 16);
            // txtName
            this.txtName.Location = new Point(110, 41);
            this.txtName.MaxLength = 30;
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(260, 21);
            this.txtName.TabIndex = 1;
            // lblDepartment
            this.lblDepartment.Location = new Point(12, 73);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new Size(90, 16);
            // cmbDepartment
            this.cmbDepartment.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbDepartment.Location = new Point(110, 70);
            this.cmbDepartment.Name = "cmbDepartment";
            this.cmbDepartment.Size = new Size(260, 21);
            this.cmbDepartment.TabIndex = 2;
            // panel1
            this.panel1.Controls.Add(this.lblCode);
            this.panel1.Controls.Add(this.txtCode);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.txtName);
            this.panel1.Controls.Add(this.lblDepartment);
            this.panel1.Controls.Add(this.cmbDepartment);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 0;
            // frmCategory
            this.ClientSize = new Size(400, 260);
            this.Controls.Add(this.panel1);
            this.Name = "frmCategory";
            this.Text = "Category";
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
