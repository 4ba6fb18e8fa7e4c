/*
 * Builds a paginated waveform report: a separately run header report plus one chart subreport for
 * each timestamp key of the flow waveform data. ReportStart fills two parallel lists, the chart
 * subreports and their timestamps, and binds the chart list as the data source. Each fetched
 * record advances a 1-based index. The detail, page header and page footer handlers use that index
 * to pick the chart, insert page breaks and print the date range. ReportEnd puts the header pages
 * in front, so footer page numbers are offset by the header page count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using Encore.Utilities;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Therapy.WaveformReport;
using CalveLin.ActiveReports.Therapy.Properties;

namespace CalveLin.ActiveReports.Therapy.WaveformReport
{
    /// <summary>
    /// Summary description for WaveFormReport.
    /// </summary>
    public class WaveFormFlowDataReport : GrapeCity.ActiveReports.SectionReport
    {
        /// <summary>
        /// Built by the public constructor from the settings; read by every handler below.
        /// </summary>
        private readonly WaveFormReportLogic _reportLogic;
        /// <summary>
        /// Run at ReportStart; its pages are inserted before this report's pages at ReportEnd.
        /// </summary>
        private readonly WaveFormReportHeader _headerPage;
        /// <summary>
        /// Number of records fetched so far, so it is 0 before the first fetch and N while the Nth
        /// chart is formatted.
        /// </summary>
        private Int32 _subReportIndex;
        private List<GrapeCity.ActiveReports.SectionReport> _chartSubReports = null;
        /// <summary>
        /// Kept parallel to _chartSubReports: the same index gives a chart and the timestamp it
        /// shows.
        /// </summary>
        private List<DateTime> _labelKeys;

        private PageHeader waveFormReportHeader;
        private Detail detail;
        private PageFooter pageFooter;
        private TextBox txtName;
        private SubReport srptDetail;
        private TextBox txtDateRange;
        private Label fldPatientID;
        private Label lblPrintedBy;
        private Label lblDisclaimer;
        private TextBox fldPrintedDate;
        private TextBox fldSoftwareVersion;
        private Picture pictureLogo;
        private Label label8;
        private Label label20;
        private Label label9;
        private Label label21;
        private Label labelPulse;
        private Label label1;
        private GroupHeader NoDataSection;
        private GroupFooter groupFooter1;
        private TextBox textBox2;
        private Line line1;
        private Label pagelabel;
        private TextBox txtPageNumber;
        private Label labelTimedBreathSymbol;
        private Label labelTimedBreath;

        
        /// <summary>
        /// Chained from the public constructor so the designer layout exists before
        /// fldSoftwareVersion is set.
        /// </summary>
        private WaveFormFlowDataReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// clean up all subreports
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Each chart subreport's rendered Document is disposed before the report itself, and
            // the list is emptied so a repeat Dispose does nothing.
            if (disposing && _chartSubReports != null)
            {
                foreach (GrapeCity.ActiveReports.SectionReport report in _chartSubReports)
                {
                    if (report != null)
                    {
                        if (report.Document != null)
                        {
                            report.Document.Dispose();
                        }

                        report.Dispose();
                    }
                }

                _chartSubReports.Clear();
                _chartSubReports = null;
            }

            base.Dispose(disposing);
        }

        public WaveFormFlowDataReport(string softwareVersion, WaveformReportSettings data) : this()
        {
            _reportLogic = new WaveFormReportLogic(data);
            _headerPage = new WaveFormReportHeader(softwareVersion, _reportLogic);
            fldSoftwareVersion.Text = softwareVersion;
        }

        private void WaveFormReport_ReportStart(object sender, EventArgs e)
        {
            _headerPage.Run();
            pictureLogo.Image = Resources.RILogo;
            txtName.Value = _reportLogic.PatientName;
            fldPrintedDate.Value = DateTime.Today.ToShortDateString();
            // Chooses between the NHS number template and the plain patient ID template, both
            // filled from FacilityPatientID.
            if (_reportLogic.UseNHSNumber)
            {
                // NHS uses 10 digit patientID
                fldPatientID.Text = String.Format(Resources.PatientNHSNumberTemplate,
                                        Utility.FormatNHSNumber(_reportLogic.PatientDemographics.FacilityPatientID, false));
            }
            else
            {
            fldPatientID.Text = String.Format(Resources.PatientIDTemplate,
                _reportLogic.PatientDemographics.FacilityPatientID);
            }
            txtDateRange.Visible = true;
            // Uses the printer's default paper size only when the printer settings are valid;
            // otherwise the designer paper settings stay.
            if (Document.Printer.PrinterSettings.IsValid)
            {
                PageSettings.PaperKind = Document.Printer.PrinterSettings.DefaultPageSettings.PaperSize.Kind;
            }

            _chartSubReports = new List<GrapeCity.ActiveReports.SectionReport>();
            _labelKeys = new List<DateTime>();

            // generate waveForm report
            if (_reportLogic.WaveFormFlowData != null && _reportLogic.WaveFormFlowData.Count > 0)
            {
                // Keys are reversed before generation and both result lists are reversed again
                // afterwards, so charts appear in key order, but the 80-chart cap keeps the last
                // 80 keys. With 100 keys k1..k100, generation keeps k100..k21 and the final
                // reverse gives k21..k100.
                var keys = new List<DateTime>(_reportLogic.WaveFormFlowData.Keys);
                // reverse the wave form data
                keys.Reverse();

                if (_reportLogic.ASV4WaveReport || 
                    _reportLogic.DSVentWaveReport)
                {
                    GenerateASV4WaveFormReport(keys);
                    labelTimedBreath.Visible = true;
                    labelTimedBreathSymbol.Visible = true;
                }
                else
                {
                    GenerateQWaveFormReport(keys);
                }
            }
            else
            {
                // With no flow data the chart list stays empty, so only this section shows the
                // no-data text.
                NoDataSection.Visible = true;
            }

            // reverse the label keys
            _labelKeys.Reverse();
            // reverse the waveform charts
            _chartSubReports.Reverse();

            // Each chart subreport becomes one record, driving FetchData and detail_Format once
            // per chart.
            DataSource = _chartSubReports;

            // This text replaces the waveform header label when the office is international.
            if(_reportLogic.IsOfficeInternational)
            {
                label21.Text = Resources.CSR_WaveformHeader;
            }
        }

        private void WaveFormReport_ReportEnd(object sender, EventArgs e)
        {
            //add the header page
            Document.Pages.InsertRange(0,_headerPage.Document.Pages);            
        }

        /// <summary>
        /// The increment happens only for real records, so the index ends equal to the chart count.
        /// </summary>
        private void WaveFormReport_FetchData(object sender, FetchEventArgs eArgs)
        {
            //Abort when we are at the end of the report
            if (!eArgs.EOF)
            {
                _subReportIndex++;
            }
        }

        /// <summary>
        /// Index 0 means no record has been fetched, so no chart is assigned.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            // set subreport of chart
            if (_subReportIndex > 0)
            {
                detail.NewPage = NewPage.None;
                srptDetail.Report = _chartSubReports[_subReportIndex - 1];

                // advance new page if current subreport index is maximum sub reports per page
                if (((_subReportIndex%_reportLogic.MaxSubReportsPerPage) == 0) &&
                    (_subReportIndex != _chartSubReports.Count))
                {
                    detail.NewPage = NewPage.After;
                }
            }
        }

        private void pageFooter_Format(object sender, EventArgs e)
        {
            //all the pages in the header page will be before the ones of this report
            //thus add the header pages as an offset.
            txtPageNumber.Text = (_headerPage.Document.Pages.Count + PageNumber).ToString(System.Globalization.CultureInfo.CurrentCulture);
        }

        private void waveFormReportHeader_Format(object sender, EventArgs e)
        {
            // Shows the timestamp of the current chart, shifted by SleepTimeOfDayOffset, and then
            // an end timestamp. With MaxSubReportsPerPage 4, index 1 and 10 labels, 10 > 5 holds,
            // so the end is _labelKeys[3], the fourth chart. When the count is not greater, the
            // last label is used.
            if (_subReportIndex > 0)
            {
                txtDateRange.Text = _labelKeys[_subReportIndex - 1].Add(_reportLogic.RDL.SleepTimeOfDayOffset).ToShortDateString() + "  " +
                        _labelKeys[_subReportIndex - 1].Add(_reportLogic.RDL.SleepTimeOfDayOffset).ToShortTimeString();
                if(_labelKeys.Count > (_subReportIndex + _reportLogic.MaxSubReportsPerPage))
                {
                    txtDateRange.Text += " - " + _labelKeys[(_subReportIndex + _reportLogic.MaxSubReportsPerPage) - 1 - 1].Add(_reportLogic.RDL.SleepTimeOfDayOffset).ToShortDateString() + "  " +
                        _labelKeys[(_subReportIndex + _reportLogic.MaxSubReportsPerPage) - 1 - 1].Add(_reportLogic.RDL.SleepTimeOfDayOffset).ToShortTimeString();
                }
                else
                {
                    txtDateRange.Text += " - " + _labelKeys[_labelKeys.Count - 1].Add(_reportLogic.RDL.SleepTimeOfDayOffset).ToShortDateString() + "  " +
                        _labelKeys[_labelKeys.Count - 1].Add(_reportLogic.RDL.SleepTimeOfDayOffset).ToShortTimeString();
                }
            }
            else
            {
                // Before any record is fetched, or with no data, only the selected date is shown.
                txtDateRange.Text = _reportLogic.SelectedDate.ToShortDateString();
            }
        }

        /// <summary>
        /// Pairs each flow key with the IPAP waveform at the same key. If the IPAP data is empty,
        /// no charts are made.
        /// </summary>
        private void GenerateASV4WaveFormReport(IEnumerable<DateTime> flowWavekeys)
        {
            // if ipap wave data is not empty, pressure wave from generic 1 daily/nightly
            if (_reportLogic.WaveFormIpapData.Count > 0)
            {
                var ipapWaveKeys = new List<DateTime>(_reportLogic.WaveFormIpapData.Keys);
                // reverse the wave form data
                ipapWaveKeys.Reverse();

                Int32 pageCount = 0;

                foreach (DateTime key in flowWavekeys)
                {
                    // Every flow key is checked, including those past the cap, so one unmatched
                    // key aborts the whole report.
                    if (!ipapWaveKeys.Contains(key))
                    {
                        throw new Exception("Expecting the key value to match between flow wave and ipap wave");
                    }

                    //Ignore the pages above the maxReportPages
                    if (pageCount < 80)
                    {
                        var pageLogic = new WaveformReportPageLogic(_reportLogic, key, _reportLogic.WaveFormFlowData[key], _reportLogic.WaveFormIpapData[key]);
                        var chartPage = new WaveFormFlowAndPressureReportPage(pageLogic);
                        
                        _chartSubReports.Add(chartPage);
                        _labelKeys.Add(key);
                        pageCount++;
                    }
                }
            }
        }
       

        /// <summary>
        /// Makes a flow-only chart page for each key, up to the same 80-chart cap as the paired
        /// version.
        /// </summary>
        private void GenerateQWaveFormReport(IEnumerable<DateTime> flowWaveKeys)
        {
            Int32 pageCount = 0;
            foreach (DateTime key in flowWaveKeys)
            {
                //Ignore the pages above the maxReportPages
                if (pageCount < 80)
                {
                    // generate page logic object and report page
                    WaveformReportPageLogic logicObject = new WaveformReportPageLogic(_reportLogic, key,
                                                                                      _reportLogic.WaveFormFlowData[
                                                                                          key]);
                    WaveformReportPage chartPage = new WaveformReportPage(logicObject);

                    _chartSubReports.Add(chartPage);
                    _labelKeys.Add(key);
                    pageCount++;
                }
            }
        }

        /// <summary>
        /// Designer layout. Sections are added as page header, no-data group header, detail, group
        /// footer and page footer. The detail holds only the chart subreport slot, and KeepTogether
        /// keeps each chart whole on its page. The timed-breath labels and the no-data section
        /// start hidden, and ReportStart shows them.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WaveFormFlowDataReport));
            this.txtName = new TextBox();
            this.fldPatientID = new Label();
            this.txtDateRange = new TextBox();
            this.lblPrintedBy = new Label();
            this.lblDisclaimer = new Label();
            this.fldPrintedDate = new TextBox();
            this.fldSoftwareVersion = new TextBox();
            this.label8 = new Label();
            this.label20 = new Label();
            this.label9 = new Label();
            this.label21 = new Label();
            this.labelPulse = new Label();
            this.label1 = new Label();
            this.textBox2 = new TextBox();
            this.pagelabel = new Label();
            this.txtPageNumber = new TextBox();
            this.labelTimedBreathSymbol = new Label();
            this.labelTimedBreath = new Label();
            this.pictureLogo = new Picture();
            this.srptDetail = new SubReport();
            this.line1 = new Line();
            this.waveFormReportHeader = new PageHeader();
            this.detail = new Detail();
            this.pageFooter = new PageFooter();
            this.NoDataSection = new GroupHeader();
            this.groupFooter1 = new GroupFooter();
            ((ISupportInitialize)(this.txtName)).BeginInit();
            ((ISupportInitialize)(this.fldPatientID)).BeginInit();
            ((ISupportInitialize)(this.txtDateRange)).BeginInit();
            ((ISupportInitialize)(this.lblPrintedBy)).BeginInit();
            ((ISupportInitialize)(this.lblDisclaimer)).BeginInit();
            ((ISupportInitialize)(this.fldPrintedDate)).BeginInit();
            ((ISupportInitialize)(this.fldSoftwareVersion)).BeginInit();
            ((ISupportInitialize)(this.label8)).BeginInit();
            ((ISupportInitialize)(this.label20)).BeginInit();
            ((ISupportInitialize)(this.label9)).BeginInit();
            ((ISupportInitialize)(this.label21)).BeginInit();
            ((ISupportInitialize)(this.labelPulse)).BeginInit();
            ((ISupportInitialize)(this.label1)).BeginInit();
            ((ISupportInitialize)(this.textBox2)).BeginInit();
            ((ISupportInitialize)(this.pagelabel)).BeginInit();
            ((ISupportInitialize)(this.txtPageNumber)).BeginInit();
            ((ISupportInitialize)(this.labelTimedBreathSymbol)).BeginInit();
            ((ISupportInitialize)(this.labelTimedBreath)).BeginInit();
            ((ISupportInitialize)(this.pictureLogo)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            // 
            // fldPatientID
            // 
            resources.ApplyResources(this.fldPatientID, "fldPatientID");
            this.fldPatientID.Name = "fldPatientID";
            // 
            // txtDateRange
            // 
            resources.ApplyResources(this.txtDateRange, "txtDateRange");
            this.txtDateRange.Name = "txtDateRange";
            // 
            // lblPrintedBy
            // 
            resources.ApplyResources(this.lblPrintedBy, "lblPrintedBy");
            this.lblPrintedBy.Name = "lblPrintedBy";
            // 
            // lblDisclaimer
            // 
            resources.ApplyResources(this.lblDisclaimer, "lblDisclaimer");
            this.lblDisclaimer.Name = "lblDisclaimer";
            // 
            // fldPrintedDate
            // 
            resources.ApplyResources(this.fldPrintedDate, "fldPrintedDate");
            this.fldPrintedDate.Name = "fldPrintedDate";
            // 
            // fldSoftwareVersion
            // 
            resources.ApplyResources(this.fldSoftwareVersion, "fldSoftwareVersion");
            this.fldSoftwareVersion.Name = "fldSoftwareVersion";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // labelPulse
            // 
            resources.ApplyResources(this.labelPulse, "labelPulse");
            this.labelPulse.Name = "labelPulse";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBox2
            // 
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.Name = "textBox2";
            // 
            // pagelabel
            // 
            resources.ApplyResources(this.pagelabel, "pagelabel");
            this.pagelabel.Name = "pagelabel";
            // 
            // txtPageNumber
            // 
            resources.ApplyResources(this.txtPageNumber, "txtPageNumber");
            this.txtPageNumber.Name = "txtPageNumber";
            // 
            // labelTimedBreathSymbol
            // 
            resources.ApplyResources(this.labelTimedBreathSymbol, "labelTimedBreathSymbol");
            this.labelTimedBreathSymbol.Name = "labelTimedBreathSymbol";
            this.labelTimedBreathSymbol.Visible = false;
            // 
            // labelTimedBreath
            // 
            resources.ApplyResources(this.labelTimedBreath, "labelTimedBreath");
            this.labelTimedBreath.Name = "labelTimedBreath";
            this.labelTimedBreath.Visible = false;
            // 
            // pictureLogo
            // 
            resources.ApplyResources(this.pictureLogo, "pictureLogo");
            this.pictureLogo.ImageData = null;
            this.pictureLogo.LineColor = Color.FromArgb(255, 255, 255);
            this.pictureLogo.Name = "pictureLogo";
            this.pictureLogo.PictureAlignment = PictureAlignment.TopLeft;
            this.pictureLogo.SizeMode = SizeModes.Stretch;
            // 
            // srptDetail
            // 
            this.srptDetail.CloseBorder = false;
            resources.ApplyResources(this.srptDetail, "srptDetail");
            this.srptDetail.Name = "srptDetail";
            this.srptDetail.Report = null;
            // 
            // line1
            // 
            resources.ApplyResources(this.line1, "line1");
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.X1 = 0F;
            this.line1.X2 = 10.5F;
            this.line1.Y1 = 0.0625F;
            this.line1.Y2 = 0.0625F;
            // 
            // waveFormReportHeader
            // 
            this.waveFormReportHeader.CanShrink = true;
            this.waveFormReportHeader.Controls.AddRange(new ARControl[] {
            this.txtName,
            this.txtDateRange,
            this.fldPatientID,
            this.label8,
            this.label20,
            this.label9,
            this.label21,
            this.label1,
            this.labelPulse,
            this.labelTimedBreathSymbol,
            this.labelTimedBreath});
            this.waveFormReportHeader.Height = 0.4791667F;
            this.waveFormReportHeader.Name = "waveFormReportHeader";
            this.waveFormReportHeader.Format += new EventHandler(this.waveFormReportHeader_Format);
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.Controls.AddRange(new ARControl[] {
            this.srptDetail});
            this.detail.Height = 0.2083333F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            this.detail.Format += new EventHandler(this.detail_Format);
            // 
            // pageFooter
            // 
            this.pageFooter.CanShrink = true;
            this.pageFooter.Controls.AddRange(new ARControl[] {
            this.lblPrintedBy,
            this.lblDisclaimer,
            this.fldPrintedDate,
            this.fldSoftwareVersion,
            this.pictureLogo,
            this.pagelabel,
            this.txtPageNumber});
            this.pageFooter.Height = 0.3333333F;
            this.pageFooter.Name = "pageFooter";
            this.pageFooter.Format += new EventHandler(this.pageFooter_Format);
            // 
            // NoDataSection
            // 
            this.NoDataSection.CanShrink = true;
            this.NoDataSection.Controls.AddRange(new ARControl[] {
            this.textBox2,
            this.line1});
            this.NoDataSection.Height = 0.4166667F;
            this.NoDataSection.Name = "NoDataSection";
            this.NoDataSection.Visible = false;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0.01041667F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // WaveFormFlowDataReport
            // 
            this.MasterReport = false;
            resources.ApplyResources(this, "$this");
            this.PageSettings.Margins.Bottom = 0.18F;
            this.PageSettings.Margins.Left = 0.25F;
            this.PageSettings.Margins.Right = 0.25F;
            this.PageSettings.Margins.Top = 0.18F;
            this.PageSettings.Orientation = GrapeCity.ActiveReports.Document.Section.PageOrientation.Landscape;
            this.PageSettings.PaperHeight = 11.69F;
            this.PageSettings.PaperWidth = 8.27F;
            this.PrintWidth = 10.5F;
            this.Sections.Add(this.waveFormReportHeader);
            this.Sections.Add(this.NoDataSection);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new FetchEventHandler(this.WaveFormReport_FetchData);
            this.ReportStart += new EventHandler(this.WaveFormReport_ReportStart);
            this.ReportEnd += new EventHandler(this.WaveFormReport_ReportEnd);
            ((ISupportInitialize)(this.txtName)).EndInit();
            ((ISupportInitialize)(this.fldPatientID)).EndInit();
            ((ISupportInitialize)(this.txtDateRange)).EndInit();
            ((ISupportInitialize)(this.lblPrintedBy)).EndInit();
            ((ISupportInitialize)(this.lblDisclaimer)).EndInit();
            ((ISupportInitialize)(this.fldPrintedDate)).EndInit();
            ((ISupportInitialize)(this.fldSoftwareVersion)).EndInit();
            ((ISupportInitialize)(this.label8)).EndInit();
            ((ISupportInitialize)(this.label20)).EndInit();
            ((ISupportInitialize)(this.label9)).EndInit();
            ((ISupportInitialize)(this.label21)).EndInit();
            ((ISupportInitialize)(this.labelPulse)).EndInit();
            ((ISupportInitialize)(this.label1)).EndInit();
            ((ISupportInitialize)(this.textBox2)).EndInit();
            ((ISupportInitialize)(this.pagelabel)).EndInit();
            ((ISupportInitialize)(this.txtPageNumber)).EndInit();
            ((ISupportInitialize)(this.labelTimedBreathSymbol)).EndInit();
            ((ISupportInitialize)(this.labelTimedBreath)).EndInit();
            ((ISupportInitialize)(this.pictureLogo)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
        }
    }
}
