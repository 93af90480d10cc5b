/*
 * Edits one department and the categories listed in ctlDepartment1. InitRecord loads or
 * initializes the Department object BO, sets the title, calls the base, and then calls
 * InitRecordControl. InitRecordControl takes BO.Current as _borDepartment and shows it in the
 * control. The New, Edit and Delete buttons change _borDepartment.Categories in memory through
 * frmCategory dialogs or directly, then redraw the category list. SaveRecord reads the control
 * back into _borDepartment, validates it, saves it through BO, and keeps the saved ID in
 * _RecordID.
 */
using System;
using System.Collections.Generic;


using System.Windows.Forms;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmDepartment : MELDADEX.RMSPOP.Forms.Base.frmBaseCard
    {
        private Department BO;
        /// <summary>
        /// Stays 0 until SaveRecord succeeds. Both ParentRecordID and RecordID return it.
        /// </summary>
        private int _RecordID = 0;
        /// <summary>
        /// Shared by SetDetails, the category button handlers and SaveRecord. ReadProperties
        /// replaces it with the object returned by ctlDepartment1.GetDetails.
        /// </summary>
        private borDepartment _borDepartment;
        /// <summary>
        /// InitCardForm replaces it with a new frmCategory on every New or Edit click.
        /// </summary>
        private frmCategory _formCard = null;

 
        #region Constructors

        public frmDepartment()
        {
            InitializeComponent();

            BO = new Department();

            #region Generator ignored code

            btnNew.Text = AppResource.LBL_NEW;
            btnEdit.Text = AppResource.ATN_Edit;
            btnDelete.Text = AppResource.ATN_Delete;

            #endregion
        }

		#endregion

		#region RM Generated InitForm

        protected override bool InitForm( bool readOnly )
        {
            base.InitForm(readOnly);

			    // Read-only cards do not show in the taskbar.
			    this.ShowInTaskbar = !readOnly;

			    _toolBar.Tools["REFRESH"].SharedProps.Visible = false;

            return true;
        }

		#endregion

		#region RM Generated Properties

        public override int ParentRecordID
        {
            get { return _RecordID; }
        }


        public override int RecordID
        {
            get { return _RecordID; }
        }

	#region RM Generated CBO

	   public Department CBO
		{
			get { return BO; }
		}

	#endregion

        protected override string GetManagerRightKey
		  { 
         get { return MELDADEX.APP.Common.ManagerRights.Merchandising.MERCH_DEPT; }
      }

		#endregion

		#region RM Generated InitRecord

        protected override bool InitRecord(CardFormAction action, int ID)
        {
            // New and Delete are enabled only when the store type is ConfigCenter, while Edit is
            // always enabled. In Add mode InitRecordControl then disables all three.
            btnNew.Enabled = ApplicationSession.Configuration.StoreType == StoreDatabaseType.ConfigCenter;
            btnEdit.Enabled = true;
            btnDelete.Enabled = ApplicationSession.Configuration.StoreType == StoreDatabaseType.ConfigCenter;

            bool istRecord;
       
            if (action == CardFormAction.Add)
            {
                // An add with ID 0 starts a blank record. A nonzero ID loads that record, which
                // InitRecordControl then turns into a new one.
                if (ID == 0)
                {
                    istRecord = BO.InitRec();
                }
                else
                {
                    istRecord = BO.Load(ID);
                }

                this.Text = AppResource.COL_CAP_DEPT + " : " + AppResource.TXT_NEW;
            }
            else
            {
                istRecord = BO.Load(ID);

                // For example, a department named Food with code 10 gets the title caption, then "
                // : Food - 10". An empty name shows only the code.
                if (BO.Current.Name != "")
                    this.Text = AppResource.COL_CAP_DEPT + " : " + BO.Current.Name + " - " + BO.Current.Code;
                else
                    this.Text = AppResource.COL_CAP_DEPT + " : " + BO.Current.Code;

            }

            // If loading fails, the method returns false before base.InitRecord runs, so the
            // controls are never filled.
            if (!istRecord) return false;


            base.InitRecord(action, ID);

				ctlDepartment1.ActiveFocus();
            InitRecordControl();

            return true;
        }

        protected override void InitRecordControl()
        {
            _borDepartment = BO.Current;

            // An add that loaded an existing department keeps its other values but clears the ID,
            // the code and the categories.
            if (Action == CardFormAction.Add && _borDepartment.ID != 0 )
            {
                _borDepartment.ID = 0;
                _borDepartment.Code = "";
                _borDepartment.Categories = new Categories();
            }
            
            if (Action == CardFormAction.Add)
            {
                btnNew.Enabled = false;
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
            }


            SetDetails(_borDepartment);
        }

        protected override void Navigate(int action)
        {
            Navigator.Navigate(action, this);
        }

      #endregion

      #region RM Generated SetDetails

        private void SetDetails(object borDepartment)
        {
            ctlDepartment1.SetDetails(borDepartment);
        }

        #endregion

      #region RM Generated SaveRecord

        protected override bool SaveRecord(int action)
        {
            // Stays false when validation fails, when CancellException is swallowed, or when a
            // ValidationException is reported.
            bool ok = false;

            try
            {
                borDepartment r = (borDepartment)GetDetails();

                // Attached before Validate so that each validation failure shows its message and
                // moves focus to the field that CustomStatus names.
                r.ValidationResult = new CommonEvents.ValidatonResultHandler(borDepartment_ValidationResult);

                if (r.Validate())
                {
                    BO.Save(r);

                    // Takes the ID from the record after Save, so RecordID gives the saved
                    // department.
                    _RecordID = r.ID;

                    ok = true;
                }
            }
            catch (CancellException)
            { }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }

            return ok;
        }



        private void borDepartment_ValidationResult(RREventArgs e)
        {
            GlobalRMS.HandleValidation(e.CustomMessage);

            ctlDepartment1.SetFocus(e.CustomStatus);
        }



        #endregion

      #region RM Generated GetDetails

        private object GetDetails()
        {
            ReadProperties();

            return _borDepartment;
        }

      #endregion

      #region RM Generated ReadProperties

        private void ReadProperties()
        {
           _borDepartment = (borDepartment)ctlDepartment1.GetDetails();
      }
      #endregion

        private void btnNew_Click(object sender, EventArgs e)
        {
            InitCardForm(enumCategoryOpenType.Department);

            if (_formCard.OpenRecord(CardFormAction.Add))
            {
                _formCard.ShowDialog();
            }
        }

        private void InitCardForm(enumCategoryOpenType openType)
        {
            // The dialog receives the department's current ID and name.
            _formCard = new frmCategory(openType, _borDepartment.ID, _borDepartment.Name);

            // When a category is added, it is appended to _borDepartment.Categories and the grid
            // is refilled.
            _formCard.CategoryAdded += new frmCategory.CategoryAddedHandler(_formCard_CategoryAdded);
        }

        private void _formCard_CategoryAdded(borCategory borCategory)
        {
            _borDepartment.Categories.Add(borCategory);

            FillCategories(_borDepartment);
        }

        private void FillCategories(borDepartment borDepartment)
        {
            ctlDepartment1.FillCategory(borDepartment);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            string key = "";

            Infragistics.Win.UltraWinGrid.UltraGridRow row = ctlDepartment1.GetActiveRow;

            try
            {
                if (row != null)
                {
                    // The row's Key cell is turned into a string and used to look up the category
                    // in the in-memory list.
                    key = System.Convert.ToString(row.Cells["Key"].Value);

                    InitCardForm(enumCategoryOpenType.Department);

                    borCategory item = _borDepartment.Categories.Search(key);

                    if (_formCard.OpenRecord(CardFormAction.Edit, item))
                    {
                        _formCard.ShowDialog();
                    }

                    // Runs whether or not the dialog opened or closed with OK, so the grid always
                    // shows the current list.
                    FillCategories(_borDepartment);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the lookup or the dialog is passed to HandleError rather than
                // raised further.
                GlobalRMS.HandleError(ex.Message);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridRow row;
            row = ctlDepartment1.GetActiveRow;

            if (row != null)
           {
               // Answering No leaves the list unchanged. Yes removes the category by key from
               // _borDepartment.Categories in memory only.
               if (MessageBox.Show(AppResource.MSG_DELETE_CATS,
                                    AppResource.STORE_OPR_MANAGER,
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question,
                                    MessageBoxDefaultButton.Button1) == DialogResult.No)
                                    return;


               _borDepartment.Categories.Remove(System.Convert.ToString(row.Cells["Key"].Value));

               FillCategories(_borDepartment);
           }
        }

      #region Generator ignored code

        private void frmDepartment_Load(object sender, EventArgs e)
        {
            // Translates the form's texts through the session when it loads.
            GlobalRMS.DbRms.Session.Translate.TranslateForm(this);
        }

		#endregion

    }
}
