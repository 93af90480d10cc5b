/*
 * Lists item-tax records in a grid and sends add, edit, copy and delete actions to one frmItemTax
 * card form that is created on first use. The base list form calls InitForm, LayoutForm and
 * LayOutGrid to set the query, the toolbar and the visible columns. AddRow, EditRow, CopyRow and
 * DelRow each call InitCardForm first. That call reloads PreviewData.Taxes and makes sure
 * _formCard exists before the row action uses it. FormUnloaded disposes the card and clears the
 * field, so the next action builds a fresh one.
 */
using System;


using System.Windows.Forms;
using System.Data;

using Infragistics.Win.UltraWinGrid;

using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.APP.Common;

namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmCrItemTaxList : MELDADEX.RMSPOP.Forms.Base.frmBaseList
    {
        /// <summary>
        /// Shared by all four row actions, so each action must go through InitCardForm before it
        /// touches this field.
        /// </summary>
        private frmItemTax _formCard = null;

        /// <summary>
        /// Holds the column list and the FROM clause but no SELECT keyword, and starts with a
        /// space. It aliases ItemTax as A, the alias that InitForm passes to Related and that
        /// FilterColumn A.ID uses.
        /// </summary>
        private const string SQL_QUERY = " A.ID , A.HQID , A.Code , A.Description , " +
                                "   A.TaxID01 , A.ShowOnReceipt01 , A.TaxID02 , A.ShowOnReceipt02 ," +
                                "   A.TaxID03 , A.ShowOnReceipt03 , A.TaxID04 , A.ShowOnReceipt04 ," +
                                "   A.TaxID05 , A.ShowOnReceipt05 , A.TaxID06 , A.ShowOnReceipt06 ," +
                                "   A.TaxID07 , A.ShowOnReceipt07 , A.TaxID08 , A.ShowOnReceipt08 ," +
                                "   A.TaxID09 , A.ShowOnReceipt09 , A.TaxID10 , A.ShowOnReceipt10 " +
                                "   From ItemTax A";


	#region Constructors

        public frmCrItemTaxList()
        {
            InitializeComponent();

            // Runs after InitializeComponent because Name is set there. For an assembly named X,
            // the result is "X.frmCrItemTaxList".
            FormName = this.GetType().Assembly.GetName().Name + "." + this.Name;
        }

        #endregion


	#region RM Generated InitForm

        protected override void InitForm()
        {
            rrQuery r = new rrQuery(SQL_QUERY); 
            _listView.Query = r;
            r.Related = "A";

            // Rows sort by Code, while filters apply to A.ID.
            _listView.SortColumn = "Code";
            _listView.FilterColumn = "A.ID";
        }

		#endregion

		#region RM Generated Properties

		protected override string GetManagerRightKey
		  { 
            get { return ManagerRights.Setup.Financial.MERCH_ITEM_TAXES; }
      }

      #endregion

		#region RM Generated LayoutForm

      protected override void LayoutForm(bool lookup)
      {
         base.LayoutForm(lookup);

         // Add and delete appear only outside lookup mode. Edit, filter and copy tools appear in
         // both modes.
         if(lookup)
         {
         }
         else
         {
            _toolBar.Tools["RecAdd"].SharedProps.Visible = true;
            _toolBar.Tools["RecDel"].SharedProps.Visible = true;
         }

         _toolBar.Tools["RecEdit"].SharedProps.Visible = true;

         _toolBar.Tools["FltAdd"].SharedProps.Visible = true;
         _toolBar.Tools["FltDel"].SharedProps.Visible = true;
         _toolBar.Tools["RecCopy"].SharedProps.Visible = true;
      }

		#endregion

		#region RM Generated LayOutGrid

        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            // Replaces the designer's SortMulti setting, so header clicks request sorting through
            // ExternalSortMulti.
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortMulti;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

            foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
                switch (col.Key)
                {
                    case "Code":
                        // Info- Code
                        col.Header.Caption = AppResource.FRM_SELECT_CODE;
                        break;

                   case "Description":
                        col.Header.Caption = AppResource.LBL_GENERAL_DESCRIPTION;
                        break;
				    // Every column other than Code and Description is hidden and removed from the
				    // column chooser, so the ID, HQID and tax columns are loaded but never shown.
				    default:
                        col.Hidden = true;
                        col.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
						break;
			}

			// Resize Visible Columns
			GridAutoResize(e.Layout);

            this.Text = AppResource.MERCH_ITEM_TAXES;


        }
		#endregion


		#region Dispose / Clear


	   #region RM Generated FormUnloaded

        protected override void FormUnloaded()
        {
            base.FormUnloaded();

            // The card is only created by InitCardForm, so it is still null if no row action ran.
            if (_formCard != null)
            {
                _formCard.Dispose();
                _formCard = null;
            }
        }

		#endregion

		#endregion

		#region Service Functions

		#region RM Generated Logic

        protected override bool AddRow()
        {
            InitCardForm();

            // Adds use record ID 0. The method returns true only when the record opens and the
            // dialog closes with OK.
            if (_formCard.OpenRecord(CardFormAction.Add, 0))
            {
                if (_formCard.ShowDialog() == DialogResult.OK) return true;
            }

            return false;
        }


        protected override bool EditRow(DataRow dr)
        {
            // The key column value is cast straight to int, so the table key must hold an int.
            int ID = (int)dr[_listView.Table.Key];

            InitCardForm();


            // In lookup mode the record opens for viewing only.
            if (_formCard.OpenRecord(_lookupMode ? CardFormAction.View : CardFormAction.Edit, ID))
            {
                if (_formCard.ShowDialog() == DialogResult.OK) return true;
            }

            return false;
        }


        protected override bool CopyRow(DataRow dr)
        {
            int ID = (int)dr[_listView.Table.Key];

            InitCardForm();


            if (_formCard.OpenRecord(_lookupMode ? CardFormAction.Copy : CardFormAction.Copy, ID))
            {
                if (_formCard.ShowDialog() == DialogResult.OK) return true;
            }

            return false;
        }

        protected override bool DelRow(DataRow dr)
        {
            int ID = (int)dr[_listView.Table.Key];

            InitCardForm();

            // Loads the record through the card's CBO first; if the load fails, nothing is deleted
            // and false is returned.
            if (_formCard.CBO.Load(ID))
            {
                return (_formCard.CBO.Delete(ID));
            }

            return false;       
        }
























		#endregion

		#endregion

      #region Generator ignored code

      private void frmCrItemTaxList_Load(object sender, EventArgs e)
        {
            GlobalRMS.DbRms.Session.Translate.TranslateForm(this);
        }

		#endregion

        private void InitCardForm()
        {
            // Refreshed on every call, even when the card already exists, so each action sees the
            // current taxes.
            PreviewData.Taxes = PreviewData.Tax();


            if (_formCard == null)
            {
                _formCard = new frmItemTax();
                _formCard.RecordOwner = this;
                _formCard.Navigator = this;
            }
        }
        

    }
 
}
