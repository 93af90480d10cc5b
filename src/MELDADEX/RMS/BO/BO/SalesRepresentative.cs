namespace MELDADEX.RMS.BO.BO
{
    /// <summary>The sales-representative business object under the name the sales-rep card aliases.</summary>
    public class SalesRepresentative : global::MELDADEX.RMSPOP.Forms.SalesRepresentative
    {
    }

    /// <summary>The sales-representative record under the name the sales-rep card aliases.</summary>
    public class borSalesRepresentative : global::MELDADEX.RMSPOP.borSalesRepresentative
    {
    }
}
