/*
 * Turns a time-ordered list of relative time data into plot entries, filling each gap between one
 * entry's end and the next entry's start with a span that carries the previous value. When that
 * span falls within a connect duration, it is flagged to draw as a ramp and the real entry follows
 * it. A running time cursor records where the plotted output has reached.
 */
using CalveLin.ActiveReports.Therapy.BL;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V3;
using System;
using System.Collections.Generic;
using PERTd = CalveLin.TherapyDataContainers.PSTD;

namespace CalveLin.ActiveReports.Therapy.Utilities
{
    internal static class ReportLogicHelper
    {
        /// <summary>
        /// This method takes relative time data list and inserts an extra plot entry where a value change falls within a connect duration.
        /// This method is useful for visualising ramp time with non flat (sloped) line or for stair-step line on graphs.
        /// </summary>
        public static List<RelativeTimeDataPlotWithRamp> GetRelativeTimeDataWithRamp(List<RelativeTimeData> relativeTimeDataList, List<RelativeTimeData> connectors)
        {
            List<RelativeTimeDataPlotWithRamp> targetList = new List<RelativeTimeDataPlotWithRamp>();

            RelativeTimeData rtd;
            // Cursor for the end of the last plotted span, starting at zero; each entry's start is
            // compared against it to find gaps.
            TimeSpan currentRelativeTime = new TimeSpan();
            
            // With null connectors nothing is plotted and an empty list is returned; every element
            // is cast to RelativeTimeDataV3, so other element types throw.
            if (connectors != null)
            {
                for (int i = 0; i < relativeTimeDataList.Count; i++)
                {
                    bool isConnect = false;
                    // An entry is only examined for a gap when it starts after the cursor;
                    // otherwise it is plotted as is, without a ramp.
                    if (currentRelativeTime < ((RelativeTimeDataV3)relativeTimeDataList[i]).RelativeTime)
                    {
                        if (i == 0)
                        {
                            rtd = relativeTimeDataList[i];
                            isConnect = TherapyDataHelper.IsRelativeTimeDataWithinConnectDuration(connectors, rtd);
                            currentRelativeTime = ((RelativeTimeDataV3)relativeTimeDataList[i]).RelativeTime;
                        }
                        else
                        {
                            // Gap filler spans from the cursor to this entry's start and holds the
                            // previous value. For example, A at 0 for 10 then B at 15 gives a
                            // filler at 10 for 5 with A's value.
                            rtd = new RelativeTimeDataV3(currentRelativeTime, ((RelativeTimeDataV3)relativeTimeDataList[i]).RelativeTime - currentRelativeTime, ((RelativeTimeDataV3)relativeTimeDataList[i - 1]).Value, ((RelativeTimeDataV3)relativeTimeDataList[i - 1]).LocationLogged);
                            isConnect = TherapyDataHelper.IsRelativeTimeDataWithinConnectDuration(connectors, rtd);

                            // Outside a connect duration the filler is dropped and the cursor
                            // jumps to this entry's start, leaving the gap blank.
                            if (!isConnect)
                            {
                                rtd = relativeTimeDataList[i];
                                currentRelativeTime = ((RelativeTimeDataV3)relativeTimeDataList[i]).RelativeTime;
                            }
                        }
                    }
                    else
                    {
                        rtd = relativeTimeDataList[i];
                    }

                    RelativeTimeDataPlotWithRamp newData = new RelativeTimeDataPlotWithRamp(((RelativeTimeDataV3)rtd).RelativeTime, ((RelativeTimeDataV3)rtd).Duration, ((RelativeTimeDataV3)rtd).Value);
                    RelativeTimeDataPlotWithRamp plotDummyData = null;

                    // The first entry has nothing before it to ramp from, so it is never flagged
                    // even when connected.
                    if (isConnect == true && i > 0)
                    {
                        newData.PlotRamp = true;
                        plotDummyData = new RelativeTimeDataPlotWithRamp(((RelativeTimeDataV3)relativeTimeDataList[i]).RelativeTime, ((RelativeTimeDataV3)relativeTimeDataList[i]).Duration, ((RelativeTimeDataV3)relativeTimeDataList[i]).Value);
                    }

                    targetList.Add(newData);

                    if (plotDummyData != null)
                    {
                        targetList.Add(plotDummyData);
                        // The cursor advances past both the dummy and the filler; in the example
                        // it reaches 10 + 5 + 5 = 20.
                        currentRelativeTime += plotDummyData.Duration;
                    }
                    currentRelativeTime += ((RelativeTimeDataV3)rtd).Duration;
                }
            }
            return targetList;
        }

    }
}
