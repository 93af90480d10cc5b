/*
 * Holds application-wide shared objects as static members and wraps the standard message boxes
 * used by the forms. The data access, lookup, table list and table schema fields are only read
 * here through properties. This class never assigns them, and their protected access lets derived
 * classes set them. Form settings are created when the type is first used, and the mask option is
 * created on first read. The error helpers log the exception through the exception publisher
 * before showing the modal dialog.
 */
using System;
using System.Windows.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using System.Text;


namespace MELDADEX.RMSPOP.Forms
{
    public class GlobalRMS
    {
        #region Fields
        protected static DataAccess _data_rms;
        protected static LookupManager _lookup;
        protected static TableListMgt _table_list;
        protected static TableSchema _table_schema;
        /// <summary>
        /// Created together with the type, so FormIni never returns null, unlike the other shared
        /// properties of this class.
        /// </summary>
        private static FormSettings _form_ini = new FormSettings();

        /// <summary>
        /// Public mutable flag shared by every caller; nothing in this class reads or resets it.
        /// </summary>
        public static bool blnFormStatusNew = false;
        #endregion

        #region Properties

        /// <summary>
        /// Protected, so the class cannot be created from outside but can still be inherited.
        /// </summary>
        protected GlobalRMS()
        { }

        public static DataAccess DbRms
        {
            get
            {
                return _data_rms;
            }
        }

        public static FormSettings FormIni
        {
            get
            {
                return _form_ini;
            }
        }

        public static LookupManager Lookup
        {
            get
            {
                return _lookup;
            }
        }

        public static TableListMgt TableList
        {
            get
            {
                return _table_list;
            }
        }

        public static TableSchema TableSchema
        {
            get
            {
                return _table_schema;
            }
        }
        #endregion

        private static MaskOption _MaskOption;

        #region Methods

        /// <summary>
        /// Returns true only when the user picks Yes, which is also the default button; the box is
        /// captioned with the application title resource.
        /// </summary>
        public static bool YesNO(string msg, string title)
        {
            return (MessageBox.Show(msg, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes);
        }

        /// <summary>
        /// Displays a exception error message and logs it
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="ex"></param>
        public static void HandleError(object caller, Exception ex)
        {
            HandleError(caller, ex, null);
        }

        /// <summary>
        /// Builds the text as the exception message, then a blank line, "Additional message:" and
        /// the extra text when one is given; with a null msg only the exception message is shown.
        /// </summary>
        public static void HandleError(object caller, Exception ex, string msg)
        {
            string msgEx = ex.Message;
            StringBuilder msg1 = new StringBuilder(msgEx);

            if (msg != null)
            {
                msg1.Append("\r\n\r\nAdditional message");
                msg1.Append(":\r\n");
                msg1.Append(msg);
            }

            // Logging happens before the dialog, so the exception is recorded even while the
            // blocking box is still open.
            ExceptionMng.Publish(ex);


            GlobalRMS.HandleError(msg1.ToString());
        }

        /// <summary>
        /// Displays an error message
        /// </summary>
        /// <param name="msg"></param>
        public static void HandleError(string msg)
        {
            MessageBox.Show(msg, AppResource.DLG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// blnDefaultYes only chooses which button has focus (Button1 is Yes, Button2 is No), so
        /// pressing Enter confirms or declines; either way the result is true only for Yes.
        /// </summary>
        public static bool Confirm(string strMessage, bool blnDefaultYes)
        {
            if(blnDefaultYes)
            { 
                if (MessageBox.Show(strMessage, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    return true;
                else
                    return false;
            }
            else
            {
                if (MessageBox.Show(strMessage, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    return true;
                else
                    return false;

            }
        }

        public static void HandleValidation(string msg)
        {
            MessageBox.Show(msg, AppResource.DLG_VALIDATION, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// True tells the caller to repeat the failed step; any other dialog result returns false.
        /// </summary>
        public static bool HandleErrorRetry(string msg)
        {
            if (MessageBox.Show(msg, AppResource.DLG_ERROR, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1) == DialogResult.Retry)
                return true;
            else
                return false;
        }

        public static void Response(string strMessage)
        {
            MessageBox.Show(strMessage, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

       

        /// <summary>
        /// Creates a MaskOption on first read and reuses it afterward; assigning null makes the
        /// next read create a fresh one.
        /// </summary>
        public static MaskOption MaskOption
        {
            get
            {
                if (_MaskOption == null)
                {
                    _MaskOption = new MaskOption();
                    return _MaskOption;
                }
                else
                    return _MaskOption;
            }

            set
            {
                _MaskOption = value;
            }
        }
        #endregion
    }
}
