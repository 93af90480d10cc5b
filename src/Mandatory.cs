/*
 * Holds nine independent yes/no flags, one per item field from Description to BinLocation, with no
 * logic of its own. MaskOption carries one instance through its Mandatory property.
 */
namespace MELDADEX.RMSPOP.Forms
{
    public class Mandatory
    {
        private bool _Description;
        private bool _ExtDesc;
        private bool _Department;
        private bool _Category;
        private bool _SubDesc1;
        private bool _SubDesc2;
        private bool _SubDesc3;
        private bool _Weight;
        private bool _BinLocation;

        #region Properties
        /// <summary>
        /// All flags start false, the bool default, and the setters accept any value without
        /// checks.
        /// </summary>
        public bool Description { get { return _Description; } set { _Description = value; } }
        public bool ExtendedDescription { get { return _ExtDesc; } set { _ExtDesc = value; } }
        public bool Department { get { return _Department; } set { _Department = value; } }
        public bool Category { get { return _Category; } set { _Category = value; } }
        public bool SubDescription1 { get { return _SubDesc1; } set { _SubDesc1 = value; } }
        public bool SubDescription2 { get { return _SubDesc2; } set { _SubDesc2 = value; } }
	    public bool SubDescription3 {get{return _SubDesc3;} set{_SubDesc3=value;}}
        public bool Weight { get { return _Weight; } set { _Weight = value; } }
        public bool BinLocation { get { return _BinLocation; } set { _BinLocation = value; } }
        #endregion
    }
}
