// JaldeVia is the same session and data-access layer as GlobalRMS under another name:
// JaldeVia.DbRms.Session, JaldeVia.DbRms.DO.CommandItem and JaldeVia.HandleError reach the same
// objects as GlobalRMS.DbRms.Session, GlobalRMS.DbRms.DO.CommandItem and GlobalRMS.HandleError.

namespace MELDADEX.RMSPOP.Forms
{
    public class JaldeVia : GlobalRMS
    {
        protected JaldeVia()
        {
        }
    }
}

namespace JaldeVia.DbRms.DO
{
    /// <summary>The period a purchase limit counts over.</summary>
    public enum enumLimitperiod
    {
        Transaction = 0,
        Day = 1,
        Week = 2,
        Month = 3,
        Year = 4
    }

    /// <summary>What a purchase limit counts: the value bought or its points.</summary>
    public enum enumLimitType
    {
        Value = 0,
        Points = 1
    }

    /// <summary>What an override of a purchase limit adds to: the value or the points.</summary>
    public enum enumLimitOverride
    {
        None = 0,
        Value = 1,
        Points = 2
    }

    /// <summary>Validation results of the purchase-limit objects.</summary>
    public class ResetEvents
    {
        /// <summary>A validation result (status and message) the validation handlers take.</summary>
        public class RREventArgs : MELDADEX.RMSPOP.Forms.RREventArgs
        {
            public RREventArgs(int status, string message)
                : base(status, message)
            {
            }
        }
    }
}
