namespace MELDADEX.SR.Rules
{
    /// <summary>
    /// The five user-field values (and codes) an item mask may insert as U1..U5.
    /// </summary>
    public class MaskUserField
    {
        public const int Count = 5;

        public string[] UserFields { get; private set; }
        public string[] UserCodes { get; private set; }

        public MaskUserField()
        {
            UserFields = new string[Count];
            UserCodes = new string[Count];
            for (int i = 0; i < Count; i++)
            {
                UserFields[i] = string.Empty;
                UserCodes[i] = string.Empty;
            }
        }
    }
}
