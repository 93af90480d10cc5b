namespace SelneRia.POS.Core.Shared.Contracts
{
    /// <summary>
    /// A coded record (ID, HQID, Code, Name): the program's borCode under the name the POS side
    /// uses for it.
    /// </summary>
    public class borCode : global::MELDADEX.RMSPOP.Forms.borCode
    {
    }
}
