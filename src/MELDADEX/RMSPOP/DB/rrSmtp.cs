/*
 * Sends mail messages. rrSmtpConnection holds the server, port (25 unless changed), sender
 * address, credential and the sign-in and secure-connection choices; rrConfigSmtp.Send builds a
 * MailMessage from them and hands it to an SmtpClient. The html flag given to the constructor
 * decides whether every body that instance sends is treated as HTML.
 */
using System.Net;
using System.Net.Mail;
using System.Text;
using SelneRia.POS.Core.Shared.ZipArchive;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>The mail server a message goes through and the sender's account on it.</summary>
    public class rrSmtpConnection
    {
        public rrSmtpConnection()
        {
            // 25 is the standard SMTP port; set Port for servers that listen elsewhere.
            Port = 25;
        }

        public string Host { get; set; }
        public int Port { get; set; }
        public string EMail { get; set; }
        public NetworkCredential Credential { get; set; }

        /// <summary>0 (none): no sign-in; otherwise the Credential signs in.</summary>
        public SmtpAuthenticationMethod Authentication { get; set; }

        public bool RequireSecureConnection { get; set; }
    }

    /// <summary>Sends mail through an rrSmtpConnection (System.Net.Mail).</summary>
    public class rrConfigSmtp
    {
        private readonly bool _html;

        /// <param name="html">The body is HTML.</param>
        public rrConfigSmtp(bool html)
        {
            _html = html;
        }

        /// <summary>
        /// Sends one message from "from" to "to" (addresses separated by ',' or ';'), with
        /// optional copies (cc) and attachment file names.
        /// </summary>
        public void Send(rrSmtpConnection connection, string from, string to, string subject, string body, string cc, string[] attachments)
        {
            using (MailMessage message = new MailMessage())
            {
                // A null or empty from falls back to the connection's EMail; if both are empty,
                // MailAddress throws.
                message.From = new MailAddress(string.IsNullOrEmpty(from) ? connection.EMail : from);
                AddAddresses(message.To, to);
                AddAddresses(message.CC, cc);
                message.Subject = subject ?? string.Empty;
                message.Body = body ?? string.Empty;
                message.IsBodyHtml = _html;
                message.BodyEncoding = Encoding.UTF8;
                if (attachments != null)
                {
                    foreach (string file in attachments)
                    {
                        // Empty names in attachments are skipped; each Attachment opens its file,
                        // and disposing the message at the end of the using block releases those
                        // files.
                        if (!string.IsNullOrEmpty(file)) message.Attachments.Add(new Attachment(file));
                    }
                }
                using (SmtpClient client = new SmtpClient(connection.Host, connection.Port))
                {
                    client.EnableSsl = connection.RequireSecureConnection;
                    // Credentials are set only when Authentication is nonzero and a Credential
                    // exists; otherwise the client keeps its default settings.
                    if ((int)connection.Authentication != 0 && connection.Credential != null)
                    {
                        client.UseDefaultCredentials = false;
                        client.Credentials = connection.Credential;
                    }
                    client.Send(message);
                }
            }
        }

        private static void AddAddresses(MailAddressCollection list, string addresses)
        {
            if (string.IsNullOrEmpty(addresses)) return;
            foreach (string a in addresses.Split(',', ';'))
            {
                if (a.Trim().Length > 0) list.Add(new MailAddress(a.Trim()));
            }
        }
    }
}
