namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// A customer field the store policy can make mandatory: its bit position in the policy's
    /// options, its name and whether it is mandatory.
    /// </summary>
    public class CustomerPolicyOption
    {
        public short BytePosition { get; set; }

        public string OptionName { get; set; }

        public bool Value { get; set; }
    }
}
