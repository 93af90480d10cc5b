/*
 * Carries a confirmation request to a ConfirmAction handler: fixed message box settings plus a
 * Result the handler can overwrite, so the code that raised the event reads the answer back from
 * the same object.
 */
using System;
using System.Windows.Forms;

namespace MELDADEX.RMSPOP.Forms
{
    public class boConfirmActionEventArgs : EventArgs
    {
        public readonly string Number;
        public readonly string Message;
        public readonly MessageBoxButtons Buttons;
        public readonly MessageBoxIcon Icon;
        public readonly MessageBoxDefaultButton DefaultButton;

        private DialogResult _result;

        public boConfirmActionEventArgs(string number,
            string message,
            MessageBoxButtons buttons,
            MessageBoxIcon icon,
            MessageBoxDefaultButton defaultButton,
            DialogResult result)
        {
            this.Number = number;
            this.Message = message;
            this.Buttons = buttons;
            this.Icon = icon;
            this.DefaultButton = defaultButton;
            this._result = result;
        }

        /// <summary>
        /// Defaults to a question icon, with the first button as the default.
        /// </summary>
        public boConfirmActionEventArgs(string number,
    string message,
    MessageBoxButtons buttons,           
    DialogResult result)
        {
            this.Number = number;
            this.Message = message;
            this.Buttons = buttons;
            this.Icon = MessageBoxIcon.Question;
            this.DefaultButton = MessageBoxDefaultButton.Button1;
            this._result = result;
        }

        /// <summary>
        /// Starts as the result passed to the constructor, which is what the raiser sees if no
        /// handler changes it.
        /// </summary>
        public DialogResult Result
        {
            get { return _result; }
            set { _result = value; }
        }
    }
}
