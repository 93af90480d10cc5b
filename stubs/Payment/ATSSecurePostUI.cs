// Stand-in for the payment terminal vendor's configuration UI (COM library ATSSecurePostUILib):
// ShowConfigDialog shows a settings dialog and gives back the configuration XML. The COM
// component can't be had; this stand-in shows a plain dialog with the configuration text to
// edit. OK gives the edited text, Cancel gives null (the caller then keeps what it had).
using System.Drawing;
using System.Windows.Forms;

namespace ATSSecurePostUILib
{
    public class ATSSecurePostUI
    {
        /// <summary>
        /// arguments: "/Switch:value..." options followed by the stored configuration XML.
        /// </summary>
        public string ShowConfigDialog(string arguments)
        {
            string options = arguments ?? string.Empty;
            string configuration = string.Empty;
            int xml = options.IndexOf('<');
            if (xml >= 0)
            {
                configuration = options.Substring(xml);
                options = options.Substring(0, xml);
            }

            using (Form dialog = new Form())
            using (TextBox text = new TextBox())
            using (Button ok = new Button())
            using (Button cancel = new Button())
            {
                dialog.Text = "Terminal configuration " + options;
                dialog.ClientSize = new Size(520, 360);
                dialog.StartPosition = FormStartPosition.CenterParent;
                text.Multiline = true;
                text.ScrollBars = ScrollBars.Both;
                text.Bounds = new Rectangle(8, 8, 504, 304);
                text.Text = configuration;
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.Bounds = new Rectangle(352, 322, 75, 28);
                cancel.Text = "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                cancel.Bounds = new Rectangle(437, 322, 75, 28);
                dialog.Controls.AddRange(new Control[] { text, ok, cancel });
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                return dialog.ShowDialog() == DialogResult.OK ? text.Text : null;
            }
        }
    }
}
