/*
 * Filters what can be typed into the telephone box and saves the customer's AR account along with
 * its phone number and its link to the customer. SaveAccount copies the current customer's custom
 * fields onto the edit record, loads the local account by number or creates a new one, and copies
 * the record onto it. When the policy handler reports it cannot process, the phone is taken from
 * the text box and checked against the configured mask, which GenerateRegexPattern turns into a
 * regex. New accounts can take their SyncGuid from the central AR API before the save, and a link
 * row is then written for them. BO.current, _customerPolicyHolder and phoneNumberMaxLength are
 * state shared by these methods.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.DB.ExtMethods;
using MELDADEX.RMS.AR.BO;
using MELDADEX.POP.Helpers;
using MELDADEX.APP.BO;
using MELDADEX.APP.Resources;
using MELDADEX.APP.ServiceClient;
using MELDADEX.Store.Core.EntityFramework;
using MELDADEX.Store.Core.EntityFramework.Models;
using MELDADEX.Store.Core.EntityFramework.Extensions;


namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmCustomerCard : frmBaseCard
    {
        /// <summary>
        /// Setting e.Handled to true discards the key, so any character outside digits,
        /// parentheses, plus, hyphen and whitespace never reaches the box.
        /// </summary>
        private void txtTelephone_KeyPress(object sender, KeyPressEventArgs e)
        {
            char inputChar = e.KeyChar;
            string exp = @"[^0-9()+\-\s]";
            var rgx = new Regex(exp);
            e.Handled = rgx.IsMatch(inputChar.ToString());

        }

        #region For Central AR
        /// <summary>
        /// Overwrites all fifteen custom text, number and date fields on the record with the
        /// current customer's values; SaveAccount calls this before CopyFrom so they reach the
        /// model.
        /// </summary>
        private void SetAccountAdditionalInfo(borAccountEdit accountEdit)
        {
            accountEdit.CustomText1 = BO.current.CustomText1;
            accountEdit.CustomText2 = BO.current.CustomText2;
            accountEdit.CustomText3 = BO.current.CustomText3;
            accountEdit.CustomText4 = BO.current.CustomText4;
            accountEdit.CustomText5 = BO.current.CustomText5;
            accountEdit.CustomNumber1 = BO.current.CustomNumber1;
            accountEdit.CustomNumber2 = BO.current.CustomNumber2;
            accountEdit.CustomNumber3 = BO.current.CustomNumber3;
            accountEdit.CustomNumber4 = BO.current.CustomNumber4;
            accountEdit.CustomNumber5 = BO.current.CustomNumber5;
            accountEdit.CustomDate1 = BO.current.CustomDate1;
            accountEdit.CustomDate2 = BO.current.CustomDate2;
            accountEdit.CustomDate3 = BO.current.CustomDate3;
            accountEdit.CustomDate4 = BO.current.CustomDate4;
            accountEdit.CustomDate5 = BO.current.CustomDate5;
        }

        /// <summary>
        /// Each '#' becomes \d, a digit stays literal, and any other character gets a backslash, so
        /// the mask "(###) ###-####" gives "\(\d\d\d\)\ \d\d\d\-\d\d\d\d". The pattern has no
        /// anchors, so it can match inside longer text.
        /// </summary>
        private string GenerateRegexPattern(string stringformat)
        {
            var pattern = new System.Text.StringBuilder();
            var chars = stringformat.ToCharArray();
            foreach (var ch in chars)
            {
                if (ch.Equals('#'))
                {
                    pattern.Append(@"\d");
                }
                else
                {
                    if (char.IsNumber(ch))
                        pattern.Append(ch);
                    else
                        pattern.Append(@"\" + ch);
                }
            }
            return pattern.ToString();
        }

        /// <summary>
        /// A masked box that was never filled shows only the mask's literals, so text equal to the
        /// mask with each '#' removed (for "(###) ###-####" that is "() -") is returned as empty.
        /// With no mask the comparison is against an empty string.
        /// </summary>
        private string GetPhoneNumber()
        {
            var phoneNumber = Convert.ToString(txtTelephone.Text).SafeLeft(phoneNumberMaxLength);
            //To remove mask if phone number field is empty
            var phoneMaskWithoutHash = _customerPolicyHolder?.Config?.PhoneMask?.Replace("#", string.Empty) ?? string.Empty;
            if (phoneNumber.Equals(phoneMaskWithoutHash)) 
                return string.Empty;
            return txtTelephone.Text.SafeLeft(phoneNumberMaxLength);
        }

        /// <summary>
        /// Returns true when no mask is set. Otherwise the text must both match the pattern and
        /// have exactly the mask's length, because the unanchored pattern alone would also accept a
        /// longer string that contains a valid number. Unlike GetPhoneNumber, this needs
        /// _customerPolicyHolder and its Config to be non-null.
        /// </summary>
        private bool ValidatePhoneMask(string phoneNumber)
        {
            //To perform any validation if there is a phone mask defined for the customer
            if (!string.IsNullOrWhiteSpace(_customerPolicyHolder.Config.PhoneMask))
            {
                //Validate the phone number against the entered phone number mask format
                string regexPattern = GenerateRegexPattern(_customerPolicyHolder.Config.PhoneMask);
                var pattern = new Regex(regexPattern);

                if (!pattern.IsMatch(phoneNumber))
                {
                    return false;
                }

                //Validate the phone number if the input phone number exceeds the phone mask format
                if (phoneNumber.Length != _customerPolicyHolder.Config.PhoneMask.Length)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// A createdCentralAccountID of 0 means no central account lookup is made for a new
        /// account.
        /// </summary>
        private void SaveAccount(borAccountEdit rec, int createdCentralAccountID = 0)
        {
            try
            {
                // Either branch yields the value of BO.current.AccountNumber, so the customer's
                // number is the one used.
                var accountNumber = rec.Number != BO.current.AccountNumber
                    ? BO.current.AccountNumber
                    : rec.Number;
                ARAccountModel Model;
                if (rec.ID > 0)
                {
                    // Single quotes are doubled inside the filter, so O'Neil becomes 'O''Neil'.
                    // When no row has that number, a new model is used instead.
                    var Entity = MELDADEXStoreEntityFramework.Instance.ARAccountService
                        .FindBy<ARAccountModel>(string.Concat("Number = '", accountNumber?.Replace("'", "''"), "'"), null).FirstOrDefault();
                    Model = Entity ?? new ARAccountModel();
                }
                else Model = new ARAccountModel();

                // The ID is kept here and written back later, so whatever CopyFrom puts in ID is
                // replaced by the loaded row's ID, or by 0 for a new model.
                var modelId = Model.ID;

                #region Assign Additional Information

                SetAccountAdditionalInfo(rec);

                #endregion

                Model.CopyFrom(rec);
                Model.FirstName = rec.DetailName.First;
                Model.LastName = rec.DetailName.Last;
                Model.MiddleName = rec.DetailName.Middle;
                Model.Suffix = rec.DetailName.Suffix;
                // An existing record keeps its opening date if one is set; a new record, or one
                // whose date is DateTime.MinValue, gets the current time.
                Model.DateOpened = rec.ID != 0 && rec.DateOpened > DateTime.MinValue
                    ? rec.DateOpened
                    : DateTime.Now;
                Model.CreditLimitCheck = rec.CreditLimitCheck;
                Model.LastUpdated = DateTime.Now;
                Model.Number = accountNumber;

                #region Assign Phone Validation Rule

                if (rec.DetailName != null && rec.DetailName.Phone != null)
                {
                    // A null HandlerResult makes this test false, so the else branch runs. On a
                    // failed mask check a warning is shown and the method returns before anything
                    // is saved.
                    if (_customerPolicyHolder.HandlerResult?.CanProcess == false)
                    {
                        var phoneNumber = GetPhoneNumber();
                        if (!ValidatePhoneMask(phoneNumber))
                        {
                            MessageBox.Show(LabelResource.PHONENUMBER_INVALID_FORMAT, AppResource.STORE_OPR_MANAGER,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        Model.DetailName.Phone = phoneNumber;
                    }
                    else
                    {
                        Model.DetailName.Phone = rec.DetailName.Phone.SafeLeft(phoneNumberMaxLength);
                    }

                }

                #endregion

                #region Get Id from central ar while save new customer

                Model.ID = modelId;
                // Only a new local account with a supplied central ID is looked up. The call
                // blocks the UI thread until the API replies. An empty or "{}" reply leaves
                // SyncGuid unset, and a connection error stops the method before the save.
                if ((Model.ID == 0) && (createdCentralAccountID != 0))
                {
                    var queryApi = $"extension/ar/getaccount?id={createdCentralAccountID}";
                    var accountString = Task.Run(async () => await RestServiceHelper.QueryApi(queryApi)).Result;
                    if (!string.IsNullOrWhiteSpace(accountString) && accountString != "{}")
                    {
                        if (accountString == RestServiceHelper.SERVER_CONNECT_ERROR)
                        {
                            MessageBox.Show(RestServiceHelper.SERVER_CONNECT_ERROR, AppResource.STORE_OPR_MANAGER,
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }

                        var account =
                            Newtonsoft.Json.JsonConvert.DeserializeObject<ARAccountModel>(accountString);
                        Model.SyncGuid = account.SyncGuid;
                    }
                }

                #endregion

                // Model.ID is read right after this call to build the link for a new account.
                MELDADEXStoreEntityFramework.Instance.ARService.AccountSave(Model);

                // Only new records get a link row, joining the customer's ID to the account's ID
                // with LinkType 1.
                if (rec.ID == 0)
                {
                    var link = new ARAccountLinkModel
                    {
                        LinkID = BO.current.ID,
                        AccountID = Model.ID,
                        LinkType = 1
                    };

                    // The central account is looked up by the customer's SyncGuid. When the reply
                    // carries a link, its SyncGuid is copied onto the local link row; an empty or
                    // "{}" reply saves the link without one.
                    var queryApi = $"extension/ar/getaraccount?id={BO.current.SyncGuid}";
                    var arAccountString = Task.Run(async () => await RestServiceHelper.QueryApi(queryApi)).Result;
                    if (!string.IsNullOrWhiteSpace(arAccountString) && arAccountString != "{}")
                    {
                        // The account is already saved here, so the link row is written without
                        // the central SyncGuid before returning.
                        if (arAccountString == RestServiceHelper.SERVER_CONNECT_ERROR)
                        {
                            MessageBox.Show(RestServiceHelper.SERVER_CONNECT_ERROR, AppResource.STORE_OPR_MANAGER,
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            MELDADEXStoreEntityFramework.Instance.ARService.AccountLinkSave(link);
                            return;
                        }

                        var arAccount = Newtonsoft.Json.JsonConvert.DeserializeObject<ARAccountDTO>(arAccountString);
                        if (arAccount != null && arAccount.Link != null)
                            link.SyncGuid = arAccount.Link.SyncGuid;
                    }

                    MELDADEXStoreEntityFramework.Instance.ARService.AccountLinkSave(link);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown after AccountSave, is reported by its
                // message only, and whatever was already saved stays saved.
                GlobalRMS.HandleError(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, then lets the
        /// base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
