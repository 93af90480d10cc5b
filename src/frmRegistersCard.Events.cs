/*
 * Handles the editor buttons and selection events of a register setup card. Each lookup field
 * follows one pattern: the "lookup" button calls a GlobalRMS.Lookup method with a fresh recLookup
 * and the current time, and on success shows the row's Name or Code and stores its ID in Tag. The
 * "delete" button blanks the text and sets Tag to 0. The payment fields form a chain: the profile
 * sets the shared processorType field and enables the device field, and the device enables the
 * functionality field, so they are filled in that order.
 */
using System;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.RMSPOP.Forms
{
	public partial class frmRegistersCard : frmBaseCard
	{	
		/// <summary>
		/// Price level numbers, starting at 0 for the standard price.
		/// </summary>
		enum PriceLevel
		{
			Standard = 0,
			PriceA = 1,
			PriceB = 2,
			PriceC = 3
		}

		/// <summary>
		/// Receipt printing choices. The journal-checked members use 4, 6 and 7, so no member has
		/// the value 5, and casting 5 to this enum yields an unnamed value.
		/// </summary>
		enum SalesAndGiftsReceipts
		{
			Do_not_print_receipt = 1,
			Print_atomatically_after_each_transaction = 2,
			Print_only_after_asking_the_cashier = 3,
			Do_not_print_receipt_and_journal_receipt_checked = 4,
			Print_atomatically_after_each_transaction_and_journal_receipt_checked = 6,
			Print_only_after_asking_the_cashier_and_journal_receipt_checked = 7,
		}

		private void txtReceiptP2Format_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			// Button keys other than "lookup" and "delete" are ignored.
			switch (e.Button.Key)
			{
				case "lookup":
					recLookup row = new recLookup();

					DateTime dt = DateTime.Now;

					// Text and Tag change only when the lookup returns true; otherwise the
					// previous value stays in place.
					if (GlobalRMS.Lookup.ReceiptFormat(row, dt))
					{
						txtReceiptP2Format.Text = Convert.ToString(row.Name);
						txtReceiptP2Format.Tag = row.ID;
					}
					break;

				case "delete":
					txtReceiptP2Format.Text = "";
					txtReceiptP2Format.Tag = 0;
					break;
			}
		}

		private void txtPoleDisMess_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			switch (e.Button.Key)
			{
				case "lookup":
					recLookup row = new recLookup();

					DateTime dt = DateTime.Now;

					if (GlobalRMS.Lookup.PoleDisplayMessage(row, dt))
					{
						txtPoleDisMess.Text = Convert.ToString(row.Name);
						txtPoleDisMess.Tag = row.ID;
					}
					break;

				case "delete":
					txtPoleDisMess.Text = "";
					txtPoleDisMess.Tag = 0;
					break;
			}
		}

		private void txtTouchScrDevName_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			switch (e.Button.Key)
			{
				case "lookup":
					recLookup row = new recLookup();

					DateTime dt = DateTime.Now;

					if (GlobalRMS.Lookup.TouchScreenKeyboard(row, dt))
					{
						txtTouchScrDevName.Text = Convert.ToString(row.Name);
						txtTouchScrDevName.Tag = row.ID;
					}
					break;

				case "delete":
					txtTouchScrDevName.Text = "";
					txtTouchScrDevName.Tag = 0;
					break;
			}
		}

		private void txtNetDispChannel_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			switch (e.Button.Key)
			{
				case "lookup":
					recLookup row = new recLookup();

					DateTime dt = DateTime.Now;

					if (GlobalRMS.Lookup.NetDisplayChannel(row, dt))
					{
						txtNetDispChannel.Text = Convert.ToString(row.Name);
						txtNetDispChannel.Tag = row.ID;
					}
					break;

				case "delete":
					txtNetDispChannel.Text = "";
					txtNetDispChannel.Tag = 0;
					break;
			}
		}

		private void frmRegistersCard_Load(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Both receipt printer 1 events route to ReceiptPrinter1PrinterType, so either change
		/// re-runs the same update.
		/// </summary>
		private void cmbReceiptP1Scale_ValueChanged(object sender, EventArgs e)
		{
			ReceiptPrinter1PrinterType();
		}

		private void cmbReceiptP1Gift_SelectionChanged(object sender, EventArgs e)
		{
			ReceiptPrinter1PrinterType();
		}

		private void cmbPayProfile_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			switch (e.Button.Key)
			{
				case "lookup":
					recLookup row = new recLookup();

					DateTime dt = DateTime.Now;

					if (GlobalRMS.Lookup.PaymentProfile(row, dt))
					{
						// The row's Name is converted to a 16-bit number and kept in
						// processorType, which the device and functionality lookups later cast to
						// EftProcessorType. The field shows the profile's Code, not its Name.
						processorType = Convert.ToInt16(row.Name);
						cmbPayProfile.Text = Convert.ToString(row.Code);
						cmbPayProfile.Tag = row.ID;
						cmbPayDevice.Enabled = true;
					}
					else
					{
						// A lookup that returns false disables the device field even if a profile
						// was already chosen.
						cmbPayDevice.Enabled = false;
					}
					break;

				case "delete":
					cmbPayProfile.Text = "";
					cmbPayProfile.Tag = 0;

					// Clearing the profile also clears and disables the device and functionality
					// fields, since their lookups depend on the processor type.
					cmbPayDevice.Tag = 0;
					cmbPayFunct.Tag = 0;

					cmbPayDevice.Text = string.Empty;
					cmbPayFunct.Text = string.Empty;

					cmbPayDevice.Enabled = false;
					cmbPayFunct.Enabled = false;
					break;
			}
		}

		private void cmbPayDevice_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			switch (e.Button.Key)
			{
				case "lookup":
					recLookup row = new recLookup();

					DateTime dt = DateTime.Now;
					// With processorType at 0 the lookup is not opened, and the functionality
					// field keeps its current enabled state.
					if (processorType != 0)
					{
						if (GlobalRMS.Lookup.DeviceProfile(row, dt, (EftProcessorType)processorType))
						{
							cmbPayDevice.Text = Convert.ToString(row.Code);
							cmbPayDevice.Tag = row.ID;
							cmbPayFunct.Enabled = true;
						}
						else
						{
							cmbPayFunct.Enabled = false;
						}
					}
					break;

				case "delete":
					cmbPayDevice.Text = "";
					cmbPayDevice.Tag = 0;
					break;
			}
		}

		private void cmbPayFunct_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			switch (e.Button.Key)
			{
				case "lookup":
					recLookup row = new recLookup();

					DateTime dt = DateTime.Now;

					// Passes the processor type taken from the chosen payment profile.
					if (GlobalRMS.Lookup.FunctionalityProfile(row, dt, (EftProcessorType)processorType))
					{
						cmbPayFunct.Text = Convert.ToString(row.Code);
						cmbPayFunct.Tag = row.ID;
					}
					break;

				case "delete":
					cmbPayFunct.Text = "";
					cmbPayFunct.Tag = 0;
					break;
			}
		}

		private void txtPOSTaskpad_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			switch (e.Button.Key)
			{
				case "lookup":
					recLookup row = new recLookup();

					DateTime dt = DateTime.Now;
					// The filter fragment lets the row with ID 2 appear alongside the lookup's
					// other rows.
					string filter = "or A.ID = 2"; //2--> Classic POS

					if (GlobalRMS.Lookup.POSTaskPad(row, dt, filter))
					{
						txtPOSTaskpad.Text = Convert.ToString(row.Name);
						// The taskpad choice is written to the business object rather than kept in
						// Tag like the other fields.
						BO.current.POSTaskpad = (int)row.ID;
					}
					break;

				case "delete":
					// Deleting does not blank the field. It falls back to ID 2 and shows the
					// classic-view label, so this handler never sets POSTaskpad to 0.
					txtPOSTaskpad.Text = MELDADEX.APP.Resources.AppResource.LBL_USE_CLASSIC_VIEW;
					BO.current.POSTaskpad = 2;
					break;
			}
		}

		private void chkShowReceipt_CheckedChanged(object sender, EventArgs e)
		{
			// Position is enabled only when both boxes are checked. For example, checking
			// chkShowReceipt while chkNetDisp is unchecked leaves it disabled.
			cmbReceiptPosition.Enabled = (chkShowReceipt.Checked && chkNetDisp.Checked);
		}
	}
}
