/*
 * Generates a batch of item serial records, each with up to three serial parts made of a prefix
 * followed by a counter. Callers set the prefixes, start values, part count, status and
 * AutoGenerate through the properties, then call GenerateSerialNumbers. It creates NotoCreate
 * records when AutoGenerate is on and one otherwise, appending them to a collection made once in
 * the constructor. That collection is never cleared, so repeated calls on one instance return
 * every record made so far.
 */
using System;
using System.Data.SqlClient;
using GlobalRMS;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Core.Shared.Models;

namespace MELDADEX.RMSPOP.Forms
{
    public class ProcessSerialNumber
    {
        private string prefixornumber1;
        private string prefixornumber2;
        private string prefixornumber3;
        private SerialNumberStatus sold;
        /// <summary>
        /// Number of records to create; it is read only when autogenerate is true.
        /// </summary>
        private int notocreate;
        private bool isStartwith1 = false;
        private bool isStartwith2 = false;
        private bool isStartwith3 = false;
        private string startwith1;
        private string startwith2;
        private string startwith3;
        private bool autogenerate;
        private enumSerialNumberCount serialcount;
        /// <summary>
        /// Created once per instance and only appended to, so a second GenerateSerialNumbers call
        /// returns the first batch followed by the second.
        /// </summary>
        private SerialNumbers _serialNumbers;

        public enumSerialNumberCount SerialCount
        {
            get { return serialcount; }
            set { serialcount = value; }
        }
        public bool IsStartWith1
        {
            get { return isStartwith1; }
            set { isStartwith1 = value; }
        }

        public bool IsStartWith2
        {
            get { return isStartwith2; }
            set { isStartwith2 = value; }
        }
        public bool IsStartWith3
        {
            get { return isStartwith3; }
            set { isStartwith3 = value; }
        }
        public string PrefixOrNumber1
        {
            get { return prefixornumber1; }
            set { prefixornumber1 = value; }
        }

        public string PrefixOrNumber2
        {
            get { return prefixornumber2; }
            set { prefixornumber2 = value; }
        }

        public string PrefixOrNumber3
        {
            get { return prefixornumber3; }
            set { prefixornumber3 = value; }
        }

        public SerialNumberStatus Sold
        {
            get { return sold; }
            set { sold = value; }
        }

        public int NotoCreate
        {
            get { return notocreate; }
            set { notocreate = value; }
        }

        public string StartWith1
        {
            get { return startwith1; }
            set { startwith1 = value; }
        }
        public string StartWith2
        {
            get { return startwith2; }
            set { startwith2 = value; }
        }
        public string StartWith3
        {
            get { return startwith3; }
            set { startwith3 = value; }
        }
        public bool AutoGenerate
        {
            get { return autogenerate; }
            set { autogenerate = value; }
        }

        public ProcessSerialNumber()
        {
            _serialNumbers = new SerialNumbers();
        }
        /// <summary>
        /// Example: AutoGenerate true and NotoCreate 3 yields three records; with AutoGenerate
        /// false one record is made whatever NotoCreate holds.
        /// </summary>
        public SerialNumbers GenerateSerialNumbers()
        {
            switch (autogenerate)
            {
                case true:
                    GenerateNumber(notocreate);
                    break;
                case false:
                    GenerateNumber(1);
                    break;
            }
            return _serialNumbers;
        }


        /// <summary>
        /// Each part's counter start is chosen the same way: a numeric StartWith value is parsed as
        /// an integer; failing that, with autogenerate and that part's IsStartWith flag set, it
        /// starts at 0; otherwise the part has no counter and each record gets the prefix alone for
        /// it.
        /// </summary>
        private void GenerateNumber(int number)
        {
            var autostart1 = "";
            var autostart2 = "";
            var autostart3 = "";
            var check1 = false;
            var check2 = false;
            var check3 = false;
            if (PreviewData.IsNumeric(startwith1))
            {
                // Round-tripping through an int drops leading zeros, so "007" starts the counter
                // at 7 and the output is not zero-padded.
                autostart1 = Convert.ToInt32(startwith1).ToString();
                check1 = true;
            }
            else
            {
                if (autogenerate)
                {
                    if (isStartwith1)
                    {
                        autostart1 = "0";
                        check1 = true;
                    }
                }
            }

            if (PreviewData.IsNumeric(startwith2))
            {
                autostart2 = Convert.ToInt32(startwith2).ToString();
                check2 = true;
            }
            else
            {
                if (autogenerate)
                {
                    if (isStartwith2)
                    {
                        autostart2 = "0";
                        check2 = true;
                    }
                }
            }
            if (PreviewData.IsNumeric(startwith3))
            {
                autostart3 = Convert.ToInt32(startwith3).ToString();
                check3 = true;
            }
            else
            {
                if (autogenerate)
                {
                    if (isStartwith3)
                    {
                        autostart3 = "0";
                        check3 = true;
                    }
                }
            }
            // p starts at -1 and is incremented before use, so the first record gets offset 0 and
            // shows the start value itself.
            var p = -1;
            // The integer value of SerialCount decides how many parts are filled: part 2 only when
            // it is above 1, part 3 only when it is above 2.
            var numericcount = Convert.ToInt32(serialcount);
            for (int i = 1; i <= number; i++)
            {
                var border = new ItemSerial();
                p++;
                // Example: StartWith1 "100" and PrefixOrNumber1 "SN" give "SN100", "SN101",
                // "SN102" for three records.
                var serialno1 = check1 ? Convert.ToString(Convert.ToInt32(autostart1) + p) : "";
                var serialno2 = check2 ? Convert.ToString(Convert.ToInt32(autostart2) + p) : "";
                var serialno3 = check3 ? Convert.ToString(Convert.ToInt32(autostart3) + p) : "";
                // When the counter text is exactly "0" the prefix replaces it instead of preceding
                // it: prefix "SN" starting at 0 gives "SN", "SN1", "SN2", and an empty prefix
                // gives "0", "1", "2".
                border.SerialNumber = serialno1 == "0"
                    ? string.IsNullOrEmpty(prefixornumber1) ? serialno1 : prefixornumber1
                     : prefixornumber1 + serialno1;
                // Parts 2 and 3 default to empty strings so records have non-null values when
                // SerialCount leaves them unfilled.
                border.SerialNumber2 = string.Empty;
                border.SerialNumber3 = string.Empty;
                if (numericcount > 1)
                    border.SerialNumber2 = serialno2 == "0"
                        ? string.IsNullOrEmpty(prefixornumber2) ? serialno2 : prefixornumber2
                        : prefixornumber2 + serialno2;
                if (numericcount > 2)
                    border.SerialNumber3 = serialno3 == "0"
                        ? string.IsNullOrEmpty(prefixornumber3) ? serialno3 : prefixornumber3
                        : prefixornumber3 + serialno3;
                // Every record in the batch gets the same status and the current session's store
                // ID.
                border.Status = sold;
                border.StoreID = DbRms.Session.Store.ID;
                _serialNumbers.Add(border);
            }
        }
    }
}
