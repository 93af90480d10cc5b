using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using MELDADEX.APP.ServiceClient;

namespace MELDADEX.APP.BO
{
    /// <summary>What a receivables account is linked to.</summary>
    public enum AccountLinkType
    {
        RMS = 1
    }

    /// <summary>How an account is opened for editing.</summary>
    public enum borAccountEditMode
    {
        ReadOnly = 0,
        ReadWrite = 1
    }

    /// <summary>Names the account object kind in requests to the central service.</summary>
    public class aoAccount
    {
    }

    /// <summary>The central service's answer for an account: the account record, if there is one.</summary>
    [DataContract]
    public class doaAccount
    {
        [DataMember] public borAccountEdit REC { get; set; }
    }

    /// <summary>An account group of the central service with the limits new accounts take from it.</summary>
    [DataContract]
    public class lorAccountGroup
    {
        [DataMember] public int ID { get; set; }
        [DataMember] public decimal CreditLimit { get; set; }
        [DataMember] public bool CreditLimitCheck { get; set; }
        [DataMember] public int ManagerID { get; set; }
    }

    /// <summary>The data a new receivables account is made from (a store customer).</summary>
    [DataContract]
    public class recAccountCreate
    {
        [DataMember] public int ID { get; set; }
        [DataMember] public Guid SyncGuid { get; set; }
        [DataMember] public AccountLinkType LinkType { get; set; }
        [DataMember] public int StoreID { get; set; }
        [DataMember] public string Number { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Title { get; set; }
        [DataMember] public string FirstName { get; set; }
        [DataMember] public string LastName { get; set; }
        [DataMember] public string Company { get; set; }
        [DataMember] public string Address1 { get; set; }
        [DataMember] public string Address2 { get; set; }
        [DataMember] public string City { get; set; }
        [DataMember] public string State { get; set; }
        [DataMember] public string Zip { get; set; }
        [DataMember] public string Country { get; set; }
        [DataMember] public string EMail { get; set; }
        [DataMember] public string Fax { get; set; }
        [DataMember] public string Mobile { get; set; }
    }

    /// <summary>The receivables settings of the central service: defaults for new accounts and the account groups.</summary>
    [DataContract]
    public class AccountConfiguration
    {
        public AccountConfiguration()
        {
            Settings = new AccountSettings();
            Dictionary = new AccountDictionary();
        }

        [DataMember] public AccountSettings Settings { get; set; }
        [DataMember] public AccountDictionary Dictionary { get; set; }

        [DataContract]
        public class AccountSettings
        {
            public AccountSettings()
            {
                Account = new AccountDefaults();
            }

            [DataMember] public AccountDefaults Account { get; set; }
        }

        [DataContract]
        public class AccountDefaults
        {
            [DataMember] public int AccountGroup { get; set; }
            [DataMember] public int StatementType { get; set; }
        }

        [DataContract]
        public class AccountDictionary
        {
            public AccountDictionary()
            {
                AccountGroups = new List<lorAccountGroup>();
            }

            [DataMember] public List<lorAccountGroup> AccountGroups { get; set; }
        }
    }

    /// <summary>
    /// Creates a receivables account on the central service for a store customer: Init takes the
    /// customer's data, InitAccount gives the new account to fill in, Link creates it and links it
    /// to the customer (AccountID is then its ID). EditAccount opens an existing account.
    /// </summary>
    public class boAccountCreate
    {
        private readonly RemoteAccessContext _context;
        private recAccountCreate _record;
        private bool _link;
        private AccountConfiguration _configuration;

        public boAccountCreate(RemoteAccessContext context)
        {
            _context = context;
        }

