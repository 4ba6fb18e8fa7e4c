/*
 * Turns a day's therapy sessions into pressure-versus-time chart series and summary pressure
 * values for a pressure graph report. The constructor fixes a 24-hour window from the given start
 * and runs ProcessReportData at once, so every property is ready when construction returns.
 * ProcessReportData picks a branch from the first session's therapy mode and variant. It calls
 * LoadPressureData for each pressure type it charts, and fills the summary fields through
 * GetLastPressureSetting or the connect-time-weighted GetAverageValue. Chart points are measured
 * in hours from the clamped report start that CalculateTotalDuration stores, and each session's
 * data is clipped to that session's own actual start and end times, with per-session data looked
 * up by the session's start time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using C1.Win.C1Chart;

using CalveLin.TherapyDataContainers.PTD;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V3;
using CalveLin.TherapyDataContainers.PSTD.V6;
using CalveLin.TherapyDataContainers;
using CalveLin.ActiveReports.Therapy.BL;
using CalveLin.ActiveReports.Therapy.Properties;
using CalveLin.ActiveReports.Therapy.Utilities;
using System.Diagnostics.CodeAnalysis;
using CalveLin.TherapyDataContainers.DataParsing.Common;
using CalveLin.TherapyDataContainers.Utilities;
using CalveLin.TherapyDataContainers.Base;

namespace CalveLin.ActiveReports.Therapy.NirvanaDetails
{
    /// <summary>
    /// The sessionInfo of every session is cast to SessionInfoV6, and every relative-time record to
    /// RelativeTimeDataV3, so any other concrete type throws InvalidCastException.
    /// </summary>
    internal class PressureGraphReportLogic : TherapyDataReportLogic
    {
        #region Constructors

        /// <summary>
        /// The sessions list is stored by reference, not copied, and Dispose later clears it.
        /// Processing runs inside the constructor, so any exception from the data source surfaces
        /// here.
        /// </summary>
        public PressureGraphReportLogic(TherapyDataReportLogic logic, IList<GroupSessionInfo> sessions, DateTime start)
            : base(logic)
        {
            this.startDate = start;
            // AddDays(1) adds a fixed 24 hours to the DateTime value; CalculateTotalDuration
            // clamps session times against this window.
            this.endDate = start.AddDays(1);
            this.sessions = sessions;
            ProcessReportData();
        }

        #endregion

        #region Fields

        #region private fields

        private IList<GroupSessionInfo> sessions;
        /// <summary>
        /// Stays CPAPAuto when the session list is null or empty, because only
        /// CalculateTotalDuration overwrites it.
        /// </summary>
        private TherapyModes lastSessionTherapyMode = TherapyModes.CPAPAuto;
        /// <summary>
        /// One list per pressure type, holding one series for each session passed to
        /// LoadPressureData for that type, in session order.
        /// </summary>
        private IDictionary<PressureType, IList<ChartDataSeries>> chartData;
        private float averagePressure1 = 0;
        private float averagePressure2 = 0;
        string averagePressure1Text = string.Empty;
        string averagePressure2Text = string.Empty;
        /// <summary>
        /// -1 means not computed; only the auto-CPAP branch of ProcessReportData sets it.
        /// </summary>
        float _modeVariantPressure = -1;
        string _modeVariantPressureText = string.Empty;
        private DateTime startDate;
        private DateTime endDate;
        /// <summary>
        /// The first session's start, clamped to startDate; the X coordinate of every chart point
        /// is counted in hours from this value.
        /// </summary>
        private DateTime actualStart;
        private DateTime actualEnd;
        private DateTime lastSessionStartTime;
		private string therapyModeText = string.Empty;
        private string therapyModeVariantText = string.Empty;
        /// <summary>
        /// Spans from the clamped first start to the clamped last end, with gaps between sessions
        /// included; it also serves as the right-most X value in
        /// LoadPressureDataPointsWithoutDuration.
        /// </summary>
        private TimeSpan totalDuration;
        /// <summary>
        /// Written only by GetAverageValue, which resets it on each call, so it holds the connect
        /// time from the most recent averaging call and stays zero in branches that never average.
        /// </summary>
        private TimeSpan totalConnectTime;
        /// <summary>
        /// Stays 0 when the first session matches none of the mode branches.
        /// </summary>
        private int maxyaxis = 0;
        private bool showModeLabel = false;
        private bool showPressure2Value = false;

        #endregion

        #endregion

        #region Properties

         #region public properties

              /// <summary>
              /// True only when the last session's data source is one of the four listed in
              /// ProcessReportData.
              /// </summary>
              public bool ShowModeLabel
              { get { return showModeLabel; } }
               /// <summary>
               /// Set whenever a branch fills the second summary value; false for plain CPAP and
               /// for the CPAP branch when the other sessions ended last.
               /// </summary>
               public bool ShowPressure2Value
              { get { return showPressure2Value; } }
        /// <summary>
        /// Get therapy mode.
        /// </summary>
        public string TherapyMode
        {
            // Empty unless ShowModeLabel is true; null when no resource matches the display mode.
            get { return therapyModeText; }
        }
                /// <summary>
        /// Get therapy mode variant.
        /// </summary>
        public string TherapyModeVariant
        {
            get { return therapyModeVariantText; }
        }
         #endregion
        #region internal propertes

        /// <summary>
        /// Gets the first summary pressure value
        /// </summary>
        internal float AveragePressure1
        {
            // Remains 0 when no branch fills it, as in the CPAP-check branch.
            get { return averagePressure1; }
        }

        /// <summary>
        /// Gets the second summary pressure value
        /// </summary>
        internal float AveragePressure2
        {
            get { return averagePressure2; }
        }
        // average mode variant pressure
        internal float ModeVariantPressure
        {
            get { return _modeVariantPressure; }
        }


        #region Text

        /// <summary>
        /// Gets the text for the first summary pressure value
        /// </summary>
        internal string AveragePressure1Text
        {
            get{return averagePressure1Text;}
        }

        /// <summary>
        /// Gets the text for the second summary pressure value
        /// </summary>
        internal string AveragePressure2Text
        {
            get{return averagePressure2Text;}
        }
        // mode variant pressure text
        internal string ModeVariantPressureText
        {
            get { return _modeVariantPressureText; }
        }

        #endregion

        /// <summary>
        /// Gets the Last Session Therapy Mode
        /// </summary>
        public TherapyModes LastSessionTherapyMode
        {
            // Mode of the last session in the list, not of the first session, which chose the
            // chart branch.
            get{return lastSessionTherapyMode;}
        }

        /// <summary>
        /// Gets the total Duration of all sessions
        /// </summary>
        public TimeSpan TotalDuration
        {
            get { return totalDuration; }
        }

        /// <summary>
        /// Gets total connect time
        /// </summary>
        public TimeSpan TotalConnectTime
        {
            get { return totalConnectTime; }
        }

        /// <summary>
        /// Get Session Data for Pressure Graph Plotting
        /// </summary>
        public IDictionary<PressureType, IList<ChartDataSeries>> ChartData
        {
            // Null after Dispose.
            get { return chartData; }
        }

        /// <summary>
        /// Gets Max Y Axis
        /// </summary>
        public int MaxYAxis
        {
            get { return maxyaxis; }
        }

        #endregion

        #endregion

        #region Private Methods

        /// <summary>
        /// It processes the data for pressure graph report and sub report
        /// </summary>
        private void ProcessReportData()
        {
            // Recreated first so LoadPressureData can add to it; with no sessions it stays an
            // empty dictionary.
            this.chartData = new Dictionary<PressureType, IList<ChartDataSeries>>();
            // Must run before any point loading, because the point builders read actualStart and
            // totalDuration from it.
            CalculateTotalDuration(this.sessions);

            if ((this.sessions != null) && (this.sessions.Count > 0))
            {
                // Index of the last session, whose data source and mode drive the labels set at
                // the end.
                int lastindex = this.sessions.Count - 1;

                // Only the first session's mode selects the branch, and all sessions are then
                // loaded under that branch's pressure types; when no branch matches, no series,
                // summary values or axis limit are set.
                if (((SessionInfoV6)this.sessions[0].sessionInfo).TherapyMode.IsCPAPMode(((SessionInfoV6)this.sessions[0].sessionInfo).ModeVariant))
                {
                    List<GroupSessionInfo> cpapsession = new List<GroupSessionInfo>();
                    List<GroupSessionInfo> nocpapsession = new List<GroupSessionInfo>();

                    foreach (var session in this.sessions)
                    {
                        // Compares the whole variant with ==, unlike the Has test in the auto-CPAP
                        // branch, so a variant carrying CpapCheckMode plus any other flag goes to
                        // the other list.
                        if (((SessionInfoV6)session.sessionInfo).ModeVariant == TherapyModeVariantFlags.CpapCheckMode)
                        {
                            cpapsession.Add(session);
                        }
                        else
                        {
                            nocpapsession.Add(session);
                        }
                    }

                    if (cpapsession.Count > 0)
                    {
                        // Check-mode sessions get a setting series, drawn as duration segments,
                        // and a GPAP series, drawn as points.
                        LoadPressureData(PressureType.CPAPSetting, this.RDL.Session.GetCpapSetting(), cpapsession);
                        LoadPressureData(PressureType.GPAP, this.RDL.Session.GetCpapPressurePoint(), cpapsession);

                        bool usegpap = true;

                        if (nocpapsession.Count > 0)
                        {
                            LoadPressureData(PressureType.CPAP, this.RDL.Session.GetCpapPressurePoint(), nocpapsession);

                            // Both lists keep the input order, so their last entries are the
                            // latest of each kind only when sessions are ordered by time;
                            // whichever kind ended later decides the summary labels.
                            DateTime gpaplasttime = ((SessionInfoV6)cpapsession[cpapsession.Count - 1].sessionInfo).EndTime;
                            DateTime cpaplasttime = ((SessionInfoV6)nocpapsession[nocpapsession.Count - 1].sessionInfo).EndTime;

                            // Example: check sessions last ending at 03:00 and other sessions last
                            // ending at 06:00 give false, so only the CPAP setting is shown.
                            usegpap = gpaplasttime > cpaplasttime;
                        }

                        // Show metrics according to session order
                        if (usegpap)
                        {
                            this.averagePressure1Text = Resources.PressureType_CPAP;
                            // Both summary values come from the latest session with connector
                            // data, searched across all sessions and not only the check-mode ones.
                            this.averagePressure1 = GetLastPressureSetting(this.RDL.Session.GetTrendLastCpapPressureSetting(), this.sessions);

                            this.averagePressure2Text = Resources.PressureType_EZStart;
                            this.averagePressure2 = GetLastPressureSetting(this.RDL.Session.GetTrendLastCpapPressure(), this.sessions);
                            this.showPressure2Value = true;
                        }
                        else
                        {
                            this.averagePressure1 = GetLastPressureSetting(this.RDL.Session.GetTrendLastCpapPressureSetting(), this.sessions);
                            this.averagePressure1Text = Resources.PressureType_CPAP;
                        }
                    }
                    else
                    {
                        // Without check-mode sessions, every session is charted as plain CPAP
                        // points.
                        LoadPressureData(PressureType.CPAP, this.RDL.Session.GetCpapPressurePoint(), this.sessions);
                        this.averagePressure1 = GetLastPressureSetting(this.RDL.Session.GetTrendLastCpapPressureSetting(), this.sessions);
                        this.averagePressure1Text = Resources.PressureType_CPAP;
                    }
                    // Fixed Y-axis upper limit for single-pressure modes; the bilevel branches use
                    // 25.
                    maxyaxis = 20;
                }
                #region AutoTrial
                else if (((SessionInfoV6)this.sessions[0].sessionInfo).TherapyMode.IsAutoTrialMode(((SessionInfoV6)this.sessions[0].sessionInfo).ModeVariant))
                {
                    // Auto-trial charts delivered pressure plus the min and max settings, and both
                    // summaries are connect-time-weighted averages over all sessions.
                    LoadPressureData(PressureType.APAP, this.RDL.Session.GetCpapPressurePoint(), this.sessions);
                    LoadPressureData(PressureType.MinSetting, this.RDL.Session.GetMinCpapSetting(), this.sessions);
                    LoadPressureData(PressureType.MaxSetting, this.RDL.Session.GetMaxCpapSetting(), this.sessions);
                    this.averagePressure2 = this.GetAverageValue(this.RDL.Session.GetTrendAverageCpapPressure(), this.sessions);
                    this.averagePressure2Text = Resources.PressureType_APAP_Average;
                    showPressure2Value = true;
                    // Computed last, so TotalConnectTime ends up holding the connect time from
                    // this call.
                    this.averagePressure1 = this.GetAverageValue(this.RDL.Session.GetTrendNinetyPercentCpap(), this.sessions);
                    this.averagePressure1Text = Resources.PressureType_NinetyPercentAPAP_Pressure;

                    maxyaxis = 20;
                }
#endregion
                else if (((SessionInfoV6)this.sessions[0].sessionInfo).TherapyMode.IsCPAPCheckMode(((SessionInfoV6)this.sessions[0].sessionInfo).ModeVariant))
                {
                    List<GroupSessionInfo> cpapsession = new List<GroupSessionInfo>();
                    List<GroupSessionInfo> nocpapsession = new List<GroupSessionInfo>();

                    foreach (var session in this.sessions)
                    {
                        if (((SessionInfoV6)session.sessionInfo).ModeVariant == TherapyModeVariantFlags.CpapCheckMode)
                        {
                            cpapsession.Add(session);
                        }
                        else
                        {
                            nocpapsession.Add(session);
                        }
                    }

                    if (cpapsession.Count > 0)
                    {
                        LoadPressureData(PressureType.CPAPCheckSetting, this.RDL.Session.GetCpapSetting(), cpapsession);
                        LoadPressureData(PressureType.GPAPCheck, this.RDL.Session.GetCpapPressurePoint(), cpapsession);

                        bool usegpap = true;

                        if (nocpapsession.Count > 0)
                        {
                            LoadPressureData(PressureType.CPAP, this.RDL.Session.GetCpapPressurePoint(), nocpapsession);
                            // The min and max settings are charted for all sessions, check-mode
                            // ones included, but only when both kinds of session exist.
                            LoadPressureData(PressureType.MinSetting, this.RDL.Session.GetMinCpapSetting(), this.sessions);
                            LoadPressureData(PressureType.MaxSetting, this.RDL.Session.GetMaxCpapSetting(), this.sessions);

                            DateTime gpaplasttime = ((SessionInfoV6)cpapsession[cpapsession.Count - 1].sessionInfo).EndTime;
                            DateTime cpaplasttime = ((SessionInfoV6)nocpapsession[nocpapsession.Count - 1].sessionInfo).EndTime;

                            usegpap = gpaplasttime > cpaplasttime;
                        }

                        // Show metrics according to session order
                        if (usegpap)
                        {
                            this.averagePressure1Text = Resources.PressureType_CPAP;
                            this.averagePressure1 = GetLastPressureSetting(this.RDL.Session.GetTrendLastCpapPressureSetting(), this.sessions);

                            this.averagePressure2Text = Resources.PressureType_EZStart;
                            this.averagePressure2 = GetLastPressureSetting(this.RDL.Session.GetTrendLastCpapPressure(), this.sessions);
                            this.showPressure2Value = true;
                        }
                        else
                        {
                            // Only the second summary is filled here; averagePressure1 stays 0 and
                            // its text stays empty.
                            this.averagePressure2 = GetLastPressureSetting(this.RDL.Session.GetTrendLastCpapPressure(), this.sessions);
                            // The label depends on the first session's data source, while the
                            // value comes from the latest session with connector data.
                            if (((SessionInfoV6)this.sessions[0].sessionInfo).DataSource == DeviceDataSource.SynergyPlusAdministration)
                            {
                                this.averagePressure2Text = Resources.PressureType_LastCPAP;
                            }
                            else
                            {
                                this.averagePressure2Text = Resources.PressureType_CPAP;
                            }
                            this.showPressure2Value = true;
                        }
                    }
                    else
                    {
                        // Without check-mode sessions, plain CPAP points and the min and max
                        // settings are charted for all sessions.
                        LoadPressureData(PressureType.CPAP, this.RDL.Session.GetCpapPressurePoint(), this.sessions);
                        LoadPressureData(PressureType.MinSetting, this.RDL.Session.GetMinCpapSetting(), this.sessions);
                        LoadPressureData(PressureType.MaxSetting, this.RDL.Session.GetMaxCpapSetting(), this.sessions);

						this.averagePressure2 = GetLastPressureSetting(this.RDL.Session.GetTrendLastCpapPressure(), this.sessions);
						this.averagePressure2Text = Resources.PressureType_CPAP;
						this.showPressure2Value = true;
                    }
                    maxyaxis = 20;
                }
                else if (((SessionInfoV6)this.sessions[0].sessionInfo).TherapyMode.IsAutoCPAPMode())
                {
                    // Min and max go under MinAPAP and MaxAPAP, keys separate from the MinSetting
                    // and MaxSetting used by the auto-trial and check branches.
                    LoadPressureData(PressureType.APAP, this.RDL.Session.GetCpapPressurePoint(), this.sessions);
                    LoadPressureData(PressureType.MinAPAP, this.RDL.Session.GetMinCpapSetting(), this.sessions);
                    LoadPressureData(PressureType.MaxAPAP, this.RDL.Session.GetMaxCpapSetting(), this.sessions);

                    this.averagePressure1 = GetAverageValue(this.RDL.Session.GetTrendNinetyPercentCpap(), this.sessions);
					this.averagePressure1Text = Resources.PressureType_NinetyPercentAPAP_Pressure;
                    
                    this.averagePressure2 = GetAverageValue(this.RDL.Session.GetTrendAverageCpapPressure(), this.sessions);
                    this.averagePressure2Text = Resources.PressureType_APAP_Average;
                    showPressure2Value = true;

                    // Sessions are split by whether their variant includes the OptiStart flag, so
                    // combined variants count as flagged.
                    List<GroupSessionInfo> optiOrEzStartSession = new List<GroupSessionInfo>();
                    List<GroupSessionInfo> noOptiOrEzStartSession = new List<GroupSessionInfo>();

                    foreach (GroupSessionInfo session in this.sessions)
                    {
                        if (((SessionInfoV6)session.sessionInfo).ModeVariant.Has(TherapyModeVariantFlags.OptiStart))
                        {
                            optiOrEzStartSession.Add(session);
                        }
                        else
                        {
                            noOptiOrEzStartSession.Add(session);
                        }
                    }

                    if (optiOrEzStartSession.Count > 0)
                    {
                        // The start-pressure series is charted only for flagged sessions.
                        LoadPressureData(PressureType.MaxEZAutoStart, this.RDL.Session.GetLastEZStartMaxPressure(), optiOrEzStartSession);

                        bool useOptiOrEzStart = true;

                        if (noOptiOrEzStartSession.Count > 0)
                        {
                            DateTime startLastTime = ((SessionInfoV6)optiOrEzStartSession[optiOrEzStartSession.Count - 1].sessionInfo).EndTime;
                            DateTime noStartLastTime = ((SessionInfoV6)noOptiOrEzStartSession[noOptiOrEzStartSession.Count - 1].sessionInfo).EndTime;

                            // Same rule as in the CPAP branches: the flagged sessions must have
                            // the later last end time to win.
                            useOptiOrEzStart = startLastTime > noStartLastTime;
                        }

                        // Show metrics according to session order
                        this._modeVariantPressure = useOptiOrEzStart ? GetValue(this.startDate, this.RDL.Day.GetEZStartMaxPressure()) : GetValue(this.startDate, this.RDL.Day.GetOpeningAdaptiveThresholdPressure());
                        this._modeVariantPressureText = useOptiOrEzStart ? Resources.PressureType_EZStart : Resources.PressureType_OptiStartPressure;
                    }
                    else
                    {
                        // Without flagged sessions, the opening adaptive threshold pressure is
                        // reported.
                        this._modeVariantPressure = GetValue(this.startDate, this.RDL.Day.GetOpeningAdaptiveThresholdPressure());
                        this._modeVariantPressureText = Resources.PressureType_OptiStartPressure;
                    }
                    maxyaxis = 20;
                }
                else if (((SessionInfoV6)this.sessions[0].sessionInfo).TherapyMode.IsBiPAPMode())
                {
                    // Bilevel charts IPAP and EPAP as points and reports the last settings of the
                    // latest session with connector data, on a Y axis up to 25.
                    LoadPressureData(PressureType.IPAP, this.RDL.Session.GetIpapPressurePoint(), this.sessions);
                    LoadPressureData(PressureType.EPAP, this.RDL.Session.GetEpapPressurePoint(), this.sessions);
                    this.averagePressure2 = GetLastPressureSetting(this.RDL.Session.GetTrendLastEpapPressureSetting(), this.sessions);
                    this.averagePressure2Text = Resources.PressureType_EPAP;
                    showPressure2Value = true;
                    this.averagePressure1 = GetLastPressureSetting(this.RDL.Session.GetTrendLastIpapPressureSetting(), this.sessions);
                    this.averagePressure1Text = Resources.PressureType_IPAP;
                    maxyaxis = 25;
                }
                else if (((SessionInfoV6)this.sessions[0].sessionInfo).TherapyMode.IsAutoBiPAPMode())
                {
                    // Auto-bilevel adds max IPAP and min EPAP as duration series, and its
                    // summaries are the NinetyPercent IPAP and EPAP trend values averaged by
                    // connect time.
                    LoadPressureData(PressureType.IPAP, this.RDL.Session.GetIpapPressurePoint(), this.sessions);
                    LoadPressureData(PressureType.EPAP, this.RDL.Session.GetEpapPressurePoint(), this.sessions);
                    LoadPressureData(PressureType.MaxIPAP, this.RDL.Session.GetMaxIpapPressureSetting(), this.sessions);
                    LoadPressureData(PressureType.MinEPAP, this.RDL.Session.GetMinEpapPressureSetting(), this.sessions);
                    this.averagePressure2 = GetAverageValue(this.RDL.Session.GetTrendNinetyPercentEpap(), this.sessions);
                    this.averagePressure2Text = Resources.PressureType_NinetyPercentEPAPPressure_Tag;
                    showPressure2Value = true;
                    this.averagePressure1 = GetAverageValue(this.RDL.Session.GetTrendNinetyPercentIpap(), this.sessions);
                    this.averagePressure1Text = Resources.PressureType_NinetyPercentIPAPPressure_Tag;
                    maxyaxis = 25;
                }

                // populate "therapy mode" and "therapy mode variant" fields
                if ((((SessionInfoV6)this.sessions[lastindex].sessionInfo).DataSource == DeviceDataSource.DreamStation) ||
                    (((SessionInfoV6)this.sessions[lastindex].sessionInfo).DataSource == DeviceDataSource.DreamStationClinicalFormat) ||
                    (((SessionInfoV6)this.sessions[lastindex].sessionInfo).DataSource == DeviceDataSource.SynergyPlusVentilation) ||
                    (((SessionInfoV6)this.sessions[lastindex].sessionInfo).DataSource == DeviceDataSource.SynergyPlusAdministration))
                {
                    // The mode label is shown only for these four data sources of the last
                    // session; otherwise therapyModeText stays empty.
                    showModeLabel = true;

                    // use therapy mode directly
                    TherapyModes therapyMode = ((SessionInfoV6)this.sessions[lastindex].sessionInfo).TherapyMode;

                    // fetch and set string in RRD
                    TherapyModes displayMode = therapyMode.GetDisplayMode();
                    // The resource key is "TherapyMode_" plus the display mode's enum name;
                    // ResourceManager.GetString returns null for a missing key.
                    this.therapyModeText = Resources.ResourceManager.GetString("TherapyMode_" + displayMode.ToString());
                }

                {
                    // use therapy mode variant directly
                    TherapyModeVariantFlags therapyModeVariant = ((SessionInfoV6)this.sessions[lastindex].sessionInfo).ModeVariant;

                    // fetch and set string in RRD
                    this.therapyModeVariantText = GetTherapyModeVariantString(therapyModeVariant);
                }



            }
        }

        /// <summary>
        /// Calculates total durtaion of sessions.
        /// This will be total of duration availble in a 24hr period irrespective of the duration of sessions 
        /// or sessions duration which lies outside the period.
        /// NOTE:: Calculated averages will be for sessions which lies in the period.
        /// This calculation is for taking care of 2 extra hour on transition day.
        /// because of the DST change.
        /// </summary>
        /// <param name="sessions">Selected sessions for Deep Link</param>
        private void CalculateTotalDuration(IList<GroupSessionInfo> sessions)
        {

            // Does nothing for a null or empty list, leaving totalDuration at zero and actualStart
            // at default(DateTime).
            if ((sessions != null) && (sessions.Count > 0))
            {
                // Takes the first session's start and the last session's end, so the span covers
                // all sessions only when the list is in time order.
                DateTime sstart = ((SessionInfoV6)sessions[0].sessionInfo).StartTime;
                DateTime send = ((SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).EndTime;
                actualStart = sstart < startDate ? startDate : sstart;
                actualEnd = send > endDate ? endDate : send;
                // Uses the same clamped bounds as the two lines above. Example: a window from
                // 12:00 to 12:00 the next day, with sessions 22:00–02:00 and 03:00–07:00, gives 9
                // hours, the one-hour gap included.
                totalDuration = (send > endDate ? endDate : send) - (sstart < startDate ? startDate : sstart);
                lastSessionStartTime = ((SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).StartTime;
                lastSessionTherapyMode = ((SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).TherapyMode;
            }
        }

        /// <summary>
        /// Walks backwards from the end of the list and returns the value of the first session
        /// whose start time is a key both in the connector data and in averageValues. Sessions
        /// missing either key are skipped, and 0 is returned when none qualifies or the list is
        /// null.
        /// </summary>
        private float GetLastPressureSetting(IDictionary<DateTime, float> averageValues, IList<GroupSessionInfo> sessions)
        {
            float lastPressure = 0;

            // Only the presence of the key matters here; the connector records themselves are not
            // read.
            IDictionary<DateTime, List<RelativeTimeData>> connData = this.RDL.Session.GetConnectors();

            if (sessions != null)
            {
                for (int index = sessions.Count - 1; index >= 0; index--)
                {
                    float tempLastValue;

                    if (connData.ContainsKey(((SessionInfoV6)sessions[index].sessionInfo).StartTime) &&
                        averageValues.TryGetValue(((SessionInfoV6)sessions[index].sessionInfo).StartTime, out tempLastValue))
                    {
                        lastPressure = tempLastValue;
                        break;
                    }

                }
            }

            return lastPressure;
        }

        /// <summary>
        /// Averages per-session values weighted by each session's connect time inside its window,
        /// rounded to one decimal. Example: 10.0 over 2 h and 12.0 over 1 h give (10×7200 +
        /// 12×3600) / 10800 = 10.67, returned as 10.7. Returns 0 when no connect time is found.
        /// </summary>
        private float GetAverageValue(IDictionary<DateTime, float> averageValues, IList<GroupSessionInfo> sessions)
        {
            // Passed by ref into every GetSplitConnectTime call, so once one session clears it,
            // later sessions in the list no longer take the window-start clipping path.
            bool splitSessionPass = true;
            float averageValue;
            float totalValue = 0;
            float averagePressure = 0;
            // Reset here, so TotalConnectTime reflects only the latest call.
            this.totalConnectTime = TimeSpan.Zero;

            IDictionary<DateTime, List<RelativeTimeData>> connData = this.RDL.Session.GetConnectors();

            if (sessions != null)
            {

                for (int index = 0; index < sessions.Count; index++)
                {
                    TimeSpan splitConnectTime = TimeSpan.Zero;

                    List<RelativeTimeData> connSessionData;
                    if (connData.TryGetValue(((SessionInfoV6)sessions[index].sessionInfo).StartTime, out connSessionData))
                    {
                        splitConnectTime = GetSplitConnectTime(sessions[index], connSessionData, ref splitSessionPass);
                        totalConnectTime += splitConnectTime;
                    }

                    // A value from a session without connector data is multiplied by a zero weight
                    // and drops out; a session with connect time but no value adds only to the
                    // divisor.
                    if (averageValues.TryGetValue(((SessionInfoV6)sessions[index].sessionInfo).StartTime, out averageValue))
                    {
                        totalValue += averageValue * (float)splitConnectTime.TotalSeconds;
                    }
                }

            }

            if (totalConnectTime > TimeSpan.Zero)
            {
                // Math.Round with no mode rounds halves to even, so 10.25 gives 10.2.
                averagePressure = (float)Math.Round(totalValue / totalConnectTime.TotalSeconds, 1);
            }

            return averagePressure;
        }

        /// <summary>
        /// This function splits the sessions by night boundaries.
        /// It returns the split connect time.It also sets the split session pass 
        /// to false if there is a split in this function.
        /// </summary>
        /// <returns> The connection time.</returns>
        private TimeSpan GetSplitConnectTime(GroupSessionInfo nirvanaSession, List<RelativeTimeData> relativeTimeData,
            ref bool splitSessionPass)
        {

            TimeSpan connectime = TimeSpan.Zero;
            TimeSpan lastConnectTime = TimeSpan.Zero;
            // The earliest moment that counts: the later of the session's own start and its
            // actualStartTime.
            DateTime lastRequiredSessionTime = ((SessionInfoV6)nirvanaSession.sessionInfo).StartTime < nirvanaSession.actualStartTime ?
                                                     nirvanaSession.actualStartTime : ((SessionInfoV6)nirvanaSession.sessionInfo).StartTime;

            // Each record is a connector interval given as an offset from the session start plus a
            // duration; only records overlapping the window are counted, and skipped records do
            // not advance lastConnectTime.
            for (int index = 0; index < relativeTimeData.Count; index++)
            {
                TimeSpan splitConnectTime = TimeSpan.Zero;

                // Three tests: the running offset has not passed the window end, the record ends
                // at or after the window start, and the record begins at or before the window end.
                if (((SessionInfoV6)nirvanaSession.sessionInfo).StartTime.Add(lastConnectTime) <= nirvanaSession.actualEndTime
                    && ((SessionInfoV6)nirvanaSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[index]).Duration)
                                >= lastRequiredSessionTime
                                && ((SessionInfoV6)nirvanaSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime) <= nirvanaSession.actualEndTime)
                {
                    // A record whose duration is exactly -1 seconds adds no connect time, though
                    // its duration is still added to lastConnectTime below.
                    if (((RelativeTimeDataV3)relativeTimeData[index]).Duration.TotalSeconds != -1)
                    {
                        if (((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime > lastConnectTime)
                        {
                            lastConnectTime = ((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime;
                        }

                        // Records with a negative offset add nothing.
                        if (((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime >= TimeSpan.Zero)
                        {
                            // confirm that the last data extends problem is avoided
                            if (((SessionInfoV6)nirvanaSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime +
                                                                         ((RelativeTimeDataV3)relativeTimeData[index]).Duration)
                                                                         >= nirvanaSession.actualEndTime
                                && ((SessionInfoV6)nirvanaSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime) >= nirvanaSession.actualStartTime)
                            {

                                // The record runs past the window end, so only the part up to
                                // actualEndTime counts. Example: a record from 06:30 lasting 1 h
                                // with the window ending at 07:00 gives 1 h − 30 min = 30 min.
                                TimeSpan actualEndTimeFromTimeData =
                                                                     ((SessionInfoV6)nirvanaSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime +
                                                                     ((RelativeTimeDataV3)relativeTimeData[index]).Duration) - nirvanaSession.actualEndTime;

                                splitConnectTime = ((RelativeTimeDataV3)relativeTimeData[index]).Duration - actualEndTimeFromTimeData;

                            }
                            else if (((SessionInfoV6)nirvanaSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[index]).Duration)
                             >= nirvanaSession.actualStartTime
                             && ((SessionInfoV6)nirvanaSession.sessionInfo).StartTime
                                         <= nirvanaSession.actualStartTime)
                            {
                                // The session began at or before the window start and this record
                                // reaches into the window. Only the first such record, while the
                                // flag is still true, is checked against the window start; after
                                // it the flag stays false for this call and later ones.
                                if (splitSessionPass)
                                {
                                    if (((SessionInfoV6)nirvanaSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime) >= nirvanaSession.actualStartTime)
                                    {
                                        splitConnectTime = ((RelativeTimeDataV3)relativeTimeData[index]).Duration;

                                        splitSessionPass = false;
                                    }

                                    if (((SessionInfoV6)nirvanaSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime) <= nirvanaSession.actualStartTime)
                                    {
                                        // The record straddles the window start, so it counts from
                                        // actualStartTime to its end. Example: a session from
                                        // 23:00 with a record at +30 min lasting 1 h, and a window
                                        // from 00:00, gives 30 min. A record starting exactly at
                                        // the window start passes both tests and yields its full
                                        // duration.
                                        splitConnectTime = ((SessionInfoV6)nirvanaSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime +
                                                 ((RelativeTimeDataV3)relativeTimeData[index]).Duration) - nirvanaSession.actualStartTime;
                                        splitSessionPass = false;
                                    }
                                }
                                else
                                {
                                    splitConnectTime = ((RelativeTimeDataV3)relativeTimeData[index]).Duration;
                                }
                            }
                            else
                            {
                                // The record lies wholly inside the window and counts in full.
                                splitConnectTime = ((RelativeTimeDataV3)relativeTimeData[index]).Duration;
                            }
                        }
                    }

                    // Advances by the record's duration even when no time was counted for it.
                    lastConnectTime += ((RelativeTimeDataV3)relativeTimeData[index]).Duration;
                    connectime += splitConnectTime;
                }
            }

            return connectime;

        }

        /// <summary>
        /// Loads plot point data for given pressure type 
        /// </summary>
        private void LoadPressureData(PressureType pressureType, IDictionary<DateTime, List<RelativeTimeData>> pressureData,
                                      IList<GroupSessionInfo> sessions)
        {
            // Each session yields one series appended to chartData[pressureType], so a second call
            // for the same type appends rather than replaces.
            for (int sessIndex = 0; sessIndex < sessions.Count; sessIndex++)
            {
                ChartDataSeries pressureDataSeries = null;

                List<RelativeTimeData> relativeTimeData;
                // A session with no data under its start time still gets an empty series, keeping
                // one entry per session in the list.
                if (!pressureData.TryGetValue(((SessionInfoV6)sessions[sessIndex].sessionInfo).StartTime, out relativeTimeData))
                {
                    pressureDataSeries = new ChartDataSeries();
                    pressureDataSeries.X.DataType = typeof(float);
                    pressureDataSeries.Y.DataType = typeof(float);
                }
                else if (pressureType == PressureType.CPAP || pressureType == PressureType.APAP
                         || pressureType == PressureType.IPAP || pressureType == PressureType.EPAP
                         || pressureType == PressureType.GPAP || pressureType == PressureType.GPAPCheck)
                {
                    // Current-pressure types are plotted as step points at each record's time;
                    // every other type, such as settings and limits, as segments spanning each
                    // record's duration.
                    pressureDataSeries = LoadPressureDataPointsWithoutDuration(relativeTimeData, sessions[sessIndex]);
                }
                else
                {
                    pressureDataSeries = LoadPressureDataPoints(relativeTimeData, sessions[sessIndex]);
                }

                if (pressureDataSeries != null)
                {
                    if (!this.chartData.ContainsKey(pressureType))
                    {
                        this.chartData.Add(pressureType, new List<ChartDataSeries>());
                    }
                    this.chartData[pressureType].Add(pressureDataSeries);
                }
            }
        }

        /// <summary>
        /// Loads the points based on session in time as per the duration specified.
        /// It creates an array that map pressure vs. time information.
        /// (For APAP, CPAP OA(instead of 1/30 min pressure))
        /// </summary>
        private ChartDataSeries LoadPressureDataPointsWithoutDuration(List<RelativeTimeData> relativeTimeDataList, GroupSessionInfo session)
        {
            ChartDataSeries dataSeries = new ChartDataSeries();
            dataSeries.X.DataType = typeof(float);
            dataSeries.Y.DataType = typeof(float);

            List<PointF> pressurePoint = new List<PointF>();

            // This local actualStart filters records, while this.actualStart, the report's clamped
            // first start, is the X origin; the two differ for any session after the first.
            DateTime actualStart = ((SessionInfoV6)session.sessionInfo).StartTime < session.actualStartTime ? session.actualStartTime : ((SessionInfoV6)session.sessionInfo).StartTime;

            for (int index = 0; index < relativeTimeDataList.Count; index++)
            {
                // Records before the window start are not plotted themselves, but they may supply
                // the value in force at X = 0.
                if (((SessionInfoV6)session.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeDataList[index]).RelativeTime) >=
                    actualStart)
                {
                    // SessionStart and Unknown markers are never plotted; the Unknown test
                    // compares int values.
                    if (((SessionInfoV6)session.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeDataList[index]).RelativeTime) <= session.actualEndTime
                    && ((RelativeTimeDataV3)relativeTimeDataList[index]).LocationLogged != EventLocationWithinSession.SessionStart
                    && (int)((RelativeTimeDataV3)relativeTimeDataList[index]).LocationLogged != (int)EventLocationWithinSession.Unknown)
                    {
                        // A previous record that set a pressure before the window start is carried
                        // in as a point at X = 0, so the line begins at the window edge.
                        if (index != 0 && ((RelativeTimeDataV3)relativeTimeDataList[index - 1]).LocationLogged != EventLocationWithinSession.Generic
                                   && ((RelativeTimeDataV3)relativeTimeDataList[index - 1]).LocationLogged != EventLocationWithinSession.SessionStart
                                   && (int)((RelativeTimeDataV3)relativeTimeDataList[index - 1]).LocationLogged != (int)EventLocationWithinSession.Unknown)
                        {
                            if (((SessionInfoV6)session.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeDataList[index - 1]).RelativeTime) < actualStart)
                            {
                                pressurePoint.Add(new PointF(0, ((RelativeTimeDataV3)relativeTimeDataList[index - 1]).Value));
                            }
                        }
                        // Example: this.actualStart at 22:00 and a record at 23:30 give X = 1.5
                        // hours.
                        TimeSpan locstart = ((SessionInfoV6)session.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeDataList[index]).RelativeTime) - this.actualStart;

                        pressurePoint.Add(new PointF((float)locstart.TotalHours, ((RelativeTimeDataV3)relativeTimeDataList[index]).Value));

                        // After a Generic record followed, inside the window, by a SessionEnd,
                        // default-valued or FlowLimitationStart record, a pair of Y = -1 points is
                        // added from this time to the next record's time. This is the same -1
                        // value that LoadPressureDataPoints places over uncovered intervals.
                        if (index != relativeTimeDataList.Count - 1 &&
                            ((RelativeTimeDataV3)relativeTimeDataList[index]).LocationLogged == EventLocationWithinSession.Generic)
                        {
                            if (((SessionInfoV6)session.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeDataList[index + 1]).RelativeTime) <= session.actualEndTime
                                && ((SessionInfoV6)session.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeDataList[index + 1]).RelativeTime) >= session.actualStartTime)
                            {
                                if (((RelativeTimeDataV3)relativeTimeDataList[index + 1]).LocationLogged == EventLocationWithinSession.SessionEnd ||
                                ((RelativeTimeDataV3)relativeTimeDataList[index + 1]).LocationLogged == default(EventLocationWithinSession) ||
                                ((RelativeTimeDataV3)relativeTimeDataList[index + 1]).LocationLogged == EventLocationWithinSession.FlowLimitationStart)
                                {
                                    pressurePoint.Add(new PointF((float)locstart.TotalHours, -1));

                                    TimeSpan plotTimeHour = ((SessionInfoV6)session.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeDataList[index + 1]).RelativeTime) - this.actualStart;

                                    pressurePoint.Add(new PointF((float)plotTimeHour.TotalHours, -1));
                                }
                            }
                        }

                        // When the next record falls after the window end, the current value is
                        // extended to X = totalDuration, the right edge of the whole report.
                        if (index != relativeTimeDataList.Count - 1 &&
                                  ((RelativeTimeDataV3)relativeTimeDataList[index]).LocationLogged != EventLocationWithinSession.Generic
                                  && ((RelativeTimeDataV3)relativeTimeDataList[index]).LocationLogged != EventLocationWithinSession.SessionStart
                                  && (int)((RelativeTimeDataV3)relativeTimeDataList[index]).LocationLogged != (int)EventLocationWithinSession.Unknown)
                        {
                            if (((SessionInfoV6)session.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeDataList[index + 1]).RelativeTime) > session.actualEndTime)
                            {
                                pressurePoint.Add(new PointF((float)this.totalDuration.TotalHours, ((RelativeTimeDataV3)relativeTimeDataList[index]).Value));
                            }
                        }
                    }
                }

                // Covers a value set before the window that stays in force past its end with no
                // record inside it: the value is drawn flat from X = 0 to totalDuration.
                if (index != 0)
                {
                    if (((RelativeTimeDataV3)relativeTimeDataList[index - 1]).LocationLogged == EventLocationWithinSession.SessionEnd
                        ||
                        ((RelativeTimeDataV3)relativeTimeDataList[index - 1]).LocationLogged == default(EventLocationWithinSession)
                         ||
                        ((RelativeTimeDataV3)relativeTimeDataList[index - 1]).LocationLogged == EventLocationWithinSession.FlowLimitationStart)
                    {
                        if (((SessionInfoV6)session.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeDataList[index - 1]).RelativeTime) < actualStart)
                        {
                            if (((SessionInfoV6)session.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeDataList[index]).RelativeTime) >= session.actualEndTime)
                            {
                                pressurePoint.Add(new PointF(0, ((RelativeTimeDataV3)relativeTimeDataList[index - 1]).Value));
                                pressurePoint.Add(new PointF((float)this.totalDuration.TotalHours, ((RelativeTimeDataV3)relativeTimeDataList[index - 1]).Value));
                            }
                        }
                    }
                }
            }

            dataSeries.PointData.CopyDataIn(pressurePoint.ToArray());

            return dataSeries;
        }
        
        /// <summary>
        /// Loads the points based on session in time as per the duration specified.
        /// It creates an array that map pressure vs. time information.
        /// </summary>
        private ChartDataSeries LoadPressureDataPoints(List<RelativeTimeData> relativeTimeDataList, GroupSessionInfo session)
        {

            ChartDataSeries dataSeries = new ChartDataSeries();
            dataSeries.X.DataType = typeof(float);
            dataSeries.Y.DataType = typeof(float);

            List<PointF> pressurePoint = new List<PointF>();

            TimeSpan lastConnectTime = TimeSpan.Zero;

            // The earliest time that counts: the later of the session start and its
            // actualStartTime, as in GetSplitConnectTime.
            DateTime lastRequiredSessionTime = ((SessionInfoV6)session.sessionInfo).StartTime < session.actualStartTime ? session.actualStartTime : ((SessionInfoV6)session.sessionInfo).StartTime;

            List<RelativeTimeData> connSessionData = null;
            // The session's connector data, or null when it has none, is passed with the pressure
            // records to the ramp helper.
            if (RDL.Session.GetConnectors().ContainsKey(((SessionInfoV6)session.sessionInfo).StartTime))
            {
                connSessionData = RDL.Session.GetConnectors()[((SessionInfoV6)session.sessionInfo).StartTime];
            }

            List<RelativeTimeDataPlotWithRamp> relativeTimeDataWithRamp = ReportLogicHelper.GetRelativeTimeDataWithRamp(relativeTimeDataList, connSessionData);

            // Each record is drawn as a segment from its start to its end, clipped to the session
            // window; gaps between records are drawn at Y = -1.
            for (int index = 0; index < relativeTimeDataWithRamp.Count; index++)
            {

                // Same overlap test as in GetSplitConnectTime; records failing it neither draw nor
                // advance lastConnectTime.
                if (((SessionInfoV6)session.sessionInfo).StartTime.Add(lastConnectTime) <= session.actualEndTime
                    && ((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataWithRamp[index].RelativeTime + relativeTimeDataWithRamp[index].Duration) >= lastRequiredSessionTime
                    && ((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataWithRamp[index].RelativeTime) <= session.actualEndTime)
                {
                    // Records valued -1 draw nothing but still advance lastConnectTime.
                    if (relativeTimeDataWithRamp[index].Value != -1)
                    {
                        // With PlotRamp set and a following record present, the segment ends at
                        // the next record's value, giving a slope instead of a flat step.
                        float valueToBePlotted = (relativeTimeDataWithRamp[index].PlotRamp &&
                            ((index + 1) < relativeTimeDataWithRamp.Count)) ?
                            relativeTimeDataWithRamp[index + 1].Value : relativeTimeDataWithRamp[index].Value;

                        // A record starting after the end of the previous one leaves a gap, marked
                        // by two -1 points from the gap start to this record's start; the marker
                        // is skipped when the gap starts before this.actualStart.
                        if (relativeTimeDataWithRamp[index].RelativeTime > lastConnectTime)
                        {
                            TimeSpan locstart = ((SessionInfoV6)session.sessionInfo).StartTime.Add(lastConnectTime) - this.actualStart;

                            if (locstart >= TimeSpan.Zero)
                            {
                                pressurePoint.Add(new PointF((float)locstart.TotalHours, -1));

                                TimeSpan plotTimeHour = ((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataWithRamp[index].RelativeTime) -
                                    ((SessionInfoV6)session.sessionInfo).StartTime.Add(lastConnectTime);

                                pressurePoint.Add(new PointF((float)(locstart.TotalHours + plotTimeHour.TotalHours), -1));
                            }

                            lastConnectTime = relativeTimeDataWithRamp[index].RelativeTime;
                        }

                        if (relativeTimeDataWithRamp[index].RelativeTime.TotalMinutes >= 0)
                        {

                            // confirm that the last data extends problem is avoided
                            // This is to take care of the session which starts way before the actual start of a day.
                            if (((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataWithRamp[index].RelativeTime +
                                      relativeTimeDataWithRamp[index].Duration) >= session.actualEndTime
                                && ((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataWithRamp[index].RelativeTime) >= session.actualStartTime)
                            {
                                // calculate the difference between start time and midnight (To handle the case when session starts before midnight)
                                TimeSpan locstart = ((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataWithRamp[index].RelativeTime) - this.actualStart;

                                // calculate the time which will go in the cut session which means after midnight.
                                // It goes in the cut session because the midnight split 
                                TimeSpan newTime = ((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataWithRamp[index].RelativeTime +
                                    relativeTimeDataWithRamp[index].Duration) - session.actualEndTime;


                                // Example: this.actualStart at 22:00, a record at 06:30 lasting 1
                                // h, and session actualEndTime at 07:00 give locstart 8.5 h and
                                // newTime 0.5 h, so the end X is 1 − 0.5 + 8.5 = 9.0.
                                pressurePoint.Add(new PointF((float)locstart.TotalHours, relativeTimeDataWithRamp[index].Value));
                                pressurePoint.Add(new PointF((float)(relativeTimeDataWithRamp[index].Duration.TotalHours - newTime.TotalHours +
                                    locstart.TotalHours), valueToBePlotted));
                            }
                            else if (((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataWithRamp[index].RelativeTime + relativeTimeDataWithRamp[index].Duration)
                             >= session.actualStartTime
                             && ((SessionInfoV6)session.sessionInfo).StartTime
                                         <= session.actualStartTime)
                            {
                                // The record begins inside the window of a session that started
                                // before it, so it is drawn in full from its own position.
                                if (((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataWithRamp[index].RelativeTime) >= session.actualStartTime)
                                {
                                    TimeSpan locstart = ((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataWithRamp[index].RelativeTime) - this.actualStart;

                                    pressurePoint.Add(new PointF((float)locstart.TotalHours, relativeTimeDataWithRamp[index].Value));
                                    pressurePoint.Add(new PointF((float)(relativeTimeDataWithRamp[index].Duration.TotalHours + locstart.TotalHours),
                                        valueToBePlotted));
                                }
                                else if (((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataWithRamp[index].RelativeTime) < session.actualStartTime)
                                {
                                    // The record begins before the window start, so it is drawn
                                    // from X = 0 for the number of hours it extends past
                                    // session.actualStartTime.
                                    TimeSpan locstart = new TimeSpan(0);

                                    pressurePoint.Add(new PointF((float)locstart.TotalHours, relativeTimeDataWithRamp[index].Value));

                                    TimeSpan newTime = ((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataWithRamp[index].RelativeTime +
                                      relativeTimeDataWithRamp[index].Duration) - session.actualStartTime;

                                    pressurePoint.Add(new PointF((float)(newTime.TotalHours + locstart.TotalHours), valueToBePlotted));
                                }
                            }
                            else
                            {
                                // The record lies wholly inside the window and is drawn in full.
                                TimeSpan locstart = ((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataWithRamp[index].RelativeTime) - this.actualStart;

                                pressurePoint.Add(new PointF((float)locstart.TotalHours, relativeTimeDataWithRamp[index].Value));

                                pressurePoint.Add(new PointF((float)(relativeTimeDataWithRamp[index].Duration.TotalHours + locstart.TotalHours),
                                    valueToBePlotted));
                            }
                        }
                    }

                    // Runs for every in-window record whatever its value, so the next gap is
                    // measured from this record's end.
                    lastConnectTime += relativeTimeDataWithRamp[index].Duration;
                }

            }

            dataSeries.PointData.CopyDataIn(pressurePoint.ToArray());

            return dataSeries;
        }

        #endregion

		#region IDisposable Members

        /// <summary>
        /// Releases references only when disposing is true; base.Dispose sits in finally, so it
        /// still runs if clearing throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
		   try
            {			
                 if (disposing)
                 {
                        if (this.chartData != null)
                        {
                             this.chartData.Clear();
                             this.chartData = null;
                        }

                        if (this.sessions != null)
                        {
                             // Clears the list handed to the constructor, which was stored without
                             // copying, so a caller still holding that list sees it emptied.
                             this.sessions.Clear();
                             this.sessions = null;
                        }
                   }
            }
		    finally
			{
		       base.Dispose(disposing);
			}
		}

		#endregion
    }
}
