/*
 * Holds one alternate account identifier, linked to a customer by AccountNumber, as a plain data
 * object with no behaviour of its own. Its ID, AccountNumber and AccountAlias are filled from
 * database rows by borCustomer.LoadCustomerAlias.
 */
using System.Collections;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.POP.Common;

#pragma warning disable 1591      // Disable all missing XML comment warnings

namespace MELDADEX.RMSPOP.Forms
{
    public class borCustomerAlias : ICustomerAlias
    {
        private int _CustAliasID;
        private string _AccountNumber;
        private string _accountAlias;
        /// <summary>
        /// Key and SyncGuid are not set anywhere in the code shown here.
        /// </summary>
        private string _Key;
        /// <summary>
        /// Deletion marker stored as a short rather than a bool.
        /// </summary>
        private short _CustAliasDeleted;
        private Hashtable hsCustomerAlias;
        public int ID
        {
            get { return _CustAliasID; }
            set { _CustAliasID = value; }
        }

        public string AccountNumber
        {
            get { return _AccountNumber; }
            set { _AccountNumber = value; }
        }

        public string AccountAlias
        {
            get { return _accountAlias; }
            set { _accountAlias = value; }
        }

        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }

        public short CustAliasDeleted
        {
            get { return _CustAliasDeleted; }
            set { _CustAliasDeleted = value; }
        }

        public string SyncGuid { get; set; }
    }
}
