using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Encore.Utilities;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Therapy.DailyDetails;
using CalveLin.ActiveReports.Therapy.Properties;

namespace CalveLin.ActiveReports.Therapy
{
    public partial class TemplatedTherapyDataReport : SectionReport
    {
        #region Private Data Members

        /// <summary>
        /// The data logic used to determine the detail data available to display.
        /// </summary>
        private TherapyDataReportLogic _reportLogic;

        /// <summary>
        /// The list of components, or <see cref="IList&lt;ReportComponent&gt;" /> used for the report.
        /// </summary>
        private IList<ReportComponent> _reportComponents;

        /// <summary>
        /// The count of the pages added to the report.
        /// Every page after the first one starts on a new page.
        /// </summary>
        private int _pageCount;

        /// <summary>
        /// The count of the currently processed summary or daily detail sessions in a detail sub-report.
        /// This is used to uniquely identify each page that a new detail sub-report may overflow into.
        /// </summary>
        private int _currentGroupCount;

        /// <summary>
        /// Stores the amount of vertical space available on a page for the components.
        /// </summary>
        private float _pageSize;

        /// <summary>
        /// The current page Summary or Daily Details group that visually represents the page.
        /// </summary>
        private Section _currentPage;

        /// <summary>
        /// The next start vertical position for a component on a page.
        /// This is incremented with each component and possibly modified (i.e., adding the date height).
        /// </summary>
        private float _nextComponentStartPosition;

        /// <summary>
        /// In order to manage hiding/showing dates between components, this stores a pointer to the prior
        /// component that was added to a detail page.
        /// </summary>
        private ReportComponent _previousComponent;

        /// <summary>
        /// The current report component that is being detailed for a new page.
        /// </summary>
        private ReportComponent _currentComponent;

        /// <summary>
        /// The sub-report content to build all grouped page data in.  The purpose of this is so that we can
        /// remove the larger appliation page header and footer information.
        /// </summary>
        private SectionReport _currentSubReportContent;

        /// <summary>
        /// The pointer to the detail report page that the prior component details were detailed on.
        /// </summary>
        private SubReport _previousComponentSubReport;

        /// <summary>
        /// Indicates whether summary data exists to determine whether to display "No Daily Details" messages.
        /// </summary>
        private bool _hasSummaryData;

        /// <summary>
        /// Indicates whether daily details data exists to determine whether to display "No Daily Details" messages.
        /// </summary>
        private bool _hasDailyData;

        /// <summary>
        /// Indicates whether the first page is being processed or not, to determine spacing for the page header.
        /// </summary>
        private bool _isFirstPage = true;

        #endregion Private Data Members

        #region Private Methods

        /// <summary>
        /// Private constructor to force use of the constructor with parameters within this class.
        /// </summary>
        private TemplatedTherapyDataReport()
        {
            // InitializeComponent must run first, because every line below sets a designer-created
            // control.
            InitializeComponent();

            Disposed += TemplatedTherapyDataReport_Disposed;

            fldPageNumbers.FormatString = Resources.Page;

            pictureLogo.Image = Resources.RILogo;

            fldPrintedDate.Value = DateTime.Today.ToShortDateString();
        }

        /// <summary>
        /// Standard constructor that primes the report settings, report components, and report logic.
        /// </summary>
        /// <param name="reportSettings">The report settings for the current report request.</param>
        public TemplatedTherapyDataReport(TherapyReportSettings reportSettings)
            : this()
        {
            _reportComponents = reportSettings.ReportTemplate.ReportComponents;

            _reportLogic = new TherapyDataReportLogic(reportSettings)
                {
                    ReportTitle = reportSettings.ReportTemplate.TemplateName
                };

            // Names longer than 25 characters switch to 9-point bold. The old font is disposed
            // only after the new one is built from its family name.
            if (_reportLogic.PatientName.Length > 25)
            {
                var cur_fnt = fldPatientFullName.Font;
                fldPatientFullName.Font = new Font(cur_fnt.FontFamily.Name, 9, FontStyle.Bold);
                cur_fnt.Dispose();
            }
            fldPatientFullName.Text = _reportLogic.PatientName;

            fldSoftwareVersion.Text = _reportLogic.SoftwareVersion;
            // Shows the formatted NHS number when the settings ask for it; otherwise the facility
            // patient ID is shown.
            fldPatientID.Text = (_reportLogic.UseNHSNumber) ? string.Format(Resources.PatientNHSNumberTemplate, Utility.FormatNHSNumber(_reportLogic.PatientDemographics.PatientReference, false)) :
                                                              string.Format(Resources.PatientIDTemplate, _reportLogic.PatientDemographics.FacilityPatientID);
        }

