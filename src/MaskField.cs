/*
 * An immutable code and value pair, set only by the constructor and exposed read-only. Arguments
 * are stored exactly as given, including null.
 */
namespace MELDADEX.RMSPOP.Forms
{
    public class MaskField
    {
        private string _code = "";
        private string _value = "";

        public MaskField(string code, string value)
        {
            _code = code;
            _value = value;
        }

        public string Code
        {
            get
            {
                return _code;
            }
        }

        public string Value
        {
            get
            {
                return _value;
            }
        }

    }
}
