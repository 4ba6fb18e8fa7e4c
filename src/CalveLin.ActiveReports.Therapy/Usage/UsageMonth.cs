using System;

namespace CalveLin.ActiveReports.Therapy.Usage
{
    /// <summary>
    /// Class used to retain the calendar month start date and end date.
    /// </summary>
    internal class UsageMonth
    {
        /// <summary>
        /// Gets or sets the start of the month.
        /// </summary>
        public DateTime MonthStart
        {
            // The setters store values unchanged. Nothing here checks that MonthStart is on or
            // before MonthEnd, or that Column is within the details context.
            get { return monthStart; }
            set { monthStart = value; }
        }
        private DateTime monthStart;

        /// <summary>
        /// Gets or sets the end of the month.
        /// </summary>
        public DateTime MonthEnd
        {
            get { return monthEnd; }
            set { monthEnd = value; }
        }
        private DateTime monthEnd;

        /// <summary>
        /// Gets or sets the column of the details context for the month.
        /// </summary>
        public int Column
        {
            get { return column; }
            set { column = value; }
        }
        private int column;
    }
}
