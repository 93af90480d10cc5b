namespace SelneRia.POS.Core.Shared.Enumerations
{
    /// <summary>
    /// When a receipt is printed after a transaction; the numbers are the register card's choices.
    /// </summary>
    public enum PrintOption
    {
        DoNotPrint = 0,
        PrintAutoAfterEachTran = 2,
        PrintOnlyAfterAskingTheCashier = 3
    }
}
