/*
 * Base record for code tables, holding an ID, HQID, code and name as plain properties with no
 * checks of their own. borCategory inherits it, fills all four from a category row or grid row,
 * and passes ID and Code to its duplicate-code check.
 */
using MELDADEX.APP.Common;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Represents Code.
    /// </summary>
    /// 
    public class borCode
    {
        // Declare Instance Variables
        int _id;
        int _hqid;
        string _code;
        string _name;


        public borCode()
        {
        
        }

        public int ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        public int HQID
        {
            get
            {
                return _hqid;
            }
            set
            {
                _hqid = value;
            }
        }
        public string Code
        {
            get
            {
                return _code;
            }
            set
            {
                _code = value;
            }
        }
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
    }
}
