namespace SelneRia.POS.Models
{
    /// <summary>
    /// A customer account type (ID, Code, Description, AnnualInterestRate): the program's
    /// AccountType under the name the POS side uses for it.
    /// </summary>
    public class AccountType : global::MELDADEX.RMSPOP.Forms.AccountType
    {
    }
}
