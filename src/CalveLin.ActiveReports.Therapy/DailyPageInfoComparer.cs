using System;
using System.Collections.Generic;
using CalveLin.TherapyDataContainers.PSTD.V6;

namespace CalveLin.ActiveReports.Therapy
{
	/// <summary>
	/// A custom comparer for DailyPageInfo objects using their sort order.
	/// </summary>
	internal class DailyPageInfoComparer : IComparer<ReportComponentFactory.DailyPageInfo>
	{
        /// <summary>
        /// Compares and sorts based on use/date and starttime
        /// </summary>
		public int Compare(ReportComponentFactory.DailyPageInfo x, ReportComponentFactory.DailyPageInfo y)
		{
            // Date orders first; start time only breaks ties within one date.
            if (!x.SessionDate.Equals(y.SessionDate))
            {
                return x.SessionDate.CompareTo(y.SessionDate);
            }

			// Ties use only the first session, which must exist and be SessionInfoV6, or indexing
			// or the cast throws.
			SessionInfoV6 xvi = (SessionInfoV6)x.SessionInfo[0].sessionInfo;
			SessionInfoV6 yvi = (SessionInfoV6)y.SessionInfo[0].sessionInfo;
			return xvi.StartTime.CompareTo(yvi.StartTime);
		}
	}
}
