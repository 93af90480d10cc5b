/*
 * Carries one tender's electronic-payment details for display or printing. AccountNumber pads the
 * stored value on the left with X characters. SignatureImage decodes SignatureData through
 * SignatureReader, according to ProcessorType, on every read. The explicit equality comparer
 * treats two tenders as equal when their amounts match.
 */
using MELDADEX.RMSPOP.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Media.Imaging;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Object for storing Eft return infor to be displayed or printed
    /// </summary>
    public class borTenderInfo : IEqualityComparer<borTenderInfo>
    {
        private BitmapImage BitImgSignature;
        private Bitmap Signarea;
        private string _cardNumber;

        public int Id { get; set; }
        public int TransactionNumber { get; set; }
        public string Description { get; set; }
        public decimal Amount { get; set; }
        public string AccountNumber 
        {
            get
            {
                // Padding only adds characters: "1234" becomes twelve X characters followed by
                // "1234". A value of 16 or more characters is returned unchanged, and null stays
                // null.
                return _cardNumber?.PadLeft(16, 'X');
            }
            set
            {
                _cardNumber = value;
            }
        } 
        public string ApprovalCode { get; set; }
        public string BankNumber { get; set; }
        public string TransitNumber { get; set; }
        public string SerialNumber { get; set; }
        public string AccountHolder { get; set; }
        public string License { get; set; }
        public string State { get; set; }
        public DateTime? BirthDate { get; set; }
        public object SignatureImage
        {
            get
            {
                // The image is decoded again on every access, with no caching, and is null when
                // SignatureData is empty.
                return GetSignature();
            }
        }

        public string SignatureData { get; set; }
        public EftProcessorType ProcessorType { get; set; }

        /// <summary>
        /// Get Signature Images
        /// </summary>
        /// <returns></returns>
        Bitmap GetSignature()
        {
            if (string.IsNullOrEmpty(SignatureData))
                return null;
            return SignatureReader.GetSignature(ProcessorType, SignatureData);
        }

        bool IEqualityComparer<borTenderInfo>.Equals(borTenderInfo x, borTenderInfo y)
        {
            // Only Amount is compared. A null argument throws NullReferenceException.
            return x.Amount == y.Amount;
        }

        int IEqualityComparer<borTenderInfo>.GetHashCode(borTenderInfo obj)
        {
            // Hashing on Amount alone keeps the hash consistent with Equals.
            return obj.Amount.GetHashCode();
        }
    }

}
