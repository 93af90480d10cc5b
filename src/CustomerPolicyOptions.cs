/*
 * Defines the fixed customer-policy options, each pairing a byte position with a display name.
 * Byte positions run from 3 to 15 in declaration order. The string constants give each option its
 * name. Each option is built once as a static instance with Value set to false, and all of them
 * are collected in Options. MASK_CHARACTER is a separate regex alternation of input-mask tokens
 * and is not used by the options.
 */
using System;
using System.Collections.Generic;
using MELDADEX.APP.Core;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.APP.Admin.Core;

namespace MELDADEX.RMSPOP.Forms
{
    public static class CustomerPolicyOptions
    {
        /// <summary>
        /// Byte positions 3 through 15 are consecutive, one per option. Positions below 3 are not
        /// assigned by this class, so a new option needs a position that does not collide with
        /// these.
        /// </summary>
        public const Int16 TITLE = 3;
        public const Int16 FIRST_NAME = 4;
        public const Int16 LAST_NAME = 5;
        public const Int16 COMPANY = 6;
        public const Int16 EMAIL = 7;
        public const Int16 PHONE_NUMBER = 8;
        public const Int16 EMAIL_OR_PHONE = 9;
        public const Int16 ADDRESS1 = 10;
        public const Int16 ADDRESS2 = 11;
        public const Int16 CITY = 12;
        public const Int16 STATE = 13;
        public const Int16 ZIP_CODE = 14;
        public const Int16 COUNTRY = 15;

        /// <summary>
        /// Display names that are paired with the positions above through the option instances
        /// below.
        /// </summary>
        public const string STR_TITLE = "Title";
        public const string STR_FIRST_NAME = "First Name";
        public const string STR_LAST_NAME = "Last Name";
        public const string STR_COMPANY = "Company";
        public const string STR_EMAIL = "Email";
        public const string STR_PHONE_NUMBER = "Phone Number";
        public const string STR_EMAIL_OR_PHONE = "Email or Phone";
        public const string STR_ADDRESS1 = "Address1";
        public const string STR_ADDRESS2 = "Address2";
        public const string STR_CITY = "City";
        public const string STR_STATE = "State";
        public const string STR_ZIP_CODE = "Zip Code";
        public const string STR_COUNTRY = "Country";
        /// <summary>
        /// Regex alternation that matches one mask token at a time: separator characters, the
        /// placeholder letters A, a, 9, C, n and ?, and the two-letter date and time parts.
        /// </summary>
        public const string MASK_CHARACTER = @"(\.|,|:|\/|\\|&|>|<|A|a|9|-|\+|C|\?|n|mm|dd|yy|hh|mm|ss|tt)";

        #region customerPolicy
        /// <summary>
        /// Every option starts with Value false, so each policy field is off until something sets
        /// it.
        /// </summary>
        public static readonly CustomerPolicyOption Title = new CustomerPolicyOption() { BytePosition = CustomerPolicyOptions.TITLE, OptionName = STR_TITLE, Value = false };
        public static readonly CustomerPolicyOption FirstName = new CustomerPolicyOption() { BytePosition = CustomerPolicyOptions.FIRST_NAME, OptionName = STR_FIRST_NAME, Value = false };
        public static readonly CustomerPolicyOption LastName = new CustomerPolicyOption() { BytePosition = CustomerPolicyOptions.LAST_NAME, OptionName = STR_LAST_NAME, Value = false };
        public static readonly CustomerPolicyOption Company = new CustomerPolicyOption() { BytePosition = CustomerPolicyOptions.COMPANY, OptionName = STR_COMPANY, Value = false };
        public static readonly CustomerPolicyOption Email = new CustomerPolicyOption() { BytePosition = CustomerPolicyOptions.EMAIL, OptionName = STR_EMAIL, Value = false };
        public static readonly CustomerPolicyOption PhoneNumber = new CustomerPolicyOption() { BytePosition = CustomerPolicyOptions.PHONE_NUMBER, OptionName = STR_PHONE_NUMBER, Value = false };
        public static readonly CustomerPolicyOption EmailOrPhone = new CustomerPolicyOption() { BytePosition = CustomerPolicyOptions.EMAIL_OR_PHONE, OptionName = STR_EMAIL_OR_PHONE, Value = false };
        public static readonly CustomerPolicyOption Address1 = new CustomerPolicyOption() { BytePosition = CustomerPolicyOptions.ADDRESS1, OptionName = STR_ADDRESS1, Value = false };
        public static readonly CustomerPolicyOption Address2 = new CustomerPolicyOption() { BytePosition = CustomerPolicyOptions.ADDRESS2, OptionName = STR_ADDRESS2, Value = false };
        public static readonly CustomerPolicyOption City = new CustomerPolicyOption() { BytePosition = CustomerPolicyOptions.CITY, OptionName = STR_CITY, Value = false };
        public static readonly CustomerPolicyOption State = new CustomerPolicyOption() { BytePosition = CustomerPolicyOptions.STATE, OptionName = STR_STATE, Value = false };
        public static readonly CustomerPolicyOption ZipCode = new CustomerPolicyOption() { BytePosition = CustomerPolicyOptions.ZIP_CODE, OptionName = STR_ZIP_CODE, Value = false };
        public static readonly CustomerPolicyOption Country = new CustomerPolicyOption() { BytePosition = CustomerPolicyOptions.COUNTRY, OptionName = STR_COUNTRY, Value = false };

        /// <summary>
        /// Lists the options in ascending byte-position order, from Title (3) to Country (15), so
        /// iterating Options walks the positions in sequence.
        /// </summary>
        public static readonly List<CustomerPolicyOption> Options = new List<CustomerPolicyOption>(){
        Title, FirstName, LastName, Company, Email, PhoneNumber, EmailOrPhone, Address1, Address2, City, State, ZipCode, Country
        };
        #endregion



    }
}
