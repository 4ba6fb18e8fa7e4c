using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Therapy.WaveformReport;
using Xunit;

namespace CalveLin.ActiveReports.Therapy.Tests
{
    /// <summary>
    /// The waveform report job on example/data/waveform.json (one BiPAP autoSV4 session of 8 minutes, flow and IPAP
    /// sampled at 1 Hz, from 23:00), and the branches of the page logic it rests on.
    /// </summary>
    public class WaveformReportTests
    {
        public WaveformReportTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        private static WaveformReportSettings Settings()
        {
            return ExampleData.Read("waveform").ToObject<WaveformReportSettings>();
        }

        [Fact]
        public void WaveformReportPrintsTheHeaderPageThenSixMinuteSegmentsOfTheSession()
        {
            // The report is disposed when the block ends.
            using (var report = new WaveFormFlowDataReport("1.0.0", Settings()))
            {
                report.Run();

                // the header page with the settings of the session, then one page for up to five segments
                Assert.Equal(2, report.Document.Pages.Count);
                var header = report.Document.Pages[0].Items.ToDictionary(i => i.Name, i => i.Text);
                Assert.Equal("5.0 cmH2O", header["fldEpapMin"]);
                Assert.Equal("15.0 cmH2O", header["fldPSMax"]);
                Assert.Equal("Heated Tube", header["fldHumidificationMode"]);
                Assert.Equal("1", header["txtPageNumber"]);

                // 8 minutes: a segment of 6 minutes and one of 2, 360 and 120 flow samples
                var page = report.Document.Pages[1].Items;
                Assert.Equal(new[] { "23:00", "23:06" }, page.Where(i => i.Name == "lblTime").Select(i => i.Text));
                // At 1 Hz, 6 minutes give 360 samples and 2 minutes give 120.
                Assert.Equal(new[] { 360, 120 }, page.Where(i => i.Name == "ctGraphFlow")
                    .Select(i => ((C1.Win.C1Chart.C1Chart)i.Control).ChartGroups.Group0.ChartData.SeriesList[0].Length));
                Assert.Equal("2", page.Single(i => i.Name == "txtPageNumber").Text);
            }
        }

        [Fact]
        public void PageLogicAddsTheIpapWaveformOnlyToFlowAndPressurePagesAndDrawsAFlagAtTheSegmentEndBeforeIt()
        {
            using (var logic = new WaveFormReportLogic(Settings()))
            {
                // Keys are indexed by position, each the start of a segment. Keys[0] is the 23:00
                // segment.
                DateTime first = logic.WaveFormFlowData.Keys[0];
                var flowOnly = new WaveformReportPageLogic(logic, first, logic.WaveFormFlowData[first]);
                var flowAndPressure = new WaveformReportPageLogic(logic, first, logic.WaveFormFlowData[first], logic.WaveFormIpapData[first]);

                // IPAP pressure points on both; the IPAP waveform and the timed breaths with pressure only
                Assert.Single(flowOnly.ChartData[WaveformType.IPAP]);
                Assert.False(flowOnly.ChartData.ContainsKey(WaveformType.TB));
                Assert.Equal(new[] { 5, 360 }, flowAndPressure.ChartData[WaveformType.IPAP].Select(s => s.Length));
                Assert.True(flowAndPressure.ChartData.ContainsKey(WaveformType.TB));

                // the hypopnea at 6:00 ends the first segment (drawn 2 s before its end) and starts the second
                var second = new WaveformReportPageLogic(logic, logic.WaveFormFlowData.Keys[1], logic.WaveFormFlowData.Values[1]);
                // The hypopnea at 6:00 is 360 s into the first segment and is drawn at 358. On the
                // second segment it sits at 0.
                Assert.Equal(358f, flowOnly.ChartData[WaveformType.H][0].X[0]);
                Assert.Equal(0f, second.ChartData[WaveformType.H][0].X[0]);
                // The clear airway event lies 90 s into the first segment.
                Assert.Equal(90f, flowOnly.ChartData[WaveformType.CA][0].X[0]);
            }
        }
    }
}
