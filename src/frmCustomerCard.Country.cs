/*
 * Provides the customer card with a check for whether a country record matches the text shown in
 * the country combo box.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.APP.BO;
using MELDADEX.APP.Core;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Forms.Common;
using MELDADEX.APP.Resources;
using MELDADEX.APP.ServiceClient;
using MELDADEX.POP.Common;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.RMSPOP.Forms
{
	public partial class frmCustomerCard : frmBaseCard
	{
		/// <summary>
		/// Calls Equals on the record's Country, so a null Country throws rather than returning
		/// false.
		/// </summary>
		private bool IsSelectedCountry(CountryInfo x) => x.Country.Equals(((Control)cmbCountry).Text);
	}
}