        /// <summary>The central service's receivables settings, read on first use.</summary>
        public AccountConfiguration CH
        {
            get
            {
                if (_configuration == null)
                {
                    string reply = RestServiceHelper.Run(() => RestServiceHelper.QueryApi("extension/ar/settings"));
                    if (reply == RestServiceHelper.SERVER_CONNECT_ERROR)
                        throw new InvalidOperationException(RestServiceHelper.SERVER_CONNECT_ERROR);
                    _configuration = Json.Read<AccountConfiguration>(reply) ?? new AccountConfiguration();
                }
                return _configuration;
            }
        }

        /// <summary>ID of the account Link created; 0 before.</summary>
        public int AccountID { get; private set; }

        public void Init(recAccountCreate record, bool link)
        {
            if (record == null) throw new ArgumentNullException("record");
            _record = record;
            _link = link;
            AccountID = 0;
        }

        /// <summary>A new account filled from the customer's data given to Init.</summary>
        public borAccountEdit InitAccount()
        {
            if (_record == null) throw new InvalidOperationException("Init must be called first.");
            borAccountEdit account = new borAccountEdit();
            account.Number = _record.Number;
            account.DetailName.First = _record.FirstName;
            account.DetailName.Last = _record.LastName;
            account.DetailName.Phone = _record.Mobile;
            account.DateOpened = DateTime.Now;
            return account;
        }

        /// <summary>Creates the account on the central service, linked to the customer when Init asked for it.</summary>
        public void Link(borAccountEdit account)
        {
            if (account == null) throw new ArgumentNullException("account");
            LinkRequest request = new LinkRequest { Account = account, Customer = _record, Link = _link };
            string reply = RestServiceHelper.Run(() => RestServiceHelper.PostApi("extension/ar/createaccount", Json.Write(request)));
            if (reply == RestServiceHelper.SERVER_CONNECT_ERROR)
                throw new InvalidOperationException(RestServiceHelper.SERVER_CONNECT_ERROR);
            borAccountEdit created = Json.Read<borAccountEdit>(reply);
            AccountID = created != null ? created.ID : 0;
            account.ID = AccountID;
        }

        /// <summary>The account with the ID, read from the central service.</summary>
        public borAccountEdit EditAccount(int accountID)
        {
            doaAccount answer = _context.Proxy.Get(null, typeof(aoAccount), accountID.ToString()) as doaAccount;
            if (answer == null || answer.REC == null)
                throw new InvalidOperationException("Account " + accountID + " was not found on the central service.");
            return answer.REC;
        }

        [DataContract]
        private class LinkRequest
        {
            [DataMember] public borAccountEdit Account { get; set; }
            [DataMember] public recAccountCreate Customer { get; set; }
            [DataMember] public bool Link { get; set; }
        }
    }

    /// <summary>
    /// Reads objects from the central service: Get(context, kind, key) asks for the object of a
    /// kind (aoAccount…) by key and gives the service's answer (doaAccount…), or null.
    /// </summary>
    public class RemoteAccessProxy
    {
        private static readonly Dictionary<Type, Type> Answers = new Dictionary<Type, Type>
        {
            { typeof(aoAccount), typeof(doaAccount) }
        };

        public object Get(object context, Type kind, string key)
        {
            if (kind == null) throw new ArgumentNullException("kind");
            Type answerType;
            if (!Answers.TryGetValue(kind, out answerType))
                throw new NotSupportedException(kind.Name + " is not an object kind of the central service.");
            string path = "extension/ar/" + kind.Name.ToLowerInvariant() + "?key=" + Uri.EscapeDataString(key ?? string.Empty);
            string reply = RestServiceHelper.Run(() => RestServiceHelper.QueryApi(path));
            return Json.Read(reply, answerType);
        }
    }

    /// <summary>Makes business objects of the framework that work through the central service.</summary>
    public static class ObjectFactory
    {
        /// <summary>A new object of the type, made with the context (its constructor taking a RemoteAccessContext).</summary>
        public static object GetObject(Type type, RemoteAccessContext context)
        {
            if (type == null) throw new ArgumentNullException("type");
            return Activator.CreateInstance(type, context);
        }
    }
}
