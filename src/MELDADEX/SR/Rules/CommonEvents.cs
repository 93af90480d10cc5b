namespace MELDADEX.SR.Rules
{
    /// <summary>
    /// The validation delegates under the name some cards use; the delegate types are those of
    /// MELDADEX.RMSPOP.Forms.CommonEvents (inherited nested types), so handlers made through
    /// either name are the same type.
    /// </summary>
    public class CommonEvents : global::MELDADEX.RMSPOP.Forms.CommonEvents
    {
    }
}
