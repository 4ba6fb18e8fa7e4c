/*
 * Builds the header page of a therapy report using the ActiveReports section-report model. The
 * layout has three sections: a group header with patient, facility, device, physician and
 * date-range controls; a hidden zero-height detail; and a hidden footer that holds a no-data
 * label. InitializeComponent lays out the controls from resources and wires ReportStart. When the
 * report starts, HeaderPage_ReportStart reads everything from the TherapyDataReportLogic given to
 * the public constructor, then fills or hides each control, calling FillOfficeFields for the
 * facility block. Pictures decoded from byte arrays stay attached to their controls until the
 * Disposed handler releases them and drops the logic reference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;
using CalveLin.ActiveReports.Common.Helpers;
using CalveLin.ActiveReports.DataContainers;
using DataContainers = CalveLin.ActiveReports.DataContainers;
using Image = System.Drawing.Image;
using Utility = Encore.Utilities.Utility;

namespace CalveLin.ActiveReports.Therapy.HeaderPage
{
    internal class HeaderPageReport : SectionReport
    {
        /// <summary>
        /// Source of every value shown on the page. It is set by the public constructor and cleared
        /// in the Disposed handler, so the report cannot be run again after disposal.
        /// </summary>
        private TherapyDataReportLogic reportLogic;
        /// <summary>
        /// Closed and released in the Disposed handler when it is not null.
        /// </summary>
        private MemoryStream msFacilityLogo;
        /// <summary>
        /// Holds the bytes behind the patient photo. GDI+ requires the stream to stay open for as
        /// long as an image created with Image.FromStream is in use, so it lives in a field until
        /// disposal.
        /// </summary>
        private MemoryStream msPatientPhoto;

        #region Controls

        private Label lblNHS;
        private Label lblComplianceInformation;
        private Picture imgMode;
        private Detail detail;
        private GroupHeader patientHeaderSection;
        private GroupFooter noDataAvailableSection;
        public Label fldDateRange;
        private Label labelNoDataAvailable;
        private Label fldPatientFullName;
        private Label fldDeviceName;
        private Label fldReportName;
        private Picture imgFacilityLogo;
        private Label lblPatient;
        private Label fldPatientName;
        private Label fldFacilityName;
        private Label lblPatientID;
        private Label lblPatientHomePhone;
        private Label lblPatientAge;
        private Label fldPatientID;
        private Label fldPatientHomePhone;
        private Label fldPatientAge;
        private Picture imgPatientPhoto;
        private Label lblSleepDr;
        private Label fldSleepDrName;
        private Label lblSleepDrGroupPractice;
        private Label lblSleepDrPhone;
        private Label lblSleepDrFax;
        private Label fldSleepDrGroupPractice;
        private Label fldSleepDrPhone;
        private Label fldSleepDrFax;
        private Label lblSleepDrEmail;
        private Label fldSleepDrEmail;
        private Label lblPCP;
        private Label fldPCPName;
        private Label lblPCPPhone;
        private Label fldPCPPhone;
        private Label lblClinician;
        private Label fldClinicianName;
        private Label fldCurrentBackupRateSetting;
        private Label lblCompliancePeriod;
        private Label lblNumDays;
        public GrapeCity.ActiveReports.SectionReportModel.Label fldNumDays;
        private Label fldFacilityAddress;
        private Label fldPatientAddress;
        private Label fldSleepDrAddress;
        private Line line1;
        private Line line3;
        private Label lblDOB;
        private TextBox fldDOB;
        private Label lblMask;
        private Label fldMask;
        private Label fldNHS;

        #endregion Controls

        /// <summary>
        /// Creates the designer layout and hooks cleanup to Disposed. It is private, so callers
        /// must use the overload that supplies report logic.
        /// </summary>
        private HeaderPageReport()
        {
            this.InitializeComponent();

            this.Disposed += ActiveReport3_Disposed;
        }

        /// <summary>
        /// Chains to the private constructor first, so the controls exist before the logic is
        /// stored. ReportStart dereferences reportLogic without a null check.
        /// </summary>
        public HeaderPageReport(TherapyDataReportLogic logic)
            : this()
        {
            this.reportLogic = logic;
        }

        /// <summary>
        /// Runs once when the report starts, before any section renders. It pushes the logic's data
        /// into the header controls and decides which optional groups stay visible.
        /// </summary>
        private void HeaderPage_ReportStart(object sender, EventArgs e)
        {
            #region Fill NHS field

            // With NHS numbering off, both the caption and the value are hidden rather than left
            // blank.
            if (this.reportLogic.UseNHSNumber)
            {
                this.fldNHS.Text = Utility.FormatNHSNumber(this.reportLogic.PatientDemographics.PatientReference, false);
            }
            else
            {
                this.lblNHS.Visible = false;
                this.fldNHS.Visible = false;
            }

            #endregion

            #region Fill Business Information Fields

            // Must be adjusted here to make sure the correct sizes are applied to the text boxes that will not
            // know their data's length until this point.
            if (this.reportLogic.PatientName.Length > 25)
            {
                // Names longer than 25 characters switch to 9pt bold in the same font family so
                // they fit the fixed-width box; a 30-character name shrinks, a 25-character one
                // keeps the designer font. The old font is disposed only after the control holds
                // the new one.
                var font = this.fldPatientFullName.Font;
                this.fldPatientFullName.Font = new System.Drawing.Font(font.FontFamily.Name, 9, System.Drawing.FontStyle.Bold);
                font.Dispose();
            }

            this.fldPatientFullName.Text = this.reportLogic.PatientName;
            this.fldReportName.Text = this.reportLogic.ReportTitle;
            // The resource template receives four arguments in this order: name, model, serial,
            // firmware version.
            this.fldDeviceName.Text = string.Format(Properties.Resources.DeviceNameModelTemplate, this.reportLogic.DeviceName, this.reportLogic.DeviceModel, this.reportLogic.DeviceSerial, this.reportLogic.DeviceFirmwareVersion);

            // A missing office is replaced by an empty Office so FillOfficeFields can read its
            // members without null checks.
            FillOfficeFields(this.reportLogic.PatientDemographics.Office ?? new DataContainers.Office());
            #endregion

            #region Fill Patient Demographic Fields

            // The photo may be null or DBNull. Only a real value is cast to byte[] and decoded,
            // and it is stretched to the picture box.
            if (this.reportLogic.PatientDemographics.PatientPhoto != null && this.reportLogic.PatientDemographics.PatientPhoto != DBNull.Value)
            {
                this.msPatientPhoto = new MemoryStream((byte[])this.reportLogic.PatientDemographics.PatientPhoto);
                this.imgPatientPhoto.Image = Image.FromStream(this.msPatientPhoto);
                this.imgPatientPhoto.SizeMode = SizeModes.Stretch;
            }

            // An empty address clears the field. Otherwise the formatted address lines are joined
            // with newlines, one per row in the label.
            if (ReportUtilities.IsAddressNullOrEmpty(this.reportLogic.PatientDemographics.PatientAddress))
            {
                this.fldPatientAddress.Text = string.Empty;
            }
            else
            {
                string[] address = Utility.FormatAddress(this.reportLogic.PatientDemographics.PatientAddress);
                this.fldPatientAddress.Text = string.Join(Environment.NewLine, address);
            }

            this.fldPatientName.Text = this.reportLogic.PatientName;
            this.fldPatientID.Text = this.reportLogic.PatientDemographics.FacilityPatientID;
            this.fldPatientHomePhone.Text = this.reportLogic.PatientDemographics.HomePhone;
            // A missing birth date shows blank. A present one uses the current culture's short
            // date pattern.
            this.fldDOB.Text = this.reportLogic.PatientDemographics.BirthDate.HasValue ? this.reportLogic.PatientDemographics.BirthDate.Value.ToShortDateString() : string.Empty;
            // An age of zero or less is shown as blank instead of a number.
            this.fldPatientAge.Text = this.reportLogic.PatientDemographics.Age > 0 ? this.reportLogic.PatientDemographics.Age.ToString() : string.Empty;
            this.fldMask.Text = this.reportLogic.PatientDemographics.CurrentMaskDescription;

            // An empty Physician is substituted so the name and address reads below do not throw.
            // This writes into the shared demographics object, not a local copy.
            if (this.reportLogic.PatientDemographics.SleepDoctor == null)
            {
                this.reportLogic.PatientDemographics.SleepDoctor = new Physician();
            }

            if (ReportUtilities.IsAddressNullOrEmpty(this.reportLogic.PatientDemographics.SleepDoctor.Address))
            {
                this.fldSleepDrAddress.Text = string.Empty;
            }
            else
            {
                string[] address = Utility.FormatAddress(this.reportLogic.PatientDemographics.SleepDoctor.Address);
                this.fldSleepDrAddress.Text = string.Join(Environment.NewLine, address);
            }

            // Formats the sleep doctor's name through the resource template from first name, last
            // name and title.
            this.fldSleepDrName.Text = this.reportLogic.PatientDemographics.GetFullName(Properties.Resources.FullNameTemplate,
                this.reportLogic.PatientDemographics.SleepDoctor.FirstName, this.reportLogic.PatientDemographics.SleepDoctor.LastName,
                this.reportLogic.PatientDemographics.SleepDoctor.Title);

            // When group-practice details are switched off, the four captions and four values are
            // hidden together. The phone comes from the HomePhone contact entry.
            if (this.reportLogic.ShowGroupPracticeInformation && this.reportLogic.PatientDemographics.SleepDoctor != null)
            {
                this.fldSleepDrGroupPractice.Text = this.reportLogic.PatientDemographics.SleepDoctor.GroupPractice;
                this.fldSleepDrPhone.Text = this.reportLogic.PatientDemographics.SleepDoctor.ContactMethods.GetValue(ContactMethodType.HomePhone);
                this.fldSleepDrFax.Text = this.reportLogic.PatientDemographics.SleepDoctor.ContactMethods.GetValue(ContactMethodType.Fax);
                this.fldSleepDrEmail.Text = this.reportLogic.PatientDemographics.SleepDoctor.ContactMethods.GetValue(ContactMethodType.EMail);
            }
            else
            {
                this.fldSleepDrGroupPractice.Visible = false;
                this.fldSleepDrPhone.Visible = false;
                this.fldSleepDrFax.Visible = false;
                this.fldSleepDrEmail.Visible = false;

                this.lblSleepDrGroupPractice.Visible = false;
                this.lblSleepDrPhone.Visible = false;
                this.lblSleepDrFax.Visible = false;
                this.lblSleepDrEmail.Visible = false;
            }

            // The PCP block is hidden when the option is off or no physician is recorded, so
            // captions never appear without values.
            if (this.reportLogic.ShowPCPInformation && this.reportLogic.PatientDemographics.PrimaryCarePhysician != null)
            {
                this.fldPCPName.Text = this.reportLogic.PatientDemographics.GetFullName(Properties.Resources.FullNameTemplate,
                    this.reportLogic.PatientDemographics.PrimaryCarePhysician.FirstName, this.reportLogic.PatientDemographics.PrimaryCarePhysician.LastName,
                    this.reportLogic.PatientDemographics.PrimaryCarePhysician.Title);

                this.fldPCPPhone.Text = this.reportLogic.PatientDemographics.PrimaryCarePhysician.ContactMethods.GetValue(ContactMethodType.HomePhone);
            }
            else
            {
                this.lblPCP.Visible = false;
                this.lblPCPPhone.Visible = false;
                this.fldPCPName.Visible = false;
                this.fldPCPPhone.Visible = false;
            }

            // The clinician name comes from flat fields on the demographics, not from a physician
            // object.
            if (this.reportLogic.ShowClinicianInformation)
            {
                this.fldClinicianName.Text = this.reportLogic.PatientDemographics.GetFullName(Properties.Resources.FullNameTemplate,
                    this.reportLogic.PatientDemographics.ClinicianFirstName, this.reportLogic.PatientDemographics.ClinicianLastName,
                    this.reportLogic.PatientDemographics.ClinicianTitle);
            }
            else
            {
                this.fldClinicianName.Visible = false;
                this.lblClinician.Visible = false;
            }

            #endregion

            #region Fill Date Range and Compliance fields

            //Set the date range label.
            if (this.reportLogic.IsBest30inRangeDateRange)
            {
                // For the best-30 window, the range reads "start - end" in short dates, the
                // compliance-period caption is shown and the compliance-information caption is
                // hidden. In the else branch both captions keep their designer visibility.
                this.fldDateRange.Text = reportLogic.Best30inRangeStartDate.ToShortDateString() + " - " +
                        reportLogic.Best30inRangeEndDate.ToShortDateString();
                this.lblCompliancePeriod.Visible = true;
                this.lblComplianceInformation.Visible = false;
            }
            else
            {
                this.fldDateRange.Text = reportLogic.SelectionStartDate.ToShortDateString() + " - " +
                    reportLogic.SelectionEndDate.ToShortDateString();
            }

            //Set the mode value field.
            if (this.reportLogic.FlexImage != null)
            {
                // The mode image is a cast of the logic's object. This report does not dispose it,
                // unlike the photo and logo.
                this.imgMode.Image = (Image)this.reportLogic.FlexImage;
                imgMode.Visible = true;
            }
            else
            {
                imgMode.Visible = false;
            }


            //Set the Backup Rate Setting text. Backup rate isn't shown when faults are selected
            //in any situation.
            if (this.reportLogic.LastTherapyMode != CalveLin.TherapyDataContainers.TherapyModes.Faults && this.reportLogic.CurrentBackupRateSetting != string.Empty)
            {
                // Shown only when the last therapy mode is not Faults and the setting text is not
                // empty; otherwise it stays hidden.
                this.fldCurrentBackupRateSetting.Text = string.Format(Properties.Resources.BackupRateSettingTemplate, this.reportLogic.CurrentBackupRateSetting);
                this.fldCurrentBackupRateSetting.Visible = true;
            }
            else
            {
                this.fldCurrentBackupRateSetting.Visible = false;
            }


            // Set the number of days field.
            if (this.reportLogic.IsBest30inRangeDateRange)
            {
                // Day count and caption appear only for the best-30 window. In every other case
                // they keep the hidden state set by the designer.
                this.lblNumDays.Visible = true;
                this.fldNumDays.Text = reportLogic.Best30inRangeNumberOfDays.ToString();
                this.fldNumDays.Visible = true;
            }


            #endregion

        }

        /// <summary>
        /// Frees the two pictures before their backing streams, because an image read from a stream
        /// needs that stream until it is disposed. Each field is nulled, so a second call does
        /// nothing.
        /// </summary>
        private void ActiveReport3_Disposed(object sender, EventArgs e)
        {
            if (this.imgFacilityLogo.Image != null)
            {
                this.imgFacilityLogo.Image.Dispose();
                this.imgFacilityLogo.Image = null;
            }

            if (this.msFacilityLogo != null)
            {
                this.msFacilityLogo.Close();
                this.msFacilityLogo.Dispose();
                this.msFacilityLogo = null;
            }

            if (this.imgPatientPhoto.Image != null)
            {
                this.imgPatientPhoto.Image.Dispose();
                this.imgPatientPhoto.Image = null;
            }

            if (this.msPatientPhoto != null)
            {
                this.msPatientPhoto.Close();
                this.msPatientPhoto.Dispose();
                this.msPatientPhoto = null;
            }

            // Drops the reference so the logic object is not held by a disposed report.
            this.reportLogic = null;
        }

        /// <summary>
        /// Fills the facility name, address and logo. The caller passes a non-null Office.
        /// </summary>
        private void FillOfficeFields(Office office)
        {
            this.fldFacilityName.Text = office.FacilityName;

            if (ReportUtilities.IsAddressNullOrEmpty(office.OfficeAddress))
            {
                this.fldFacilityAddress.Text = string.Empty;
            }
            else
            {
                var address = Utility.FormatAddress(office.OfficeAddress);
                this.fldFacilityAddress.Text = string.Join(Environment.NewLine, address);
            }

            // The logo stream is created inline and not stored in msFacilityLogo. It stays
            // reachable only through the decoded image, which is stretched to fit.
            if (office.FacilityLogo != null && office.FacilityLogo != DBNull.Value)
            {
                var logoBytes = (byte[])office.FacilityLogo;
                var bitmap = Image.FromStream(new MemoryStream(logoBytes));
                this.imgFacilityLogo.Image = bitmap;
                this.imgFacilityLogo.SizeMode = SizeModes.Stretch;
            }
            else
            {
                // With no logo, the empty picture box gets a black border in place of an image.
                this.imgFacilityLogo.Border.Color = Color.Black;
            }
        }

        #region ActiveReports Designer generated code
        /// <summary>
        /// Disposes designer components only on an explicit dispose, then lets the base report
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Builds every control, applies position and text from the resource manager by control
        /// name, and wraps setup in BeginInit/EndInit. It places all visible controls in the group
        /// header and sets zero page margins with a 7.5-inch print width. ReportStart is subscribed
        /// here, so the fill logic runs only for instances built through this method.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HeaderPageReport));
            this.lblComplianceInformation = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldDateRange = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelNoDataAvailable = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldPatientFullName = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldDeviceName = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldReportName = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPatient = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldPatientName = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldFacilityName = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPatientID = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPatientHomePhone = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPatientAge = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldPatientID = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldPatientHomePhone = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldPatientAge = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblSleepDr = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldSleepDrName = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblSleepDrGroupPractice = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblSleepDrPhone = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblSleepDrFax = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldSleepDrGroupPractice = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldSleepDrPhone = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldSleepDrFax = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblSleepDrEmail = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldSleepDrEmail = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPCP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldPCPName = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPCPPhone = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblClinician = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldClinicianName = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldCurrentBackupRateSetting = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblCompliancePeriod = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblNumDays = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldNumDays = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldFacilityAddress = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldPatientAddress = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldSleepDrAddress = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldPCPPhone = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblDOB = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldDOB = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblMask = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldMask = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblNHS = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldNHS = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.imgMode = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.imgFacilityLogo = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.imgPatientPhoto = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line3 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.patientHeaderSection = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.noDataAvailableSection = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.lblComplianceInformation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldDateRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelNoDataAvailable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPatientFullName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldDeviceName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldReportName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPatient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPatientName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldFacilityName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPatientID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPatientHomePhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPatientAge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPatientID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPatientHomePhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPatientAge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSleepDr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldSleepDrName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSleepDrGroupPractice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSleepDrPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSleepDrFax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldSleepDrGroupPractice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldSleepDrPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldSleepDrFax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSleepDrEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldSleepDrEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPCP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPCPName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPCPPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClinician)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldClinicianName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldCurrentBackupRateSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCompliancePeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNumDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldNumDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldFacilityAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPatientAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldSleepDrAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPCPPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDOB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldDOB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldMask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNHS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldNHS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgFacilityLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPatientPhoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // lblComplianceInformation
            // 
            resources.ApplyResources(this.lblComplianceInformation, "lblComplianceInformation");
            this.lblComplianceInformation.Name = "lblComplianceInformation";
            // 
            // fldDateRange
            // 
            resources.ApplyResources(this.fldDateRange, "fldDateRange");
            this.fldDateRange.Name = "fldDateRange";
            // 
            // labelNoDataAvailable
            // 
            resources.ApplyResources(this.labelNoDataAvailable, "labelNoDataAvailable");
            this.labelNoDataAvailable.Name = "labelNoDataAvailable";
            // 
            // fldPatientFullName
            // 
            resources.ApplyResources(this.fldPatientFullName, "fldPatientFullName");
            this.fldPatientFullName.Name = "fldPatientFullName";
            // 
            // fldDeviceName
            // 
            resources.ApplyResources(this.fldDeviceName, "fldDeviceName");
            this.fldDeviceName.Name = "fldDeviceName";
            // 
            // fldReportName
            // 
            resources.ApplyResources(this.fldReportName, "fldReportName");
            this.fldReportName.Name = "fldReportName";
            // 
            // lblPatient
            // 
            resources.ApplyResources(this.lblPatient, "lblPatient");
            this.lblPatient.Name = "lblPatient";
            // 
            // fldPatientName
            // 
            resources.ApplyResources(this.fldPatientName, "fldPatientName");
            this.fldPatientName.Name = "fldPatientName";
            // 
            // fldFacilityName
            // 
            resources.ApplyResources(this.fldFacilityName, "fldFacilityName");
            this.fldFacilityName.Name = "fldFacilityName";
            // 
            // lblPatientID
            // 
            resources.ApplyResources(this.lblPatientID, "lblPatientID");
            this.lblPatientID.Name = "lblPatientID";
            // 
            // lblPatientHomePhone
            // 
            resources.ApplyResources(this.lblPatientHomePhone, "lblPatientHomePhone");
            this.lblPatientHomePhone.Name = "lblPatientHomePhone";
            // 
            // lblPatientAge
            // 
            resources.ApplyResources(this.lblPatientAge, "lblPatientAge");
            this.lblPatientAge.Name = "lblPatientAge";
            // 
            // fldPatientID
            // 
            resources.ApplyResources(this.fldPatientID, "fldPatientID");
            this.fldPatientID.Name = "fldPatientID";
            // 
            // fldPatientHomePhone
            // 
            resources.ApplyResources(this.fldPatientHomePhone, "fldPatientHomePhone");
            this.fldPatientHomePhone.Name = "fldPatientHomePhone";
            // 
            // fldPatientAge
            // 
            resources.ApplyResources(this.fldPatientAge, "fldPatientAge");
            this.fldPatientAge.Name = "fldPatientAge";
            // 
            // lblSleepDr
            // 
            resources.ApplyResources(this.lblSleepDr, "lblSleepDr");
            this.lblSleepDr.Name = "lblSleepDr";
            // 
            // fldSleepDrName
            // 
            resources.ApplyResources(this.fldSleepDrName, "fldSleepDrName");
            this.fldSleepDrName.Name = "fldSleepDrName";
            // 
            // lblSleepDrGroupPractice
            // 
            resources.ApplyResources(this.lblSleepDrGroupPractice, "lblSleepDrGroupPractice");
            this.lblSleepDrGroupPractice.Name = "lblSleepDrGroupPractice";
            // 
            // lblSleepDrPhone
            // 
            resources.ApplyResources(this.lblSleepDrPhone, "lblSleepDrPhone");
            this.lblSleepDrPhone.Name = "lblSleepDrPhone";
            // 
            // lblSleepDrFax
            // 
            resources.ApplyResources(this.lblSleepDrFax, "lblSleepDrFax");
            this.lblSleepDrFax.Name = "lblSleepDrFax";
            // 
            // fldSleepDrGroupPractice
            // 
            resources.ApplyResources(this.fldSleepDrGroupPractice, "fldSleepDrGroupPractice");
            this.fldSleepDrGroupPractice.Name = "fldSleepDrGroupPractice";
            // 
            // fldSleepDrPhone
            // 
            resources.ApplyResources(this.fldSleepDrPhone, "fldSleepDrPhone");
            this.fldSleepDrPhone.Name = "fldSleepDrPhone";
            // 
            // fldSleepDrFax
            // 
            resources.ApplyResources(this.fldSleepDrFax, "fldSleepDrFax");
            this.fldSleepDrFax.Name = "fldSleepDrFax";
            // 
            // lblSleepDrEmail
            // 
            resources.ApplyResources(this.lblSleepDrEmail, "lblSleepDrEmail");
            this.lblSleepDrEmail.Name = "lblSleepDrEmail";
            // 
            // fldSleepDrEmail
            // 
            resources.ApplyResources(this.fldSleepDrEmail, "fldSleepDrEmail");
            this.fldSleepDrEmail.Name = "fldSleepDrEmail";
            // 
            // lblPCP
            // 
            resources.ApplyResources(this.lblPCP, "lblPCP");
            this.lblPCP.Name = "lblPCP";
            // 
            // fldPCPName
            // 
            resources.ApplyResources(this.fldPCPName, "fldPCPName");
            this.fldPCPName.Name = "fldPCPName";
            // 
            // lblPCPPhone
            // 
            resources.ApplyResources(this.lblPCPPhone, "lblPCPPhone");
            this.lblPCPPhone.Name = "lblPCPPhone";
            // 
            // lblClinician
            // 
            resources.ApplyResources(this.lblClinician, "lblClinician");
            this.lblClinician.Name = "lblClinician";
            // 
            // fldClinicianName
            // 
            resources.ApplyResources(this.fldClinicianName, "fldClinicianName");
            this.fldClinicianName.Name = "fldClinicianName";
            // 
            // fldCurrentBackupRateSetting
            // 
            resources.ApplyResources(this.fldCurrentBackupRateSetting, "fldCurrentBackupRateSetting");
            this.fldCurrentBackupRateSetting.Name = "fldCurrentBackupRateSetting";
            this.fldCurrentBackupRateSetting.Visible = false;
            // 
            // lblCompliancePeriod
            // 
            resources.ApplyResources(this.lblCompliancePeriod, "lblCompliancePeriod");
            this.lblCompliancePeriod.Name = "lblCompliancePeriod";
            this.lblCompliancePeriod.Visible = false;
            // 
            // lblNumDays
            // 
            resources.ApplyResources(this.lblNumDays, "lblNumDays");
            this.lblNumDays.Name = "lblNumDays";
            this.lblNumDays.Visible = false;
            // 
            // fldNumDays
            // 
            resources.ApplyResources(this.fldNumDays, "fldNumDays");
            this.fldNumDays.Name = "fldNumDays";
            this.fldNumDays.Visible = false;
            // 
            // fldFacilityAddress
            // 
            resources.ApplyResources(this.fldFacilityAddress, "fldFacilityAddress");
            this.fldFacilityAddress.Name = "fldFacilityAddress";
            // 
            // fldPatientAddress
            // 
            resources.ApplyResources(this.fldPatientAddress, "fldPatientAddress");
            this.fldPatientAddress.Name = "fldPatientAddress";
            // 
            // fldSleepDrAddress
            // 
            resources.ApplyResources(this.fldSleepDrAddress, "fldSleepDrAddress");
            this.fldSleepDrAddress.Name = "fldSleepDrAddress";
            // 
            // fldPCPPhone
            // 
            resources.ApplyResources(this.fldPCPPhone, "fldPCPPhone");
            this.fldPCPPhone.Name = "fldPCPPhone";
            // 
            // lblDOB
            // 
            resources.ApplyResources(this.lblDOB, "lblDOB");
            this.lblDOB.Name = "lblDOB";
            // 
            // fldDOB
            // 
            resources.ApplyResources(this.fldDOB, "fldDOB");
            this.fldDOB.Name = "fldDOB";
            // 
            // lblMask
            // 
            resources.ApplyResources(this.lblMask, "lblMask");
            this.lblMask.Name = "lblMask";
            // 
            // fldMask
            // 
            resources.ApplyResources(this.fldMask, "fldMask");
            this.fldMask.Name = "fldMask";
            // 
            // lblNHS
            // 
            resources.ApplyResources(this.lblNHS, "lblNHS");
            this.lblNHS.Name = "lblNHS";
            // 
            // fldNHS
            // 
            resources.ApplyResources(this.fldNHS, "fldNHS");
            this.fldNHS.Name = "fldNHS";
            // 
            // imgMode
            // 
            resources.ApplyResources(this.imgMode, "imgMode");
            this.imgMode.ImageData = null;
            this.imgMode.Name = "imgMode";
            this.imgMode.PictureAlignment = GrapeCity.ActiveReports.SectionReportModel.PictureAlignment.TopRight;
            this.imgMode.SizeMode = GrapeCity.ActiveReports.SectionReportModel.SizeModes.Zoom;
            // 
            // imgFacilityLogo
            // 
            this.imgFacilityLogo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            resources.ApplyResources(this.imgFacilityLogo, "imgFacilityLogo");
            this.imgFacilityLogo.ImageData = null;
            this.imgFacilityLogo.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.imgFacilityLogo.Name = "imgFacilityLogo";
            this.imgFacilityLogo.SizeMode = GrapeCity.ActiveReports.SectionReportModel.SizeModes.Stretch;
            // 
            // imgPatientPhoto
            // 
            this.imgPatientPhoto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            resources.ApplyResources(this.imgPatientPhoto, "imgPatientPhoto");
            this.imgPatientPhoto.ImageData = null;
            this.imgPatientPhoto.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.imgPatientPhoto.Name = "imgPatientPhoto";
            // 
            // line1
            // 
            resources.ApplyResources(this.line1, "line1");
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.X1 = 0F;
            this.line1.X2 = 7.5F;
            this.line1.Y1 = 0.8125F;
            this.line1.Y2 = 0.8125F;
            // 
            // line3
            // 
            resources.ApplyResources(this.line3, "line3");
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.X1 = 0F;
            this.line3.X2 = 7.5F;
            this.line3.Y1 = 3.74F;
            this.line3.Y2 = 3.74F;
            // 
            // detail
            // 
            this.detail.Height = 0F;
            this.detail.Name = "detail";
            this.detail.Visible = false;
            // 
            // patientHeaderSection
            // 
            this.patientHeaderSection.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblComplianceInformation,
            this.imgMode,
            this.fldPatientFullName,
            this.fldDeviceName,
            this.fldReportName,
            this.imgFacilityLogo,
            this.lblPatient,
            this.fldPatientName,
            this.fldFacilityName,
            this.lblPatientID,
            this.lblPatientHomePhone,
            this.lblPatientAge,
            this.fldPatientID,
            this.fldPatientHomePhone,
            this.fldPatientAge,
            this.imgPatientPhoto,
            this.lblSleepDr,
            this.fldSleepDrName,
            this.lblSleepDrGroupPractice,
            this.lblSleepDrPhone,
            this.lblSleepDrFax,
            this.fldSleepDrGroupPractice,
            this.fldSleepDrPhone,
            this.fldSleepDrFax,
            this.lblSleepDrEmail,
            this.fldSleepDrEmail,
            this.lblPCP,
            this.fldPCPName,
            this.lblPCPPhone,
            this.fldPCPPhone,
            this.lblClinician,
            this.fldClinicianName,
            this.fldCurrentBackupRateSetting,
            this.lblNumDays,
            this.fldNumDays,
            this.fldFacilityAddress,
            this.fldPatientAddress,
            this.fldSleepDrAddress,
            this.line1,
            this.fldDateRange,
            this.line3,
            this.lblDOB,
            this.fldDOB,
            this.lblCompliancePeriod,
            this.lblMask,
            this.fldMask,
            this.lblNHS,
            this.fldNHS});
            this.patientHeaderSection.Height = 3.773334F;
            this.patientHeaderSection.KeepTogether = true;
            this.patientHeaderSection.Name = "patientHeaderSection";
            // 
            // noDataAvailableSection
            // 
            this.noDataAvailableSection.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.labelNoDataAvailable});
            this.noDataAvailableSection.Height = 0.375F;
            this.noDataAvailableSection.KeepTogether = true;
            this.noDataAvailableSection.Name = "noDataAvailableSection";
            this.noDataAvailableSection.Visible = false;
            // 
            // HeaderPageReport
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Bottom = 0F;
            this.PageSettings.Margins.Left = 0F;
            this.PageSettings.Margins.Right = 0F;
            this.PageSettings.Margins.Top = 0F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.patientHeaderSection);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.noDataAvailableSection);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fo" +
                        "nt-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
                        "ic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.HeaderPage_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.lblComplianceInformation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldDateRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelNoDataAvailable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPatientFullName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldDeviceName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldReportName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPatient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPatientName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldFacilityName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPatientID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPatientHomePhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPatientAge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPatientID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPatientHomePhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPatientAge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSleepDr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldSleepDrName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSleepDrGroupPractice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSleepDrPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSleepDrFax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldSleepDrGroupPractice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldSleepDrPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldSleepDrFax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSleepDrEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldSleepDrEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPCP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPCPName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPCPPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClinician)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldClinicianName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldCurrentBackupRateSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCompliancePeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNumDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldNumDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldFacilityAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPatientAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldSleepDrAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPCPPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldDOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldMask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNHS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldNHS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgFacilityLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPatientPhoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
