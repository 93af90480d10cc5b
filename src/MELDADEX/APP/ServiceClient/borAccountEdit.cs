/*
 * A receivables account of the central service, whose JSON maps onto it by the DataMember
 * properties. Callers edit it locally, and Update sends the whole object back to the service.
 * Json.Write serializes every property, including the nested name and phone record, and Update
 * posts that text while blocking until the reply arrives.
 */
using System;
using System.Runtime.Serialization;

namespace MELDADEX.APP.ServiceClient
{
    /// <summary>
    /// A receivables account of the central service, open for editing. Update sends it back.
    /// </summary>
    [DataContract]
    public class borAccountEdit
    {
        public borAccountEdit()
        {
            // A new account built in code gets an empty name record here.
            // DataContractJsonSerializer does not run constructors when it reads an object, so an
            // account read from JSON has only the DetailName that the text holds.
            DetailName = new AccountDetailName();
        }

        [DataMember] public int ID { get; set; }
        [DataMember] public string Number { get; set; }
        [DataMember] public AccountDetailName DetailName { get; set; }
        [DataMember] public int GroupID { get; set; }
        [DataMember] public int StatementType { get; set; }
        [DataMember] public decimal CreditLimit { get; set; }
        [DataMember] public bool CreditLimitCheck { get; set; }
        [DataMember] public int ManagerID { get; set; }
        [DataMember] public DateTime DateOpened { get; set; }

        [DataMember] public string CustomText1 { get; set; }
        [DataMember] public string CustomText2 { get; set; }
        [DataMember] public string CustomText3 { get; set; }
        [DataMember] public string CustomText4 { get; set; }
        [DataMember] public string CustomText5 { get; set; }
        [DataMember] public double CustomNumber1 { get; set; }
        [DataMember] public double CustomNumber2 { get; set; }
        [DataMember] public double CustomNumber3 { get; set; }
        [DataMember] public double CustomNumber4 { get; set; }
        [DataMember] public double CustomNumber5 { get; set; }
        [DataMember] public DateTime? CustomDate1 { get; set; }
        [DataMember] public DateTime? CustomDate2 { get; set; }
        [DataMember] public DateTime? CustomDate3 { get; set; }
        [DataMember] public DateTime? CustomDate4 { get; set; }
        [DataMember] public DateTime? CustomDate5 { get; set; }

        /// <summary>Sends the account to the central service; throws when the service cannot be reached.</summary>
        public void Update()
        {
            // Run blocks the calling thread until the POST ends. A missing ARServiceUrl comes back
            // as SERVER_CONNECT_ERROR, just like a failed connection.
            string reply = RestServiceHelper.Run(() => RestServiceHelper.PostApi("extension/ar/updateaccount", Json.Write(this)));
            // Only the connection-error text is treated as failure. Any other reply, including an
            // error message from the service, ends Update without an exception.
            if (reply == RestServiceHelper.SERVER_CONNECT_ERROR)
                throw new InvalidOperationException(RestServiceHelper.SERVER_CONNECT_ERROR);
        }

        /// <summary>Name and phone of the account holder.</summary>
        [DataContract]
        public class AccountDetailName
        {
            [DataMember] public string First { get; set; }
            [DataMember] public string Middle { get; set; }
            [DataMember] public string Last { get; set; }
            [DataMember] public string Suffix { get; set; }
            [DataMember] public string Phone { get; set; }
        }
    }
}
