using System;
using System.Linq;
using System.Text;
using MELDADEX.RMSPOP.Forms;

namespace MELDADEX.POP.Helpers
{
    /// <summary>
    /// Keeps the mandatory-field flags in one int. Positions are 1-based and counted from the
    /// lowest bit.
    /// </summary>
    public sealed class Options : IOptions
    {
        int _optionValue;        

        public Options(int optionValue)
        {
            _optionValue = optionValue;
        }

        bool IOptions.OptionValueOf(int position)
        {
            return GetConfigurationOption(position);
        }

        void IOptions.SetValueOf(int position, bool value)
        {
            SetConfigurationOption(position, value);
        }

        int IOptions.MandatoryOptions { get { return _optionValue; } set { _optionValue = value; } }

        private string GetOptionsValueAsByte(int options)
        {
            return Convert.ToString(options, 2);
        }

        private bool GetConfigurationOption(CustomerPolicyOption option)
        {
            return GetConfigurationOption(option.BytePosition);
        }

        /// <summary>
        /// Example: 5 is "101", so positions 1 and 3 are true, 2 is false, and 4 is past the length
        /// and false. Position 0 makes Substring throw.
        /// </summary>
        private bool GetConfigurationOption(int bytePosition)
        {
            string mask = GetOptionsValueAsByte(_optionValue);
            if (!string.IsNullOrEmpty(mask))
            {
                // we dont have equal mask,length to check the bytes just return false
                if (bytePosition > mask.Length) { return false; }

                // just get the char at "bytePosition" index of mask from right and
                // see whether it is 1, if its 1 then its true. Otherwise false.
                string theChar = mask.Substring(mask.Length - bytePosition, 1);
                return theChar == "1";
            }
            else
            {
                return false;
            }
        }

        private void SetConfigurationOption(int bytePosition, bool value)
        {
            _optionValue = UpdateOptions(_optionValue, bytePosition, value);
        }

        private void SetConfigurationOption(CustomerPolicyOption option, bool value)
        {
            _optionValue = UpdateOptions(_optionValue, option.BytePosition, value);
        }

        /// <summary>
        /// Example: options 5 ("101") with position 4 set true pads to "0101" and becomes "1101" =
        /// 13. Position 1 set false gives "100" = 4.
        /// </summary>
        private int UpdateOptions(int options, int bytePosition, bool value)
        {
            string mask = GetOptionsValueAsByte(options);
            int index = mask.Length - bytePosition;
            // Index becomes negative, if length of mask is less than the bytePosition we are getting.
            // In such a case, pad it in front with 0s
            if (index < 0)
            {
                // After padding, the requested bit sits at index 0, the leftmost character.
                mask = mask.PadLeft(bytePosition, '0');
                index = mask.Length - bytePosition;
            }
            StringBuilder maskBuilder = new StringBuilder(mask);
            maskBuilder[index] = value ? '1' : '0';
            string binaryString = maskBuilder.ToString();
            int foundPolicy = Convert.ToInt32(binaryString, 2);
            return foundPolicy;            
        }
    }
}
