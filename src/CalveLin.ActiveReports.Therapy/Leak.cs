/*
 * Averages per-session values over only the part of each session's recorded connect periods that
 * lies inside the session's actualStartTime to actualEndTime window. Sessions are matched to both
 * dictionaries by the StartTime of their SessionInfoV6, and GetSplitConnectTime clips that
 * session's RelativeTimeDataV3 records to the window. GetAverageValue weights each session average
 * by its clipped time, while GetAvgbyProportion scales averages by the clipped share of recorded
 * time and returns the sum with the total clipped time in LargeLeakData, which GetLargeLeakPercent
 * turns into a percentage. One splitSessionPass flag is passed by ref through every session of a
 * call, so the start-of-window case takes its special handling at most once per call.
 */
using System;
using System.Collections.Generic;
using CalveLin.TherapyDataContainers.PSTD.V3;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V6;

namespace CalveLin.ActiveReports.Therapy
{
    internal class LeakCalcs
    {
        /// <summary>
        /// Calculate the average value with different session time.
        /// </summary>
        internal static float GetAverageValue(IDictionary<DateTime, List<RelativeTimeData>> connectTime, IDictionary<DateTime, float> averageValues, IList<GroupSessionInfo> sessions)
        {
            // Time-weighted mean: sum of average times clipped seconds over total clipped seconds,
            // rounded to one decimal. Example: 3600 s at 10 and 1800 s at 20 give 72000 / 5400 =
            // 13.33, returned as 13.3.
            TimeSpan accumulateSplitTime = TimeSpan.Zero;
            // Starts true once per call and is shared by every session below, so after one session
            // clears it later sessions take the unflagged path.
            bool splitSessionPass = true;
            float average;
            float valueMuiltiSplitTime = 0;
            float result = 0;

            if (sessions != null)
            {
                for (int count = 0; count < sessions.Count; count++)
                {
                    TimeSpan perSessionSplitTime = TimeSpan.Zero;
                    List<RelativeTimeData> splitDetails;
                    // A session with no records keeps a zero clipped time, so its average adds
                    // nothing even if one exists.
                    if (connectTime.TryGetValue(((SessionInfoV6)sessions[count].sessionInfo).StartTime, out splitDetails))
                    {
                        perSessionSplitTime = GetSplitConnectTime(sessions[count], splitDetails, ref splitSessionPass);
                        accumulateSplitTime += perSessionSplitTime;
                    }

                    if (averageValues.TryGetValue(((SessionInfoV6)sessions[count].sessionInfo).StartTime, out average))
                    {
                        valueMuiltiSplitTime += average * ((float)perSessionSplitTime.TotalSeconds);
                    }
                }
            }

            // Returns 0 when sessions is null, nothing matched, or all clipped time is zero, which
            // also avoids dividing by zero.
            if (accumulateSplitTime > TimeSpan.Zero)
            {
                result = ((float)Math.Round(valueMuiltiSplitTime / accumulateSplitTime.TotalSeconds, 1));
            }

            return result;
        }

        /// <summary>
        /// Calculate average value by proportion
        /// </summary>
        internal static LargeLeakData GetAvgbyProportion(IDictionary<DateTime, List<RelativeTimeData>> connectTime, IDictionary<DateTime, float> averageValues, IList<GroupSessionInfo> sessions)
        {
            // accumulateSplitTime sums clipped connect time and accumulateTwoSplitTime sums raw
            // record durations, both running across all sessions.
            TimeSpan accumulateSplitTime = TimeSpan.Zero;
            TimeSpan accumulateTwoSplitTime = TimeSpan.Zero;
            bool splitSessionPass = true;
            float average;
            float valueMuiltiSplitTime = 0;

            if (sessions != null)
            {
                for (int count = 0; count < sessions.Count; count++)
                {
                    TimeSpan perSessionSplitTime = TimeSpan.Zero;
                    List<RelativeTimeData> splitDetails;
                    if (connectTime.TryGetValue(((SessionInfoV6)sessions[count].sessionInfo).StartTime, out splitDetails))
                    {
                        perSessionSplitTime = GetSplitConnectTime(sessions[count], splitDetails, ref splitSessionPass);
                        accumulateSplitTime += perSessionSplitTime;
                        for (int i = 0; i < splitDetails.Count; i++)
                        {
                            // The raw total is the unclipped length of every record, used only to
                            // tell whether any clipping has happened so far.
                            accumulateTwoSplitTime += ((RelativeTimeDataV3)splitDetails[i]).Duration;
                        }
                    }

                    if (averageValues.TryGetValue(((SessionInfoV6)sessions[count].sessionInfo).StartTime, out average))
                    {
                        // Sessions with no clipped time add nothing.
                        if (perSessionSplitTime > TimeSpan.Zero)
                        {
                            // The running totals are compared, not this session's own, so once any
                            // earlier session was clipped, every later session is scaled too.
                            if (accumulateSplitTime == accumulateTwoSplitTime)
                            {
                                valueMuiltiSplitTime += average;
                            }
                            else
                            {
                                TimeSpan singleRTime = TimeSpan.Zero;
                                for (int i = 0; i < splitDetails.Count; i++)
                                {
                                    singleRTime += ((RelativeTimeDataV3)splitDetails[i]).Duration;
                                }

                                // Scales the average by this session's clipped share of its
                                // recorded time. Example: average 300, records summing 3600 s,
                                // clipped 1800 s add 300 * 1800 / 3600 = 150.
                                valueMuiltiSplitTime += average * ((float)perSessionSplitTime.TotalSeconds) / ((float)singleRTime.TotalSeconds);
                            }
                        }
                    }
                }
            }

            // Only the sum is rounded to one decimal; the clipped time is returned unrounded for
            // GetLargeLeakPercent.
            return new LargeLeakData((float)Math.Round(valueMuiltiSplitTime, 1), accumulateSplitTime);
        }