        #endregion Private Methods

        #region Events

        /// <summary>
        /// Manages the generation of report content and components.
        /// Sets the number of copies of the report for the print dialog.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Event data provided by the ReportStart event that includes the following: <c>.IsPreview</c> and <c>.NumberOfCopies</c></param>
        private void TemplatedTherapyDataReport_ReportStart(object sender, EventArgs e)
        {
            //if we don't have any Daily details then we don't need the header charts
            if (_reportLogic.HasData && !_reportLogic.RDL.HasVentData && !_reportLogic.RDL.HasSuperComplianceData)
            {
                // With data but no vent or super compliance data, DetailData sections are dropped;
                // oximetry data keeps the daily session summary.
                if (_reportLogic.RDL.HasOximetryData)
                {
                    _reportComponents = _reportComponents.Where(x => x.SectionType != ReportSectionType.DetailData || x.Component == ReportElement.DailyDataSessionSummary).ToList();
                }
                else
                {
                    _reportComponents = _reportComponents.Where(x => x.SectionType != ReportSectionType.DetailData).ToList();
                }
            }
            if (!_reportLogic.HasData)
            {
                // With no data at all, only the DailyDataNotFound entry remains.
                _reportComponents = _reportComponents.Where(x => x.Component == ReportElement.DailyDataNotFound).ToList();
            }
            // Sorting happens after filtering; AddNoDataReports later reads this same filtered
            // list.
            _reportComponents = _reportComponents.OrderBy(x => x.Order).ToList();

            // The order of these calls matters. AddNoDataReports reads the has-data flags set
            // while components are added, and the date pass needs every page to exist.
            GetReportComponents();
            AddNoDataReports();
            DisplayDatesOnLastControls();
        }

        /// <summary>
        /// Manages the headers and footers displayed based on the current page number.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The EventArgs of the event.</param>
        private void TemplatedTherapyDataReport_PageStart(object sender, EventArgs e)
        {
            // Shows the page header from page two on; the first page relies on its own layout.
            if (PageNumber > 1)
            {
                pageHeader.Visible = true;
            }
        }

        /// <summary>
        /// Manages the cleanup of the report and the release of associated resources.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The EventArgs of the event.</param>
        private void TemplatedTherapyDataReport_Disposed(object sender, EventArgs e)
        {
            // Drops references so the logic and component list can be collected after disposal.
            _reportLogic = null;
            _reportComponents = null;
        }

        #endregion Events

