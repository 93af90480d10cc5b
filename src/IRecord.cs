namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>A row object of a list grid that carries its record's key.</summary>
    public interface IRecord
    {
        int ID { get; }
    }
}