        /// <summary>
        /// Divides largeLeak by the clipped seconds, so it must be in seconds for the result to be
        /// a percentage. Example: 540 over 3600 s gives 15.0; zero or negative time gives 0.
        /// </summary>
        internal static float GetLargeLeakPercent(float largeLeak, TimeSpan accumulateSplitTime)
        {
            float percent = 0.0f;
            if (accumulateSplitTime > TimeSpan.Zero)
            {
                percent = ((float)Math.Round((largeLeak / ((float)accumulateSplitTime.TotalSeconds) * 100), 1));
            }
            else
            {
                percent = 0.0f;
            }

            return percent;
        }
        ///<summary>
        /// Calculate connect time in one session
        /// </summary>
        internal static TimeSpan GetSplitConnectTime(GroupSessionInfo groupSessionInfo, List<RelativeTimeData> relativeTimeData, ref bool splitSessionPass)
        {
            // Sums each record's connect time after clipping it to the actual window.
            // totalrelativeTime is a cursor of how far into the session the records have reached.
            TimeSpan totalconnectTime = TimeSpan.Zero;
            TimeSpan totalrelativeTime = TimeSpan.Zero;
            DateTime startTime;

            // The clip start is the later of the session's StartTime and actualStartTime.
            if (groupSessionInfo.sessionInfo != null && ((SessionInfoV6)groupSessionInfo.sessionInfo).StartTime < groupSessionInfo.actualStartTime)
            {
                startTime = groupSessionInfo.actualStartTime;
            }
            else
            {
                startTime = ((SessionInfoV6)groupSessionInfo.sessionInfo).StartTime;
            }

            if (relativeTimeData != null)
            {
                for (int count = 0; count < relativeTimeData.Count; count++)
                {
                    TimeSpan connectTime = TimeSpan.Zero;
                    TimeSpan overflowTime;

                    // Once the cursor passes actualEndTime, all remaining records are skipped.
                    if ((((SessionInfoV6)(groupSessionInfo.sessionInfo)).StartTime).Add(totalrelativeTime) <= groupSessionInfo.actualEndTime)
                    {
                        // Records ending before the clip start are skipped, as are records
                        // starting after actualEndTime below.
                        if ((((SessionInfoV6)groupSessionInfo.sessionInfo).StartTime).Add(((RelativeTimeDataV3)relativeTimeData[count]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[count]).Duration) >= startTime)
                        {
                            if ((((SessionInfoV6)groupSessionInfo.sessionInfo).StartTime).Add(((RelativeTimeDataV3)relativeTimeData[count]).RelativeTime) <= groupSessionInfo.actualEndTime)
                            {
                                TimeSpan relativeTime = ((RelativeTimeDataV3)relativeTimeData[count]).Duration;
                                // A record whose Duration is exactly -1 second adds no connect
                                // time, though its Duration still moves the cursor below.
                                if (relativeTime.TotalSeconds != -1)
                                {
                                    // Moves the cursor up to this record's start, and the addition
                                    // of Duration further down then leaves it at the record's end.
                                    if (((RelativeTimeDataV3)relativeTimeData[count]).RelativeTime > totalrelativeTime)
                                    {
                                        totalrelativeTime = ((RelativeTimeDataV3)relativeTimeData[count]).RelativeTime;
                                    }

                                    // Records with a negative relative time add no connect time.
                                    if (((RelativeTimeDataV3)relativeTimeData[count]).RelativeTime.TotalMinutes >= 0)
                                    {
                                        // Record starts inside the window and runs to or past
                                        // actualEndTime: only its tail is cut.
                                        if (((((SessionInfoV6)groupSessionInfo.sessionInfo).StartTime).Add(((RelativeTimeDataV3)relativeTimeData[count]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[count]).Duration)) >= groupSessionInfo.actualEndTime
                                            && (((SessionInfoV6)groupSessionInfo.sessionInfo).StartTime).Add(((RelativeTimeDataV3)relativeTimeData[count]).RelativeTime) >= groupSessionInfo.actualStartTime)
                                        {
                                            // Example: a record starting at 10:00 for 60 minutes
                                            // with actualEndTime 10:40 overflows by 20 minutes and
                                            // counts 40.
                                            overflowTime = (((SessionInfoV6)groupSessionInfo.sessionInfo).StartTime).Add(((RelativeTimeDataV3)relativeTimeData[count]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[count]).Duration) - groupSessionInfo.actualEndTime;
                                            connectTime = ((RelativeTimeDataV3)relativeTimeData[count]).Duration - overflowTime;
                                        }
                                        else if ((((SessionInfoV6)groupSessionInfo.sessionInfo).StartTime).Add(((RelativeTimeDataV3)relativeTimeData[count]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[count]).Duration) >= groupSessionInfo.actualStartTime && (((SessionInfoV6)groupSessionInfo.sessionInfo).StartTime <= groupSessionInfo.actualStartTime))
                                        {
                                            // Reached when the record ends at or after
                                            // actualStartTime and the session began no later than
                                            // it; only the first such record in the whole call is
                                            // clipped at the window start.
                                            if (splitSessionPass)
                                            {
                                                // Record starts at or after the window start, so it
                                                // counts in full. When it starts exactly at
                                                // actualStartTime, the next check also runs and
                                                // gives the same length.
                                                if ((((SessionInfoV6)groupSessionInfo.sessionInfo).StartTime).Add(((RelativeTimeDataV3)relativeTimeData[count]).RelativeTime) >= groupSessionInfo.actualStartTime)
                                                {
                                                    connectTime = ((RelativeTimeDataV3)relativeTimeData[count]).Duration;
                                                    splitSessionPass = false;
                                                }

                                                // Record straddles the window start, so its head is
                                                // cut. Example: actualStartTime 22:00 and a record
                                                // from 21:30 lasting 60 minutes count 30 minutes.
                                                if ((((SessionInfoV6)groupSessionInfo.sessionInfo).StartTime).Add(((RelativeTimeDataV3)relativeTimeData[count]).RelativeTime) <= groupSessionInfo.actualStartTime)
                                                {
                                                    connectTime = (((SessionInfoV6)groupSessionInfo.sessionInfo).StartTime).Add(((RelativeTimeDataV3)relativeTimeData[count]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[count]).Duration) - groupSessionInfo.actualStartTime;
                                                    splitSessionPass = false;
                                                }
                                            }
                                            else
                                            {
                                                // After the flag is cleared, later records reaching
                                                // this branch count their full Duration.
                                                connectTime = ((RelativeTimeDataV3)relativeTimeData[count]).Duration;
                                            }
                                        }
                                        else
                                        {
                                            // Remaining records inside the window count in full.
                                            connectTime = ((RelativeTimeDataV3)relativeTimeData[count]).Duration;
                                        }
                                    }
                                }

                                // Both totals advance for every record that passed the three outer
                                // window checks, even when its connect time stayed zero.
                                totalrelativeTime += ((RelativeTimeDataV3)relativeTimeData[count]).Duration;
                                totalconnectTime = totalconnectTime + connectTime;
                            }
                        }
                    }
                }
            }

            return totalconnectTime;
        }

        /// <summary>
        /// Immutable pair returned by GetAvgbyProportion: the rounded proportional sum and the
        /// total clipped connect time to pass to GetLargeLeakPercent.
        /// </summary>
        internal class LargeLeakData
        {
            public LargeLeakData(float largeLeak, TimeSpan accumulateSplitTime)
            {
                this.LargeLeak = largeLeak;
                this.AccumulateSplitTime = accumulateSplitTime;
            }

            /// <summary>
            /// Private setters mean both values are fixed once the constructor has run.
            /// </summary>
            public float LargeLeak { get; private set; }

            public TimeSpan AccumulateSplitTime { get; private set; }
        }
    }
}
