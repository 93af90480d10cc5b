namespace MELDADEX.JALLAFEN.Forms.Properties
{
    /// <summary>The program's resources (images) under the name the receipt-properties form uses.</summary>
    internal class Resources : global::MELDADEX.RMSPOP.Forms.Properties.Resources
    {
    }
}
