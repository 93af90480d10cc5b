/*
 * Turns DateTime.MinValue into null; any other value, null included, is returned unchanged.
 */
using System;

namespace MELDADEX.RMSPOP.Forms
{
    public static class Extension
    {
        public static DateTime? SetValidDate(this DateTime? date)
        { 
            DateTime? result=new DateTime(1,1,1,0,0,0);
          
            return date==result?null:date;
        }
    }
}
