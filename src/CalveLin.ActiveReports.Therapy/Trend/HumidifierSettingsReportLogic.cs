namespace CalveLin.ActiveReports.Therapy.Trend {
    using System;
    using System.Collections.Generic;
    using CalveLin.TherapyDataContainers;

    /// <summary>Provides logic for the HumidifierSettings chart.</summary>
    internal class HumidifierSettingsReportLogic : TherapyDataReportLogic {
        /// <summary>Flag is true if the object has been disposed.</summary>
        private bool disposed;

        /// <summary>Holds Humidification type and the coresponding Humidification data series datacontainers used by the report chart for DataSeries3.</summary>
        private IDictionary<HumidificationDataSeries, C1.Win.C1Chart.ChartDataSeries> chartData;

        private IList<HumidificationMethod> methodGraphed;

        /// <summary>
        /// This is the Y height used for both Error and Passover days.
        /// </summary>
        private float errorYAxisPlot = 4.0F;

        /// <summary>Initializes a new instance of the <see cref="HumidifierSettingsReportLogic"/> class.</summary>
        /// <param name="logic">Logic object from a report.</param>
        public HumidifierSettingsReportLogic(TherapyDataReportLogic logic)
            : base(logic) {
        }

        /// <summary>Gets the chart data.</summary>
        public IDictionary<HumidificationDataSeries, C1.Win.C1Chart.ChartDataSeries> ChartData {
            // This returns null after Dispose.
            get { return this.chartData; }
        }

        /// <summary>Gets the Methods warranted to be plotted on the graph.</summary>
        public IList<HumidificationMethod> MethodGraphed {
            get { return this.methodGraphed; }
        }

        /// <summary>Initializes the chart.</summary>
        protected override void Initialize() {
            base.Initialize();

            // get a dictionary containing humidifier method setting 
            this.chartData = new Dictionary<HumidificationDataSeries, C1.Win.C1Chart.ChartDataSeries>();
            this.methodGraphed = new List<HumidificationMethod>();
            // Both collections must exist before this call, because it adds to them.
            this.CreateHumidificationGraphDataSeries(this.RDL.Day.GetHumidifierMethodSetting());
        }

        /// <summary>Loads all the Data containers with values for each day.</summary>
        /// <param name="humidifierMethodSetting">Humidifier setting.</param>
        private void CreateHumidificationGraphDataSeries(IDictionary<DateTime, float> humidifierMethodSetting) {
            // Starting at DateTime.MaxValue means the gap loop below never runs for the first
            // span, so no blanks are added before the first usage. After each span, endTime moves
            // to the day after that span's end.
            DateTime endTime = DateTime.MaxValue;
            ////Holds Humidifier X-coordicate for Invalid data series.
            C1.Win.C1Chart.ChartDataSeries invalidSeries = new C1.Win.C1Chart.ChartDataSeries();
            // The Invalid series is always present in chartData, even when there are no mode spans
            // and it stays empty.
            this.chartData.Add(HumidificationDataSeries.Invalid, invalidSeries);
            if (this.ModeSpans != null) {
                foreach (CalveLin.TherapyDataContainers.PSTD.DataModeSourceSpan modeSourceSpan in this.ModeSpans.Values) {
                    // Extract out the Start and End date of earliest and latest modes
                    DateTime modeStartTIme = ((TherapyDataContainers.PSTD.V5.DataModeSourceSpanV5)modeSourceSpan).StartDate.Date < this.SelectionStartDate ? this.SelectionStartDate : ((TherapyDataContainers.PSTD.V5.DataModeSourceSpanV5)modeSourceSpan).StartDate.Date;
                    DateTime modeEndTime = ((TherapyDataContainers.PSTD.V5.DataModeSourceSpanV5)modeSourceSpan).EndDate.Date > this.SelectionEndDate ? this.SelectionEndDate : ((TherapyDataContainers.PSTD.V5.DataModeSourceSpanV5)modeSourceSpan).EndDate.Date;
                    // This fills only days between the previous span's end and this span's start,
                    // in enumeration order. If spans overlap or come earlier than the previous
                    // one, no blanks are added. Each blank day adds two points with the same X at
                    // Y -1.
                    for (; endTime < modeStartTIme; endTime = endTime.AddDays(1)) {
                        ////Add blanks from the endtime to the first usage
                        invalidSeries.X.Add(endTime); invalidSeries.Y.Add(-1F);
                        invalidSeries.X.Add(endTime); invalidSeries.Y.Add(-1F);
                    }

                    // This is set before the day loop below, because that loop advances
                    // modeStartTIme past the span.
                    endTime = modeEndTime.AddDays(1);
                    for (; modeStartTIme <= modeEndTime; modeStartTIme = modeStartTIme.AddDays(1)) {
                        HumidificationMethod humidifierMethod = (HumidificationMethod)(-1);
                        // Inactive days add no point to any series, not even a blank.
                        if ((null == this.InactiveDays) || ((null != this.InactiveDays) && (!this.InactiveDays.Contains(modeStartTIme)))) {
                            if (humidifierMethodSetting.ContainsKey(modeStartTIme)) {
                                // The float is truncated to int, so 2.7 becomes 2. An undefined
                                // number still yields an enum value. AddDayValue adds no point for
                                // it, but it is still recorded in methodGraphed.
                                humidifierMethod = (HumidificationMethod)Enum.ToObject(typeof(HumidificationMethod), (int)humidifierMethodSetting[modeStartTIme]);
                                this.AddDayValue(humidifierMethod, modeStartTIme);
                                // methodGraphed holds each method once, in the order it first
                                // appears.
                                if (!this.methodGraphed.Contains(humidifierMethod)) {
                                    this.methodGraphed.Add(humidifierMethod);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>Adds the values for each day.</summary>
        /// <param name="method">Humidifier method.</param>
        /// <param name="currentDay">Current Day date.</param>
        private void AddDayValue(HumidificationMethod method, DateTime currentDay) {
            // A heated tube day adds two points: one temperature and one humidity. Each goes into
            // either its Varies series or its plain series.
            switch (method) {
                case HumidificationMethod.HeatedTubeHumidifier:
                    if (this.SettingVaries(this.RDL.Day.GetHeatedTubeSettingVaries(), currentDay)) {
                        this.LoadDataSeries(HumidificationDataSeries.HeatedTubeTemperatureVaries, currentDay, this.RDL.Day.GetAverageHeatedTubeSetting());
                    }
                    else {
                        this.LoadDataSeries(HumidificationDataSeries.HeatedTubeTemperature, currentDay, this.RDL.Day.GetAverageHeatedTubeSetting());
                    }

                    if (this.SettingVaries(this.RDL.Day.GetHumidityLevelSettingVaries(), currentDay)) {
                        this.LoadDataSeries(HumidificationDataSeries.HeatedTubeHumidityVaries, currentDay, this.RDL.Day.GetAverageHumidityLevelSetting());
                    }
                    else {
                        this.LoadDataSeries(HumidificationDataSeries.HeatedTubeHumidity, currentDay, this.RDL.Day.GetAverageHumidityLevelSetting());
                    }

                    break;
                case HumidificationMethod.Classic:
                    if (this.SettingVaries(this.RDL.Day.GetHumidifierSettingVaries(), currentDay)) {
                        this.LoadDataSeries(HumidificationDataSeries.ClassicVaries, currentDay, this.RDL.Day.GetAverageHumidifierSetting());
                    }
                    else {
                        this.LoadDataSeries(HumidificationDataSeries.Classic, currentDay, this.RDL.Day.GetAverageHumidifierSetting());
                    }

                    break;
                case HumidificationMethod.SystemOne:
                    // SystemOne reads the same setting sources as Classic but writes to its own
                    // series.
                    if (this.SettingVaries(this.RDL.Day.GetHumidifierSettingVaries(), currentDay)) {
                        this.LoadDataSeries(HumidificationDataSeries.SystemOneVaries, currentDay, this.RDL.Day.GetAverageHumidifierSetting());
                    }
                    else {
                        this.LoadDataSeries(HumidificationDataSeries.SystemOne, currentDay, this.RDL.Day.GetAverageHumidifierSetting());
                    }

                    break;
                case HumidificationMethod.Error:
                    this.LoadDataSeries(HumidificationDataSeries.Error, currentDay);
                    break;
                case HumidificationMethod.Passover:
                    this.LoadDataSeries(HumidificationDataSeries.Passover, currentDay);
                    break;
                case HumidificationMethod.Disconnected:
                    this.LoadDataSeries(HumidificationDataSeries.Disconnected, currentDay);
                    break;
                default: break;
            }
        }

        /// <summary>Loads the Y Series with the data for ChartDataSeries3 data container.
        /// If it exists update, otherwise create a new entry.
        /// </summary>
        /// <param name="seriesName">Humidification Data series Type classic or pixie.</param>
        /// <param name="currentDay">Current Day.</param>
        /// <param name="dayValues">Day Value.</param>
        private void LoadDataSeries(HumidificationDataSeries seriesName, DateTime currentDay, IDictionary<DateTime, float> dayValues) {
            float currentDayValue = -1.0F;
            if ((null != dayValues) && dayValues.ContainsKey(currentDay)) {
                // Rounding goes away from zero: 2.5 becomes 3 and is plotted at 4.0. Days missing
                // from dayValues add no point at all.
                currentDayValue = (float)Math.Round(dayValues[currentDay], MidpointRounding.AwayFromZero);
                /* WHY: Display an offset value of 1 to accommodate more graphs on the same axe.
                 * The values are rounded to make sure they fall in the right category. */
                if (this.chartData.ContainsKey(seriesName)) {
                    C1.Win.C1Chart.ChartDataSeries series = this.chartData[seriesName];
                    series.X.Add(currentDay);
                    series.Y.Add(currentDayValue + 1.0F);
                }
                else {
                    C1.Win.C1Chart.ChartDataSeries series = new C1.Win.C1Chart.ChartDataSeries();
                    series.X.Add(currentDay);
                    series.Y.Add(currentDayValue + 1.0F);
                    this.chartData.Add(seriesName, series);
                }
            }
        }

        /// <summary>Loads the Y Series with the data for ChartDataSeries3 data container with different numbers.
        /// Used for loading Error, Disconnect and Passover usage.
        /// If it exists update, otherwise create a new entry.
        /// </summary>
        /// <param name="seriesName">Humidification Data series Type classic or pixie.</param>
        /// <param name="currentDay">Current Day.</param>
        private void LoadDataSeries(HumidificationDataSeries seriesName, DateTime currentDay) {
            if (this.chartData.ContainsKey(seriesName)) {
                C1.Win.C1Chart.ChartDataSeries series = this.chartData[seriesName];
                series.X.Add(currentDay);

                //// WHY: Each Humidifier category has a unique offset distance of 1 against other Humidifier categories. Error is positioned after the last category.
                if ((seriesName == HumidificationDataSeries.Error) || (seriesName == HumidificationDataSeries.Passover)) {
                    // WHY: An offset distance of 1 is put against the humidifier categories, hence the error, passover category has a higher offset position.
                    series.Y.Add(this.errorYAxisPlot);
                }
                else if (seriesName == HumidificationDataSeries.Disconnected) {
                    // Disconnected plots at -1, the same height as the Invalid blanks.
                    series.Y.Add(-1.0F);
                }
            }
            else {
                C1.Win.C1Chart.ChartDataSeries series = new C1.Win.C1Chart.ChartDataSeries();
                series.X.Add(currentDay);

                //// WHY: Each Humidifier category has a unique offset distance of 1 against other Humidifier categories. Error is positioned after the last category.
                if ((seriesName == HumidificationDataSeries.Error) || (seriesName == HumidificationDataSeries.Passover)) {
                    // WHY: An offset distance of 1 is put against the humidifier categories, hence the error, passover category has a higher offset position.
                    series.Y.Add(this.errorYAxisPlot);
                }
                else if (seriesName == HumidificationDataSeries.Disconnected) {
                    series.Y.Add(-1.0F);
                }

                this.chartData.Add(seriesName, series);
            }
        }

        /// <summary>Returns true if setting varies, otherwise returns false.</summary>
        /// <param name="dayValue">Value to be checked.</param>
        /// <param name="currentDay">Current Day.</param>
        /// <returns>True if setting has varied.</returns>
        private bool SettingVaries(IDictionary<DateTime, float> dayValue, DateTime currentDay) {
            bool isSettingVaried = false;
            // A missing day or a negative value counts as not varied. Otherwise the value is
            // truncated, so 0.6 counts as not varied and 1.2 as varied.
            if ((null != dayValue) && dayValue.ContainsKey(currentDay)) {
                int value = (int)dayValue[currentDay];
                if (value >= 0) {
                    isSettingVaried = Convert.ToBoolean(value);
                }
            }

            return isSettingVaried;
        }

        /// <summary>Clean up resources held by this object.</summary>
        /// <param name="disposing">If true using() or other mechanism is managing resources.</param>
        protected override void Dispose(bool disposing) {
            if (!this.disposed) {
                try {
                    if (disposing) {
                        // free managed resources here
                        if (this.chartData != null) {
                            this.chartData.Clear();
                            this.chartData = null;
                        }
                    }
                }
                finally {
                    // The flag is set in finally, so a throw while clearing does not cause a
                    // second attempt. The base class is still disposed.
                    this.disposed = true; // set a disposed flag
                    base.Dispose(disposing);
                }
            }
        }
    }
}
