/*
 * Holds one start/end pair that is set only in the constructor. Duration is recomputed on each
 * read as End minus Start, and because the order is not checked it can be negative.
 */
using System;
using CalveLin.TherapyDataContainers;

namespace CalveLin.ActiveReports.Therapy.OximetryDetails
{
    internal class DesaturationEvent
    {
        public DesaturationEvent(DateTime start, DateTime end)
        {
            this.Start = start;
            this.End = end;
        }

        public DateTime Start { get; private set; }

        public DateTime End { get; private set; }

        public TimeSpan Duration
        {
            get { return this.End - this.Start; }
        }
    }
}
