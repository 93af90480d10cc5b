using System;

namespace MELDADEX.RR.Core.Shared.Model
{
    /// <summary>
    /// One time-clock entry of a cashier, as the session hands it to other parts of the program
    /// after it was added or edited.
    /// </summary>
    public class TimeClockModel
    {
        public int ID { get; set; }
        public int CashierID { get; set; }
        public int StoreID { get; set; }
        public DateTime TimeIn { get; set; }
        public DateTime? TimeOut { get; set; }
    }
}
