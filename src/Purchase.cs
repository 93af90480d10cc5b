/*
 * Keeps an in-memory list of borPurchase objects, empty after construction, whose size Count
 * reports. Remove passes any exception's message to GlobalRMS.HandleError instead of rethrowing
 * it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Core.Shared.Models;

namespace MELDADEX.RMSPOP.Forms
{
    public class Purchase
    {
        List<borPurchase> _Purchase;
        /// <summary>
        /// Static, so one value is shared by every Purchase instance; SearchComponentByKey compares
        /// against it, so it has to be set before that check is used.
        /// </summary>
        static string _Key;

        public Purchase()
        {
            _Purchase = new List<borPurchase>();
        }

        public void Remove(string PurchaseKey)
        {
            try
            {
                borPurchase borPurchase = null;
                if (borPurchase != null)
                    borPurchase.Deleted = 1;
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        /// <summary>
        /// Matches on an exact string comparison of Key with _Key; a null Key matches only when
        /// _Key is also null.
        /// </summary>
        static bool SearchComponentByKey(borPurchase borPurchase)
        {
            if (borPurchase.Key == _Key)
                return true;
            else
                return false;
        }

        // Return number of objects.
        public int Count
        {
            get { return _Purchase.Count; }
        }
    }

}
