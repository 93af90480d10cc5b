namespace MELDADEX.APP.Core.Shared.Contracts.SalesRepresentative
{
    /// <summary>A sales representative record.</summary>
    public interface ISalesRepresentative
    {
    }

    /// <summary>The extended data (XML) of a sales representative.</summary>
    public interface ISalesRepExt
    {
    }
}
