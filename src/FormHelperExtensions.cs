using Infragistics.Win;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// The number formats and masks the forms ask FormHelper for (FormHelper.GetCurrencyFormat(0)
    /// …), handed on to the application's FormHelper (MELDADEX.APP.Forms), and FormHelper's
    /// value-list fillers in the extension form the filter editor calls them in
    /// (combo.Items.ArrayToValueListCollection(values)).
    /// </summary>
    public static class FormHelperExtensions
    {
        extension(FormHelper)
        {
            public static string GetCurrencyFormat(int decimals)
            {
                return MELDADEX.APP.Forms.FormHelper.GetCurrencyFormat(decimals);
            }

            public static string GetCurrencyMask(int decimals, bool allowNegative)
            {
                return MELDADEX.APP.Forms.FormHelper.GetCurrencyMask(decimals, allowNegative);
            }

            public static string GetCurrencyMaskForCost(bool allowNegative)
            {
                return MELDADEX.APP.Forms.FormHelper.GetCurrencyMaskForCost(allowNegative);
            }

            public static string GetDoubleFormat(int decimals)
            {
                return MELDADEX.APP.Forms.FormHelper.GetDoubleFormat(decimals);
            }

            public static string GetDoubleMask(int decimals, bool allowNegative)
            {
                return MELDADEX.APP.Forms.FormHelper.GetDoubleMask(decimals, allowNegative);
            }

            public static string GetWindowSetting_GridNumberMask()
            {
                return MELDADEX.APP.Forms.FormHelper.GetWindowSetting_GridNumberMask();
            }

            public static string GetWindowSetting_PercentMask()
            {
                return MELDADEX.APP.Forms.FormHelper.GetWindowSetting_PercentMask();
            }

            public static string GetWindowSetting_PercentMask(bool allowNegative)
            {
                return MELDADEX.APP.Forms.FormHelper.GetWindowSetting_PercentMask(allowNegative);
            }
        }

        /// <summary>Fills the list with items, each valued by its index (FormHelper.ArrayToValueListCollection).</summary>
        public static void ArrayToValueListCollection(this ValueListItemsCollection list, string[] items)
        {
            FormHelper.ArrayToValueListCollection(list, items);
        }

        /// <summary>Fills the list from "value:text" or plain text items (FormHelper.ConvertToValueListCollection).</summary>
        public static void ConvertToValueListCollection(this ValueListItemsCollection list, params string[] items)
        {
            FormHelper.ConvertToValueListCollection(list, items);
        }
    }
}
