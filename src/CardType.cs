/*
 * Plain data holder for one card tender row; the properties only read and write their backing
 * fields, with no checks or defaults beyond the zero values the CLR gives.
 */
namespace MELDADEX.RMSPOP.Forms
{
    public class CardType
    {
        private int _id;
        private int _tenderID;
        private string _description;
        private EnumTenderType _additionalDetailType;
        private int _SupportCashBack;
        private decimal _CashBackLimit;
        private decimal _SignatureLimit;
        private int _select;
		private int _inactive;

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// LoadCardTypes fills TenderID from the row's ID column and never sets ID, so a CardType
        /// built there keeps ID at 0.
        /// </summary>
        public int TenderID
        {
            get { return _tenderID; }
            set { _tenderID = value; }
        }
        public EnumTenderType AdditionalDetailType
        {
            get { return _additionalDetailType; }
            set { _additionalDetailType = value; }
        }
        
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// Select and Inactive are stored as ints, copied by LoadCardTypes with Convert.ToInt32
        /// from the columns of the same names.
        /// </summary>
        public int Select
        {
            get { return _select; }
            set { _select = value; }
        }

		public int Inactive
		{
			get { return _inactive; }
			set { _inactive = value; }
		}
        public int SupportCashBack
        {
            get { return _SupportCashBack; }
            set { _SupportCashBack = value; }
        }
        public decimal CashBackLimit
        {
            get { return _CashBackLimit; }
            set { _CashBackLimit = value; }
        }
        public decimal SignatureLimit
        {
            get { return _SignatureLimit; }
            set { _SignatureLimit = value; }
        }

    }
}
