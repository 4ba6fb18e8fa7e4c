/*
 * Builds a statistics page as a data-driven section report. ReportStart picks the date columns for
 * the logic's ReportRange, the optional settings subreport and the headings. FetchData then steps
 * through the keys of VentStatisticsValues, one per detail record, and detail_Format prints the
 * statistic at statisticIndex - 1 with one average per column. The header and the detail each hold
 * MaxSummaryColumns column labels placed side by side, and columns beyond the data are hidden. The
 * fields dateList, statistics and statisticIndex are set in ReportStart and read by the fetch and
 * format handlers, so ReportStart must run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Therapy.Properties;

namespace CalveLin.ActiveReports.Therapy.Summary
{
    /// <summary>
    /// The ventilator statistics page of a vent (Merlin, Yoda Synchrony Plus, Harmony or Synchrony): the settings
    /// summary of the device where it has one, then one row per statistic of the logic's vent summary with its average
    /// for each day, week, month, quarter or year of the report range (at most <see cref="VentReportLogic.MaxSummaryColumns"/>).
    /// </summary>
    internal class VentSummaryPage : SectionReport
    {
        #region Local members

        private VentReportLogic reportLogic;
        /// <summary>
        /// The periods of the chosen range, one per visible heading. It is an empty list when the
        /// logic has no entry for the range.
        /// </summary>
        private IList<VentSummaryStatisticsDateList> dateList;
        private List<StatisticType> statistics;
        /// <summary>
        /// Counts the statistics fetched so far. While a detail row formats, it is one past the
        /// index of that row's statistic.
        /// </summary>
        private int statisticIndex;
        private ReportHeader reportHeader;
        private Detail detail;
        private ReportFooter reportFooter;
        private Label lblVentStatistics;
        private Line line1;
        private SubReport srptSettings;
        private Label lblAverage;
        private Label[] lblColumns;
        private Line line2;
        private Label fldStatistic;
        private Label[] fldColumns;
        private Line line3;

        #endregion

        #region Construction

        private VentSummaryPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes the page with the logic of one vent.
        /// </summary>
        /// <param name="logic">The vent logic holding the summary statistics (Merlin, Yoda Synchrony Plus, Harmony or Synchrony).</param>
        public VentSummaryPage(VentReportLogic logic)
            : this()
        {
            reportLogic = logic;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Sets the title, the device settings and the column headings from the logic.
        /// </summary>
        /// <param name="sender">The report.</param>
        /// <param name="e">Event arguments.</param>
        private void VentSummaryPage_ReportStart(object sender, EventArgs e)
        {
            // The range chooses both the list of periods and the format of the headings and title.
            VentSummaryStatisticsReportRange range = (VentSummaryStatisticsReportRange)reportLogic.ReportRange;
            // A range with no entry gets an empty list, so every heading is hidden and the loop
            // below never reads a null list.
            if (!reportLogic.SummaryStatisticsDateList.TryGetValue(range, out dateList))
            {
                dateList = new List<VentSummaryStatisticsDateList>();
            }

            // The keys are copied once per run, so the row order stays fixed while rows are
            // fetched.
            statistics = new List<StatisticType>(reportLogic.VentStatisticsValues.Keys);
            // Reset here so that running the report again starts at the first statistic.
            statisticIndex = 0;
            lblVentStatistics.Text = Resources.VentStatisicsBy + " " + GetRangeName(range);
            lblAverage.Text = Resources.VentStatistics_Average;

            // Only these two logic types get a settings subreport. For any other logic, Report
            // stays unset and the check below hides the subreport.
            if (reportLogic is MerlinReportLogic)
            {
                srptSettings.Report = new MerlinSummaryReport((MerlinReportLogic)reportLogic);
            }
            else if (reportLogic is VentYodaSynchronyPlusReportLogic)
            {
                srptSettings.Report = new YodaSummaryReport((VentYodaSynchronyPlusReportLogic)reportLogic);
            }

            srptSettings.Visible = srptSettings.Report != null;

            // With 3 periods, heading slots 0 to 2 get text and every later slot is hidden.
            for (int column = 0; column < lblColumns.Length; column++)
            {
                lblColumns[column].Visible = column < dateList.Count;
                if (column < dateList.Count)
                {
                    lblColumns[column].Text = GetColumnHeading(range, dateList[column]);
                }
            }
        }

        /// <summary>
        /// Moves to the next statistic; the page ends after the last one.
        /// </summary>
        /// <param name="sender">The report.</param>
        /// <param name="eArgs">Fetch arguments.</param>
        private void VentSummaryPage_FetchData(object sender, FetchEventArgs eArgs)
        {
            // With 4 statistics, fetches 1 to 4 leave EOF false and raise statisticIndex to 4, and
            // the fifth fetch sets EOF. With none, the first fetch ends the page with no detail
            // rows.
            eArgs.EOF = statisticIndex >= statistics.Count;
            if (!eArgs.EOF)
            {
                statisticIndex++;
            }
        }

        /// <summary>
        /// Prints the name of the current statistic and its average in each column.
        /// </summary>
        /// <param name="sender">The section owning the event.</param>
        /// <param name="e">Event arguments.</param>
        private void detail_Format(object sender, EventArgs e)
        {
            // FetchData has already advanced the index for this record, hence the - 1.
            StatisticType type = statistics[statisticIndex - 1];
            IList<VentSummaryStatisticsValue> values = reportLogic.VentStatisticsValues[type];
            fldStatistic.Text = reportLogic.GetStatisticName(type);
            for (int column = 0; column < fldColumns.Length; column++)
            {
                // Cells are shown by this statistic's own value count, not by dateList, so a
                // statistic with fewer values leaves its trailing cells hidden.
                fldColumns[column].Visible = column < values.Count;
                if (column < values.Count)
                {
                    // A negative average prints Resources.NA instead of a number.
                    fldColumns[column].Text = values[column].AvgValue < 0 ? Resources.NA : reportLogic.FormatAverage(values[column].AvgValue, 1);
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the name of the period that a column covers.
        /// </summary>
        private static string GetRangeName(VentSummaryStatisticsReportRange range)
        {
            // Any range other than week, month, quarter or year is named a day.
            switch (range)
            {
                case VentSummaryStatisticsReportRange.ByWeek:
                    return Resources.Week;
                case VentSummaryStatisticsReportRange.ByMonth:
                    return Resources.Month;
                case VentSummaryStatisticsReportRange.ByQuarter:
                    return Resources.Quarter;
                case VentSummaryStatisticsReportRange.ByYear:
                    return Resources.Year;
                default:
                    return Resources.Day;
            }
        }

        /// <summary>
        /// Gets the heading of a column: its first day, its month, its quarter or its year.
        /// </summary>
        private static string GetColumnHeading(VentSummaryStatisticsReportRange range, VentSummaryStatisticsDateList dates)
        {
            switch (range)
            {
                case VentSummaryStatisticsReportRange.ByMonth:
                    return dates.BeginDate.ToString("MMM yyyy", CultureInfo.CurrentCulture);
                case VentSummaryStatisticsReportRange.ByQuarter:
                    // The quarter comes from the start month by integer division: August gives (8
                    // - 1) / 3 + 1 = 3.
                    return Resources.Quarter + " " + ((dates.BeginDate.Month - 1) / 3 + 1) + " " + dates.BeginDate.Year;
                case VentSummaryStatisticsReportRange.ByYear:
                    return dates.BeginDate.Year.ToString(CultureInfo.CurrentCulture);
                default:
                    // Week, day and any other range show the short date of the period's first day.
                    return dates.BeginDate.ToShortDateString();
            }
        }

        #endregion

        #region Active Reports generated code

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column i sits at x = 2.1 + 0.45 × i in both the header and the detail, so each heading
        /// lines up with its values. For example, column 2 starts at 3.0 and spans 0.45.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VentSummaryPage));
            this.reportHeader = new ReportHeader();
            this.detail = new Detail();
            this.reportFooter = new ReportFooter();
            this.lblVentStatistics = new Label { Name = "lblVentStatistics" };
            this.line1 = new Line { Name = "line1" };
            this.srptSettings = new SubReport { Name = "srptSettings" };
            this.lblAverage = new Label { Name = "lblAverage" };
            this.line2 = new Line { Name = "line2" };
            this.fldStatistic = new Label { Name = "fldStatistic" };
            this.line3 = new Line { Name = "line3" };
            this.lblColumns = new Label[VentReportLogic.MaxSummaryColumns];
            this.fldColumns = new Label[VentReportLogic.MaxSummaryColumns];
            ((ISupportInitialize)(this)).BeginInit();
            SummaryReportLayout.InitializeTitle(resources, this.lblVentStatistics, this.line1);
            // 
            // srptSettings
            // 
            this.srptSettings.CloseBorder = false;
            this.srptSettings.Left = 0F;
            this.srptSettings.Top = 0.25F;
            this.srptSettings.Width = 7.5F;
            this.srptSettings.Height = 0.2F;
            // 
            // column headings and the statistic row
            // 
            SummaryReportLayout.InitializeLabel(resources, this.lblAverage, 0F, 0.5F, 2.1F, 0.18F);
            SummaryReportLayout.InitializeLine(this.line2, 0.7F);
            SummaryReportLayout.InitializeLabel(resources, this.fldStatistic, 0F, 0.01F, 2.1F, 0.18F);
            SummaryReportLayout.InitializeLine(this.line3, 0.2F);
            this.reportHeader.Controls.AddRange(new ARControl[] { this.lblVentStatistics, this.line1, this.srptSettings, this.lblAverage, this.line2 });
            this.detail.Controls.AddRange(new ARControl[] { this.fldStatistic, this.line3 });
            for (int column = 0; column < VentReportLogic.MaxSummaryColumns; column++)
            {
                this.lblColumns[column] = new Label { Name = "lblColumn" + column };
                this.fldColumns[column] = new Label { Name = "fldColumn" + column };
                SummaryReportLayout.InitializeLabel(resources, this.lblColumns[column], 2.1F + 0.45F * column, 0.5F, 0.45F, 0.18F);
                SummaryReportLayout.InitializeLabel(resources, this.fldColumns[column], 2.1F + 0.45F * column, 0.01F, 0.45F, 0.18F);
                this.reportHeader.Controls.Add(this.lblColumns[column]);
                this.detail.Controls.Add(this.fldColumns[column]);
            }
            // 
            // reportHeader
            // 
            this.reportHeader.CanGrow = true;
            this.reportHeader.Height = 0.75F;
            this.reportHeader.Name = "reportHeader";
            // 
            // detail
            // 
            this.detail.Height = 0.21F;
            this.detail.Name = "detail";
            this.detail.Format += new EventHandler(this.detail_Format);
            // 
            // reportFooter
            // 
            this.reportFooter.Height = 0F;
            this.reportFooter.Name = "reportFooter";
            // 
            // VentSummaryPage
            // 
            SummaryReportLayout.InitializeReport(this, this.reportHeader, this.detail, this.reportFooter);
            this.ReportStart += new EventHandler(this.VentSummaryPage_ReportStart);
            this.FetchData += new FetchEventHandler(this.VentSummaryPage_FetchData);
            ((ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
