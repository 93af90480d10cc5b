/*
 * A list form that shows the serial numbers stored for one item. From it the user can add serials
 * through a serial-entry dialog, mark the active row deleted, or return the selected rows as a
 * lookup result. InitForm picks one of two queries by RMS_Purchase and filters by ItemID, so both
 * properties must be set before InitForm runs. Adds and deletes each run in their own SQL
 * transaction and then call Open to reload the grid. ChangesForFilter stores the connection string
 * that RowToObject later uses to resolve each selected row's ID.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using GlobalRMS;
using static GlobalRMS.DbRms;
using GlobalRetail.DataAccess;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms.Base;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System.Data;
using System.Data.SqlClient;

namespace MELDADEX.RMSPOP.Forms
{
	internal class frmRMSPOSerialList : frmBaseList
	{
		/// <summary>
		/// Query tail used when RMS_Purchase is nonzero; the view names the first serial column
		/// SerialNumber1, which is why the delete code and the grid layout handle both names.
		/// </summary>
		private const string SQL_QUERY =
			" distinct A.id,A.SerialNumber1,A.SerialNumber2,A.SerialNumber3  from pop_RMSPOSerailVw A ";

		/// <summary>
		/// Query tail used when RMS_Purchase is zero; it reads the Serial table directly and adds
		/// Status, which LayOutGrid maps to text labels.
		/// </summary>
		private const string SQL_QUERY1 = " A.ID,A.SerialNumber,A.SerialNumber2,A.SerialNumber3,A.Status" +
		                                  " FROM Serial A";

		/// <summary>
		/// A new dialog is created on each RecAdd click, and its Ok_Clicked event drives
		/// serial_Ok_Clicked.
		/// </summary>
		private frmSerialNumber serial;

		/// <summary>
		/// Item ID
		/// </summary>
		public int ItemID { get; set; }

		/// <summary>
		/// RMS Purchase Flag
		/// </summary>
		public int RMS_Purchase { get; set; }

		/// <summary>
		/// Serial Number Count
		/// </summary>
		public enumSerialNumberCount _serialNumberCount { get; set; }

		private IContainer components = null;
		/// <summary>
		/// Set by ChangesForFilter; RowToObject runs its ID lookups against this connection string
		/// rather than the session one.
		/// </summary>
		private string strConnectionString = "";

		public frmRMSPOSerialList()
		{
			InitializeComponent();
			Text = "Serial Number Selection";
			FormName = GetType().Assembly.GetName().Name + "." + Name;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Private Procedures

		/// <summary>
		/// Initializes the controls and data objects.
		/// </summary>
		protected override void InitForm()
		{
			rrQuery _query;
			// Zero selects the Serial table query; any other value selects the view query.
			if (RMS_Purchase == 0)
				_query = new rrQuery(SQL_QUERY1);
			else
				_query = new rrQuery(SQL_QUERY);
			_listView.Query = _query;
			_listView.FilterColumn = "ItemID";
			// The integer is concatenated into the filter text, so ItemID 42 gives " ItemID = 42".
			_listView.Query.Filters = " ItemID = " + ItemID;
			// Rows here are only added or deleted, so the edit and copy tools are hidden.
			_toolBar.Tools["RecEdit"].SharedProps.Visible = false;
			_toolBar.Tools["RecCopy"].SharedProps.Visible = false;
		}

		/// <summary>
		/// Returns false after warning the user when DuplicateSerialNo reports the serial for this
		/// ItemID inside the given transaction; true means the serial may be saved.
		/// </summary>
		public bool CheckDuplicateSerialNo(SqlTransaction con, string serialNo)
		{
			if (GlobalRMS.DbRms.DO.CommandItem.DuplicateSerialNo(con, serialNo, ItemID))
			{
				String strMsg = String.Format(AppResource.MSG_DUPLICATE_SERIAL_NO, serialNo);
				MessageBox.Show(strMsg, AppResource.APP_PRODCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Event Handler for Oke button Clicked event
		/// </summary>
		private void serial_Ok_Clicked(SerialNumbers serialNumbers)
		{
			SqlConnection conn = new SqlConnection(Session.ConnectionString);
			SqlTransaction sqlTran = null;
			conn.Open();
			sqlTran = conn.BeginTransaction();
			if (serialNumbers.Count > 0)
			{
				foreach (ItemSerial item in serialNumbers)
				{
					string serialNumber = item.SerialNumber;
					// One duplicate rolls back the whole batch, so serials already saved earlier
					// in the loop are discarded too, and the grid is not reloaded.
					if (!CheckDuplicateSerialNo(sqlTran, serialNumber))
					{
						sqlTran.Rollback();
						conn.Close();
						return;
					}

					// Ties each entered serial to this form's item before it is saved.
					item.ItemID = ItemID;
					item.Save(sqlTran);
				}
			}
			// An empty list commits an empty transaction and still reloads the grid.
			sqlTran.Commit();
			Open();
		}

		/// <summary>
		/// Event Handler for Toolbar Item Click event occur when user clicks on tool bar buttons.
		/// </summary>
		/// <param name="e">ToolClickEventArgs</param>
		protected override void ToolbarClicked(ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				case "RecAdd":
					serial = new frmSerialNumber(_serialNumberCount);
					serial.ItemId = ItemID;
					serial.Ok_Clicked += serial_Ok_Clicked;
					serial.ShowDialog();
					break;
				case "RecDel":

					// Only a Yes answer goes on to the delete.
					if (MessageBox.Show(ResAppText.Text("MSG_SHIPPING_DELETE"), AppResource.STORE_OPR_MANAGER,
						MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
						return;
					SqlConnection conn = new SqlConnection(Session.ConnectionString);
					SqlTransaction sqlTran = null;
					conn.Open();
					sqlTran = conn.BeginTransaction();

					ItemSerial ItmSerial = new ItemSerial();
					// Acts on the active row only, even though the grid allows several rows to be
					// selected.
					ItmSerial.ID = Convert.ToInt32(ultraGrid.ActiveRow.Cells["ID"].Value);
					ItmSerial.ItemID = ItemID;
					// The first serial column is SerialNumber in the table query and SerialNumber1
					// in the view query, matching the choice made in InitForm.
					if (RMS_Purchase == 0)
						ItmSerial.SerialNumber = Convert.ToString(ultraGrid.ActiveRow.Cells["SerialNumber"].Value);
					else
						ItmSerial.SerialNumber = Convert.ToString(ultraGrid.ActiveRow.Cells["SerialNumber1"].Value);
					ItmSerial.SerialNumber2 = Convert.ToString(ultraGrid.ActiveRow.Cells["SerialNumber2"].Value);
					ItmSerial.SerialNumber3 = Convert.ToString(ultraGrid.ActiveRow.Cells["SerialNumber3"].Value);
					// The row is not removed; it is saved with Deleted set to 1 through the same
					// Save call used for new serials.
					ItmSerial.Deleted = 1;
					ItmSerial.Save(sqlTran);
					sqlTran.Commit();
					conn.Close();
					Open();
					break;
				case "FileExit":
					Close();
					break;
				default:
					base.ToolbarClicked(e);
					break;
			}
		}

		/// <summary>
		/// Load and Bind list of Serial Numbers with given changes made for filter
		/// </summary>
		/// <param name="intItemID">Item id</param>
		/// <param name="OrderID">Order Id</param>
		/// <param name="ReceiptID">Receipt Id</param>
		/// <param name="strConection">Connection String</param>
		public void ChangesForFilter(int intItemID, int OrderID, int ReceiptID, string strConection)
		{
			// Builds system filters: the item filter is always added, while order and receipt
			// filters are added only when their IDs are positive. For example, (5, 0, 9, cs)
			// filters on Itemid 5 and Receiptid 9.
			strConnectionString = strConection;
			rrFilterConditions _filterArray = new rrFilterConditions();
			rrTableColumn _column = new rrTableColumn("Itemid", "Itemid", rrTableColumnType.Number);
			_filterArray.Add(new rrFilterCondition(_column, rrFilterComparisionOperator.Equal, intItemID));
			if (OrderID > 0)
			{
				rrTableColumn _column2 = new rrTableColumn("OrderID", "OrderID", rrTableColumnType.Number);
				_filterArray.Add(new rrFilterCondition(_column2, rrFilterComparisionOperator.Equal, OrderID));
			}
			if (ReceiptID > 0)
			{
				rrTableColumn _column3 = new rrTableColumn("Receiptid", "Receiptid", rrTableColumnType.Number);
				_filterArray.Add(new rrFilterCondition(_column3, rrFilterComparisionOperator.Equal, ReceiptID));
			}
			_listView.SystFilters = _filterArray;
		}

		protected override void LayOutGrid(InitializeLayoutEventArgs e)
		{
			// Replaces the SortMulti header click set in the designer with column selection.
			e.Layout.Override.HeaderClickAction = HeaderClickAction.Select;
			e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
			// Extended selection lets the user pick several rows, and RowToObject joins all of
			// them.
			e.Layout.Bands[0].Override.SelectTypeRow = SelectType.Extended;

			foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
			{
				switch (col.Key)
				{
					// SerialNumber and SerialNumber1 share one caption because each query returns
					// only one of the two.
					case "SerialNumber":
						col.Header.Caption = AppResource.OFFLINEINV_SERIALNO_1;
						break;
					case "SerialNumber1":
						col.Header.Caption = AppResource.OFFLINEINV_SERIALNO_1;
						break;
					case "SerialNumber2":
						col.Header.Caption = AppResource.OFFLINEINV_SERIALNO_2;
						break;
					case "SerialNumber3":
						col.Header.Caption = AppResource.OFFLINEINV_SERIALNO_3;
						break;
					case "Status":
						// Shows the stored status values as readable labels in the grid.
						ValueList status = new ValueList();
						status.ValueListItems.AddRange(new[]
						{
							new ValueListItem(SerialNumberStatus.Available, "Available"),
							new ValueListItem(SerialNumberStatus.Sold, "Sold"),
							new ValueListItem(SerialNumberStatus.Offlined, "Offline"),
							new ValueListItem(SerialNumberStatus.Transferred, "Transferred")
						});
						col.ValueList = status;
						break;
					// Any column not listed, such as ID, is hidden and kept out of the column
					// chooser.
					default:
						col.Hidden = true;
						col.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
						break;
				}
			}
			GridAutoResize(e.Layout);
		}

		/// <summary>
		/// Copies data from grid to object
		/// </summary>
		/// <param name="lookup"></param>
		/// <param name="drv"></param>
		protected override void RowToObject(ILookupable lookup, DataRowView drv)
		{
			int ID = 0;
			string Code = "";
			string Name = "";
			DataSet ds = new DataSet();

			// If Item Serials grid has 2,3 number of columns, there are same sNo throws Exceptions
			string query1 = "";
			// Finds a row's ID by matching all three serial parts.
			string query = "select Id from serial where serialnumber = @SR1 and serialnumber2 = @SR2  and serialnumber3 = @SR3";

			if (GetGrid().Selected.Rows.Count > 0)
			{
				foreach (UltraGridRow row in GetGrid().Selected.Rows)
				{
					// A comma goes before every row except the first, so IDs 7 and 9 give Code
					// "7,9".
					if (Code.Trim().Length > 0)
					{
						Code += ",";
						Name += ",";
					}
					query1 = query;

					// Cells 1 to 3 are read by position as the three serial columns, after ID at
					// index 0.
					ds = SqlHelper.ExecuteDataset(strConnectionString, CommandType.Text, query1,
						new SqlParameter("@SR1", row.Cells[1].Value.ToString()),
						new SqlParameter("@SR2", row.Cells[2].Value.ToString()),
						new SqlParameter("@SR3", row.Cells[3].Value.ToString()));
					if (ds.Tables[0].Rows.Count > 0)
					{
						var dr = ds.Tables[0].Rows[0];
						ID = (int)dr["ID"];
					}
					Code += ID.ToString();
					Name += GetSerialString(row);
				}
			}

			// ID comes from the row view passed in, while Code and Name come from the grid
			// selection; with no rows selected, both Code and Name are empty.
			lookup.ID = Convert.ToInt32(drv["ID"]);
			lookup.Code = Code;
			lookup.Name = Name;
		}

		/// <summary>
		/// Get Merged Serial Number string from each row
		/// </summary>
		/// <param name="objRow"></param>
		/// <returns></returns>
		private string GetSerialString(UltraGridRow objRow)
		{
			// Empty parts are skipped, so "A1", "" and "C3" give " \r\n SN1: A1 \r\n SN3: C3
			// \r\n".
			string strSerialNo = "";
			if (objRow.Cells[1].Value.ToString().Length > 0)
			{
				strSerialNo = " \r\n SN1: " + objRow.Cells[1].Value.ToString() + " \r\n";
			}
			if (objRow.Cells[2].Value.ToString().Length > 0)
			{
				strSerialNo += " SN2: " + objRow.Cells[2].Value.ToString() + " \r\n";
			}
			if (objRow.Cells[3].Value.ToString().Length > 0)
			{
				strSerialNo += " SN3: " + objRow.Cells[3].Value.ToString() + " \r\n";
			}
			return strSerialNo;
		}

		#endregion Private Procedures

		#region Window Form Designer generated code

		/// <summary>
		/// Sets designer sizes and grid appearance; column captions and visibility are set later in
		/// LayOutGrid.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			this.pnlGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlGrid
			// 
			this.pnlGrid.Size = new System.Drawing.Size(569, 169);
			// 
			// ultraSB
			// 
			this.ultraSB.Location = new System.Drawing.Point(0, 390);
			this.ultraSB.Size = new System.Drawing.Size(577, 20);
			// 
			// pnlCommand
			// 
			this.pnlCommand.Location = new System.Drawing.Point(4, 358);
			this.pnlCommand.Size = new System.Drawing.Size(569, 32);
			// 
			// pnlEditCard
			// 
			this.pnlEditCard.Location = new System.Drawing.Point(4, 346);
			this.pnlEditCard.Size = new System.Drawing.Size(569, 12);
			// 
			// pnlSearch
			// 
			this.pnlSearch.Size = new System.Drawing.Size(569, 30);
			// 
			// ultraGrid
			// 
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ultraGrid.DisplayLayout.Appearance = appearance1;
			this.ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
			this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
			appearance2.BackColor = System.Drawing.SystemColors.Window;
			appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance2;
			appearance3.BackColor = System.Drawing.SystemColors.Highlight;
			appearance3.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ultraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance3;
			this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.CopyWithHeaders;
			this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ultraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance4.BackColor = System.Drawing.SystemColors.Window;
			this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance4;
			appearance5.BorderColor = System.Drawing.Color.Silver;
			appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ultraGrid.DisplayLayout.Override.CellAppearance = appearance5;
			this.ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ultraGrid.DisplayLayout.Override.CellPadding = 0;
			this.ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.ultraGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Combo;
			this.ultraGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			appearance6.BackColor = System.Drawing.SystemColors.Control;
			appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.DiagonalUp;
			appearance6.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance6;
			appearance7.TextHAlignAsString = "Left";
			this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance7;
			this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ultraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance8.BackColor = System.Drawing.SystemColors.Window;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance8;
			this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
			this.ultraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
			this.ultraGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.ultraGrid.DisplayLayout.UseFixedHeaders = true;
			this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ultraGrid.Size = new System.Drawing.Size(569, 169);
			// 
			// frmRMSPOSerialList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(577, 410);
			this.Name = "frmRMSPOSerialList";
			this.pnlGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion Window Form Designer generated code
	}
}
