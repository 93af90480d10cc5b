namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// A set of on/off options kept in one number (the customer policy's mandatory fields), each
    /// at a 1-based bit position.
    /// </summary>
    public interface IOptions
    {
        bool OptionValueOf(int position);

        void SetValueOf(int position, bool value);

        int MandatoryOptions { get; set; }
    }
}
