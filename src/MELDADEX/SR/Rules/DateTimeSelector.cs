/*
 * Keeps a period list and two date pickers in step through one shared _updating flag. Choosing a
 * period runs ApplyPeriod, which writes both pickers; editing a picker, or calling SetValue, runs
 * DateEdited, which keeps To on or after From and then selects the first period whose range equals
 * the two days, or Custom if none does. Whichever method writes to the other controls sets the
 * flag first, so the change events those writes raise return at once instead of looping back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MELDADEX.SR.Rules
{
    /// <summary>
    /// Picks a date range: a period list (Today, Yesterday, This week …, Custom) and the From and
    /// To date pickers it fills. Picking a period sets both dates; editing a date switches the
    /// list to Custom. From starts at midnight, To ends at 23:59:59 of its day.
    /// </summary>
    public class DateTimeSelector : UserControl
    {
        private readonly ComboBox _period = new ComboBox();
        private readonly Label _fromLabel = new Label();
        private readonly Label _toLabel = new Label();
        private readonly DateTimePicker _from = new DateTimePicker();
        private readonly DateTimePicker _to = new DateTimePicker();
        private bool _horizontal;
        /// <summary>
        /// True while code writes to the pickers or the list; both event paths return at once while
        /// it is set.
        /// </summary>
        private bool _updating;

        /// <summary>
        /// Positions here are the indexes PeriodRange switches on, and 0 (Custom) has no range, so
        /// reordering this list needs the same change in PeriodRange.
        /// </summary>
        private static readonly string[] Periods =
        {
            "Custom", "Today", "Yesterday", "This week", "Last week", "This month", "Last month", "This year", "Last year"
        };

        public DateTimeSelector()
        {
            _period.DropDownStyle = ComboBoxStyle.DropDownList;
            _period.Items.AddRange(Periods);
            _fromLabel.Text = "From:";
            _toLabel.Text = "To:";
            _fromLabel.AutoSize = _toLabel.AutoSize = true;
            _from.Format = _to.Format = DateTimePickerFormat.Short;
            Controls.AddRange(new Control[] { _period, _fromLabel, _from, _toLabel, _to });

            _period.SelectedIndexChanged += (s, e) => ApplyPeriod();
            _from.ValueChanged += (s, e) => DateEdited();
            _to.ValueChanged += (s, e) => DateEdited();

            // The handlers are already attached, so DateEdited, run from SetValue, finds that
            // period 1 (Today) matches and selects it.
            SetValue(DateTime.Today, DateTime.Today);
            _period.SelectedIndex = 1;
            LayoutParts();
        }

        /// <summary>Start of the range (midnight of the From day).</summary>
        public DateTime From
        {
            get { return _from.Value.Date; }
            // Keeps the current To. SetValue swaps an out-of-order pair, so a From set past To
            // makes the old To day the start.
            set { SetValue(value, To); }
        }

        /// <summary>End of the range (23:59:59 of the To day).</summary>
        public DateTime To
        {
            // Next midnight minus one second, so the range covers every time on the To day.
            get { return _to.Value.Date.AddDays(1).AddSeconds(-1); }
            set { SetValue(From, value); }
        }

        /// <summary>Lays the parts out in one row (true) or in two rows (false).</summary>
        public bool setHorizantal
        {
            get { return _horizontal; }
            set
            {
                _horizontal = value;
                LayoutParts();
            }
        }

        /// <summary>
        /// Shows the range from..to; the earlier date becomes From.
        /// </summary>
        public void SetValue(DateTime from, DateTime to)
        {
            if (to < from)
            {
                DateTime t = from;
                from = to;
                to = t;
            }
            // Without the flag, writing _from first would run DateEdited against the old To, and
            // could move To or pick a wrong period before the second write.
            _updating = true;
            try
            {
                _from.Value = Clamp(from.Date);
                _to.Value = Clamp(to.Date);
            }
            finally
            {
                _updating = false;
            }
            DateEdited();
        }

        /// <summary>
        /// A picker throws for a value outside MinDate..MaxDate, so dates are pulled into _from's
        /// limits, which serve for both pickers.
        /// </summary>
        private DateTime Clamp(DateTime d)
        {
            if (d < _from.MinDate) return _from.MinDate;
            if (d > _from.MaxDate) return _from.MaxDate.Date;
            return d;
        }

        private void DateEdited()
        {
            if (_updating) return;
            _updating = true;
            try
            {
                // An edit that puts To before From moves To up to From's day; the ValueChanged
                // event this raises is swallowed by the flag.
                if (_to.Value.Date < _from.Value.Date) _to.Value = _from.Value.Date;
                int match = 0;
                // Skips Custom and tries the periods in list order against today's ranges. It
                // compares days only, so the pickers' time of day never matters.
                for (int i = 1; i < Periods.Length; i++)
                {
                    DateTime f, t;
                    PeriodRange(i, DateTime.Today, out f, out t);
                    if (f == _from.Value.Date && t == _to.Value.Date)
                    {
                        match = i;
                        break;
                    }
                }
                _period.SelectedIndex = match;
            }
            finally
            {
                _updating = false;
            }
        }

        private void ApplyPeriod()
        {
            // Custom (0) or no selection (-1) leaves the dates alone. The flag check stops this
            // from running when DateEdited is the one setting the index.
            if (_updating || _period.SelectedIndex <= 0) return;
            DateTime f, t;
            PeriodRange(_period.SelectedIndex, DateTime.Today, out f, out t);
            _updating = true;
            try
            {
                _from.Value = f;
                _to.Value = t;
            }
            finally
            {
                _updating = false;
            }
        }

        /// <summary>
        /// The first and last day of period index (see Periods) relative to today; weeks start on
        /// Monday.
        /// </summary>
        internal static void PeriodRange(int index, DateTime today, out DateTime from, out DateTime to)
        {
            // DayOfWeek counts Sunday as 0; adding 6 modulo 7 counts from Monday instead.
            // Wednesday (3) gives 2, and Sunday (0) gives 6, so a Sunday closes the week that
            // began six days before.
            int sinceMonday = ((int)today.DayOfWeek + 6) % 7;
            DateTime monday = today.AddDays(-sinceMonday);
            DateTime firstOfMonth = new DateTime(today.Year, today.Month, 1);
            switch (index)
            {
                case 1: from = to = today; break;
                case 2: from = to = today.AddDays(-1); break;
                case 3: from = monday; to = monday.AddDays(6); break;
                case 4: from = monday.AddDays(-7); to = monday.AddDays(-1); break;
                // The day before next month's first is this month's last day, so month length and
                // leap years need no table.
                case 5: from = firstOfMonth; to = firstOfMonth.AddMonths(1).AddDays(-1); break;
                case 6: from = firstOfMonth.AddMonths(-1); to = firstOfMonth.AddDays(-1); break;
                case 7: from = new DateTime(today.Year, 1, 1); to = new DateTime(today.Year, 12, 31); break;
                case 8: from = new DateTime(today.Year - 1, 1, 1); to = new DateTime(today.Year - 1, 12, 31); break;
                // Custom (0) and indexes past 8 have no range.
                default: throw new ArgumentOutOfRangeException("index");
            }
        }

        /// <summary>
        /// Uses fixed pixel positions. Labels sit 3 pixels lower to line up their text, each picker
        /// starts 40 or 28 pixels after its label's left edge, and the size just encloses the last
        /// picker.
        /// </summary>
        private void LayoutParts()
        {
            const int gap = 4;
            _period.Width = 110;
            _from.Width = _to.Width = 100;
            _period.Location = new Point(0, 0);
            if (_horizontal)
            {
                _fromLabel.Location = new Point(_period.Right + gap, 3);
                _from.Location = new Point(_fromLabel.Left + 40, 0);
                _toLabel.Location = new Point(_from.Right + gap, 3);
                _to.Location = new Point(_toLabel.Left + 28, 0);
                Size = new Size(_to.Right + 1, _period.Height + 1);
            }
            else
            {
                int row2 = _period.Height + gap;
                _fromLabel.Location = new Point(0, row2 + 3);
                _from.Location = new Point(40, row2);
                _toLabel.Location = new Point(_from.Right + gap, row2 + 3);
                _to.Location = new Point(_toLabel.Left + 28, row2);
                Size = new Size(_to.Right + 1, row2 + _from.Height + 1);
            }
        }
    }
}
