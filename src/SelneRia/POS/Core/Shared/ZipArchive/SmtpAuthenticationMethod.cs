namespace SelneRia.POS.Core.Shared.ZipArchive
{
    /// <summary>
    /// How a mail server is signed in to: not at all, or with the account's user name and password.
    /// </summary>
    public enum SmtpAuthenticationMethod
    {
        None = 0,
        Basic = 1
    }
}