        /// <summary>
        /// Manages the processing of the report components and how they are added to the report.
        /// </summary>
        private void GetReportComponents()
        {
            var componentFactory = new ReportComponentFactory(_reportLogic);

            for (var iComp = 0; iComp < _reportComponents.Count; iComp++)
            {
                // AddComponents reads DateSupported and Type from _currentComponent, so it must be
                // set before each call.
                _currentComponent = _reportComponents[iComp];

                switch (_currentComponent.Type)
                {
                    // A footer component replaces the default footer fields, which are hidden
                    // before it is added.
                    case ReportComponentType.Footer:
                        pictureLogo.Visible = false;
                        lblPrintedBy.Visible = false;
                        fldPrintedDate.Visible = false;
                        fldSoftwareVersion.Visible = false;
                        fldPageNumbers.Visible = false;
                        AddComponentsToFooter(componentFactory.GetReportComponent(_currentComponent));
                        break;
                    case ReportComponentType.Component:
                        // A plain component that follows an entry of another type opens a new
                        // page.
                        if (iComp > 0 && _currentComponent.Type != _reportComponents[iComp - 1].Type)
                        {
                            AddPage();
                        }
                        // A Detail entry adds no content and acts as a page break. It is ignored
                        // when it is the last entry, so no blank trailing page appears.
                        if (_currentComponent.Component == ReportElement.Detail)
                        {
                            if (iComp < _reportComponents.Count - 1)
                            {
                                AddPage();
                            }
                            break;
                        }
                        AddComponents(componentFactory.GetReportComponent(_currentComponent));
                        break;
                    case ReportComponentType.IterativeComponent:
                        // All consecutive IterativeComponent entries starting here form one block,
                        // repeated for every session day returned by the factory.
                        var componentStart = iComp;

                        var iterativeLength = componentStart + 1;
                        while (iterativeLength < _reportComponents.Count
                            && _reportComponents[iterativeLength].Type == ReportComponentType.IterativeComponent)
                            ++iterativeLength;
                        iterativeLength -= componentStart;

                        List<ReportComponent> iterativeComponents = new List<ReportComponent>(_reportComponents).GetRange(componentStart, iterativeLength);

                        // Skips the rest of the iterative run, so the outer loop resumes after it.
                        // Example: a run at indices 3 to 6 gives iterativeLength 4, and iComp
                        // becomes 6, so the loop continues at 7.
                        iComp = iterativeLength + componentStart - 1;

                        var sortedPageInfo = componentFactory.GetSortedDailyPageInfo();
                        if (sortedPageInfo.Count > 0)
                        {
                            for (var j = 0; j < sortedPageInfo.Count; ++j)
                            {
                                AddPage();

                                var dataContainer = new DateAndComfortImageReportLogic(_reportLogic, Resources.DailyDetailsTitle, sortedPageInfo[j].SessionDate, sortedPageInfo[j].SessionInfo);
                                var daicList = new List<SectionReport>() { new DateAndComfortImageReport(dataContainer) };
                                // The date and comfort image header is added lazily, only before
                                // the first component that returns content. A day with nothing to
                                // show leaves an empty page, which the next AddPage reuses.
                                var daicAdded = false;

                                for (var i = 0; i < iterativeComponents.Count; ++i)
                                {
                                    var current = iterativeComponents[i];
                                    _currentComponent = current;
                                    if (current.Component == ReportElement.DailyDataSessionSummary)
                                    {
                                        var cardList = componentFactory.GetDailyReportComponent(current, sortedPageInfo[j]);

                                        if (cardList.Count > 0)
                                        {
                                            if (!daicAdded)
                                            {
                                                AddComponents(daicList);
                                                daicAdded = true;
                                            }
                                            else
                                            {
                                                // Later session summary card lists of the same day
                                                // start a new page. AddPage does not break while the
                                                // page holds only the header.
                                                AddPage();
                                            }
                                            AddComponents(cardList);
                                        }
                                    }
                                    else if (current.Component == ReportElement.Detail)
                                    {
                                        if (i < iterativeComponents.Count - 1)
                                        {
                                            AddPage();
                                        }
                                    }
                                    else
                                    {
                                        var reports = componentFactory.GetDailyReportComponent(current, sortedPageInfo[j]);
                                        if (reports.Count > 0)
                                        {
                                            if (!daicAdded)
                                            {
                                                AddComponents(daicList);
                                                daicAdded = true;
                                            }
                                            AddComponents(reports);
                                        }
                                    }
                                }
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Manages the integration of a set of components into the detail page/report.
        /// </summary>
        /// <param name="components">The set of components to integrate into the report.</param>
        private void AddComponents(List<SectionReport> components)
        {
            foreach (var component in components)
            {
                var componentHeight = GetComponentHeight(component);

                var addDate = (_currentComponent != null) && _currentComponent.DateSupported;

                // Date-supported components reserve room for their date labels in the fit check.
                // They may end up as the last chart on the page, where the labels are switched on
                // later.
                var heightToCheck = addDate ? componentHeight + COMPONENT_DATE_SIZE : componentHeight;

                //first check if we need to remove the previous dates from charts
                //we could already be on a new page when this is invoked
                if (_currentComponent != null && !_currentComponent.DateSupported
                    && _previousComponent != null && _previousComponent.DateSupported)
                {
                    // When a run of date-supported charts ends, the previous chart gets its x
                    // labels shown and its height recomputed. The next position then moves down by
                    // COMPONENT_DATE_SIZE, so the dates appear once, under the last chart of the
                    // run. This happens before the page-fit check, so the check sees the shifted
                    // position.
                    if (DisplayDatesOnGraph(_previousComponentSubReport.Report))
                    {
                        _previousComponentSubReport.Height = GetComponentHeight(_previousComponentSubReport.Report);
                        _nextComponentStartPosition += COMPONENT_DATE_SIZE;
                    }
                }

                if ((_currentPage == null) || ((_nextComponentStartPosition + heightToCheck) > _pageSize))
                {
                    AddPage();
                }

                var subReport = new SubReport
                {
                    Report = component,
                    Visible = true,
                    Width = PageSettings.PaperWidth,
                    Height = componentHeight,
                    Top = _nextComponentStartPosition
                };

                _currentPage.Controls.Add(subReport);

                //we have data if:
                //    1.    we're looking at a summary component
                //    2.    we're not looking at a header
                //    3.    we're not looking at summary text

                if (!_hasSummaryData
                    && _currentComponent != null
                    && _currentComponent.Type == ReportComponentType.Component
                    && _currentComponent.Component != ReportElement.DailyDataNotFound
                    && _currentComponent.Component != ReportElement.SummaryText)
                {
                    // Both has-data flags only ever go from false to true during a build.
                    _hasSummaryData = true;
                }

                //we have data if we're looking at daily details components
                if (!_hasDailyData
                    && _currentComponent != null
                    && _currentComponent.Type == ReportComponentType.IterativeComponent)
                {
                    _hasDailyData = true;
                }

                _nextComponentStartPosition = _nextComponentStartPosition + subReport.Height + COMPONENT_GAP_SIZE;

                // The sub-report just added is kept so its date labels can be switched on when the
                // next component turns out to have none.
                _previousComponentSubReport = _currentPage.Controls[_currentPage.Controls.Count - 1] as SubReport;

                if (_currentComponent != null)
                {
                    _previousComponent = _currentComponent;
                }
            }
        }

        /// <summary>
        /// Manages the integration of footer components to the report being generated.
        /// </summary>
        /// <param name="components">The sub-report components to display within the footer.</param>
        private void AddComponentsToFooter(List<SectionReport> components)
        {
            foreach (var component in components)
            {
                var componentHeight = GetComponentHeight(component);

                var subReport = new SubReport
                {
                    Report = component,
                    Visible = true,
                    Width = PageSettings.PaperWidth,
                    Height = componentHeight,
                    Top = 0
                };

                pageFooter.Controls.Add(subReport);
            }
        }

        /// <summary>
        /// Manages the generation of a new page for the report.
        /// </summary>
        private void AddPage()
        {
            // An empty page, or a page holding only the date and comfort image header, is reused
            // instead of opening another. Repeated AddPage calls therefore never leave a blank
            // page, and never separate a day's header from its first component.
            if (_currentPage != null)
            {
                //if the current page has no controls, it can still be used
                if (_currentPage.Controls.Count == 0)
                {
                    return;
                }
                //if the current page holds just a daily image report
                //then we don't need to create a new page
                if (_currentPage.Controls.Count == 1)
                {
                    var subReport = _currentPage.Controls[0] as SubReport;
                    if (subReport != null)
                    {
                        if (subReport.Report is DateAndComfortImageReport)
                        {
                            return;
                        }
                    }
                }
            }

            // A new hosting sub-report is started when none exists yet, or when the current one
            // already holds 32 groups. AddSubReport resets the group counter to zero, so the
            // increment below numbers the first group of a new sub-report as one.
            if (_currentSubReportContent == null || _currentGroupCount == 32)
            {
                AddSubReport();

                var content = _currentSubReportContent.Sections;
                // The Detail section is added hidden and holds no controls; only the group headers
                // inserted below carry content.
                var detailSection = new Detail { Name = "Detail" + _currentGroupCount, Visible = false };
                content.Add(detailSection);
            }

            _currentGroupCount++;
            _pageCount++;

            _currentSubReportContent.Sections.InsertGroupHF("GroupHeader" + _currentGroupCount, "GroupFooter" + _currentGroupCount);

            var page = _currentSubReportContent.Sections["GroupHeader" + _currentGroupCount] as GroupHeader;
            var footer = _currentSubReportContent.Sections["GroupFooter" + _currentGroupCount] as GroupFooter;

            // Group footers stay hidden and empty; each group header serves as one page.
            footer.Visible = false;

            // Every group after the very first forces a break before it. _pageCount is never reset
            // per sub-report, so breaks also occur where a new sub-report begins.
            if (_pageCount > 1)
            {
                page.NewPage = NewPage.Before;
            }
            _currentPage = page;

            //If first page, top margin needed; else, top margin of the page header.
            if (_isFirstPage)
            {
                // The page header is hidden on the first page, because PageStart shows it only
                // from page two on. Only later pages subtract its height from the usable space.
                _pageSize = PageSettings.PaperHeight - PageSettings.Margins.Top - PageSettings.Margins.Bottom - pageFooter.Height;
                _isFirstPage = false;
            }
            else
            {
                _pageSize = PageSettings.PaperHeight - PageSettings.Margins.Top - PageSettings.Margins.Bottom - pageFooter.Height - pageHeader.Height;
            }

            // Each page starts one gap down and forgets the previous component, so date handling
            // never reaches back across a page break.
            _nextComponentStartPosition = COMPONENT_GAP_SIZE;
            _previousComponent = null;
            _previousComponentSubReport = null;
        }

        /// <summary>
        /// Adds a sub-report section to the report content.
        /// </summary>
        private void AddSubReport()
        {
            var subReport = new SubReport
            {
                Width = PrintWidth
            };
            _currentSubReportContent = new SectionReport
            {
                PrintWidth = PrintWidth,
            };
            subReport.Report = _currentSubReportContent;

            // Sub-reports are stacked below the last control of the detail section with a 0.001
            // gap; the first one starts at the top.
            subReport.Top = (detail.Controls.Count > 0)
                ? detail.Controls[detail.Controls.Count - 1].Location.Y + detail.Controls[detail.Controls.Count - 1].Size.Height + 0.001f
                : 0;

            // Clearing _currentPage sends the next component through AddPage, which places it in
            // this new sub-report.
            _currentPage = null;
            _currentGroupCount = 0;

            detail.Controls.Add(subReport);
        }

        /// <summary>
        /// Determines the total component height, either from the component itself or by iterating
        /// through each visible Section, adding its height and a small margin.
        /// </summary>
        /// <param name="component">The report component to determine height for.</param>
        /// <returns>The height of the component.</returns>
        private float GetComponentHeight(SectionReport component)
        {
            // Example: visible sections of 1.0, 0.5 and 0.25 give 1.753, because each section adds
            // 0.001 on top of its height.
            float componentHeight = 0;
            var componentData = component as IComponentHeight;
            if (componentData != null)
            {
                componentHeight = componentData.ComponentHeight;
                componentHeight += 0.001f;//safe add for rounding issues (we should be always increasing!)
            }
            else
            {
                foreach (var section in component.Sections)
                {
                    if (section.Visible)
                    {
                        componentHeight += section.Height + 0.001f;
                    }
                }
            }
            return componentHeight;
        }

        /// <summary>
        /// Manages the display of NoData components that only display messages.
        /// </summary>
        private void AddNoDataReports()
        {
            // The daily message is added only when the filtered template still contains iterative
            // sections.
            IList<ReportComponent> daily_components = _reportComponents.Where(x => x.Type == ReportComponentType.IterativeComponent).ToList();

            // no data at all, so the no data report is added here.
            if (!_hasDailyData && !_hasSummaryData)
            {
                // _currentComponent is cleared, so the message reserves no date room and does not
                // set either has-data flag.
                _currentComponent = null;
                var componentList = new List<SectionReport> { new NoDataReport() };
                AddComponents(componentList);
            }
            // no daily detail data but summary data exists.  only the no data daily details is added
            else if (!_hasDailyData && daily_components.Count > 0)
            {
                _currentComponent = null;
                var componentList = new List<SectionReport> { new NoDataReport(true) };
                AddComponents(componentList);
            }
        }

        /// <summary>
        /// Need to adjust the height of the components that display dates.
        /// </summary>
        private void DisplayDatesOnLastControls()
        {
            foreach (Section section in Sections)
            {
                if (section.Type == SectionType.Detail)
                {
                    foreach (var control in section.Controls)
                    {
                        var mainReport = control as SubReport;
                        if (mainReport != null && mainReport.Report != null)
                        {
                            foreach (Section savetySection in mainReport.Report.Sections)
                            {
                                if(savetySection.Type == SectionType.GroupHeader && savetySection.Controls.Count > 0 ) 
                                {
                                    var lastComponent = savetySection.Controls[savetySection.Controls.Count - 1] as SubReport;

                                    // The last component on each page shows its dates. No later
                                    // component follows it on that page to trigger the switch in
                                    // AddComponents.
                                    if (DisplayDatesOnGraph(lastComponent.Report))
                                    {
                                        lastComponent.Height = GetComponentHeight(lastComponent.Report);
                                    }
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Check a report to see if dates are to be displayed or not.
        /// </summary>
        /// <param name="component">The SectionReport to check.</param>
        /// <returns>Whether labels are displayed or not.  False indicates the component is not a ChartReport.</returns>
        private bool DisplayDatesOnGraph(SectionReport component)
        {
            var ddog = component as IGraphComponent;
            if (ddog != null && ddog.ShowXLabels == false)
            {
                // The assignment yields true, so this returns true only when it has just switched
                // hidden labels on. A second call on the same chart returns false, and callers do
                // not grow its height twice.
                return ddog.ShowXLabels = true;
            }
            return false;
        }
    }
}
