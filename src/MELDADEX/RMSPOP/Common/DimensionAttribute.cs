namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// A matrix dimension's attribute under the name the matrix business object creates it by;
    /// the record is MELDADEX.RMSPOP.Forms.DimensionAttribute.
    /// </summary>
    public class DimensionAttribute : global::MELDADEX.RMSPOP.Forms.DimensionAttribute
    {
    }
}
