/*
 * Reads values from lists of relative-time records, each cast to the V3 record type. One method
 * finds the value in force at a given offset, and another checks whether a record's span lies
 * inside any connect span. A third passes a pressure straight to the intended-leak table.
 */
using System;
using System.Collections.Generic;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V3;
using CalveLin.TherapyDataContainers.Utilities;

namespace CalveLin.ActiveReports.Therapy.Utilities
{
    /// <summary>
    /// Common methods for handling therapy data related items.
    /// </summary>
    internal static class TherapyDataHelper
    {
        /// <summary>
        /// Returns -1 when nothing matches, including for an empty list. The loop never stops
        /// early, so when several records match, the last one in list order wins.
        /// </summary>
        public static float GetTherapyDataValueAtRelativeTime(List<RelativeTimeData> relativeTimeDataList,
                                                              TimeSpan relativeTime, TimeSpan relativeDuration)
        {
            float returnValue = -1;
            RelativeTimeDataV3 previousRelativeTimeData = null;

            foreach (RelativeTimeDataV3 relativeTimeData in relativeTimeDataList)
            {
                // A record with a positive duration matches if it covers relativeTime, with both
                // bounds inclusive. It also matches if it starts later but ends by relativeTime +
                // relativeDuration. For example, a record at 10 s lasting 10 s matches a query at
                // 15 s, and also a query at 5 s with a 20 s window.
                if (relativeTimeData.Duration > TimeSpan.Zero)
                {
                    if (relativeTimeData.RelativeTime <= relativeTime && relativeTimeData.RelativeTime + relativeTimeData.Duration >= relativeTime)
                    {
                        returnValue = relativeTimeData.Value;
                    }
                    else if (relativeTimeData.RelativeTime > relativeTime && relativeTimeData.RelativeTime + relativeTimeData.Duration <= relativeTime + relativeDuration)
                    {
                        returnValue = relativeTimeData.Value;
                    }
                }
                else
                {
                    // Zero-length records act as change points, and each point's value holds until
                    // the next point. With points at 0 s and 10 s, a query at 4 s gets the first
                    // point's value.
                    if (previousRelativeTimeData != null && relativeTime >= previousRelativeTimeData.RelativeTime && relativeTime < relativeTimeData.RelativeTime)
                    {
                        returnValue = previousRelativeTimeData.Value;
                    }
                    else
                    {
                        previousRelativeTimeData = relativeTimeData;
                    }
                }
            }
            return returnValue;
        }

        public static float GetIntendedLeakAtPressure(float pressureValue)
        {
            return IntendedLeakTable.GetIntendedLeakAtPressure(pressureValue);            
        }

        public static bool IsRelativeTimeDataWithinConnectDuration(List<RelativeTimeData> connectData,
                                                                   RelativeTimeData relativeTimeData)
        {
            var returnValue = false;
            // Stops at the first connect span that fully contains the record's span, with both
            // ends inclusive.
            foreach (RelativeTimeDataV3 relativeTime in connectData)
            {
                if (relativeTime.RelativeTime <= ((RelativeTimeDataV3)relativeTimeData).RelativeTime &&
                    relativeTime.RelativeTime + relativeTime.Duration >= ((RelativeTimeDataV3)relativeTimeData).RelativeTime + ((RelativeTimeDataV3)relativeTimeData).Duration)
                {
                    returnValue = true;
                    break;
                }
            }
            return returnValue;
        }

    }
}
