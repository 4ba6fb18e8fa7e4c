/*
 * Builds the prescription section in two passes. The private constructor's InitializeComponent
 * places the title, the column headers and their rule at fixed positions. The public constructor
 * then appends one name, value and line for each setting below them, moving a running top, and
 * ends by fitting the detail's height to it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Therapy.Properties;
using CalveLin.ActiveReports.Therapy.Summary;

namespace CalveLin.ActiveReports.Interaction.Prescription
{
    /// <summary>
    /// The device prescription (Rx) settings section: one row per prescribed setting, its name and its value. The rows
    /// are laid out when the section is made, so that its height is known before it runs (the device settings report
    /// sizes itself from it).
    /// </summary>
    internal class DevicePrescriptionSettings : SectionReport
    {
        #region Local members

        private Detail detail;
        private Label lblDevicePrescription;
        private Line line1;
        private Label lblSetting;
        private Label lblValue;
        private Line line2;

        #endregion

        #region Construction

        private DevicePrescriptionSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes the section with the settings of a device prescription.
        /// </summary>
        /// <param name="rxInteraction">The prescription sent to the device.</param>
        public DevicePrescriptionSettings(DeviceRxInteraction rxInteraction)
            : this()
        {
            lblDevicePrescription.Text = Resources.DevicePrescription;
            // Rows start two row heights down, below the title and the column-header row.
            float top = SummaryReportLayout.RowHeight * 2;
            int row = 0;
            // Rows follow the dictionary's enumeration order. Prescription and DeviceSettings must
            // not be null, and an empty dictionary leaves just the headers.
            foreach (KeyValuePair<string, string> setting in rxInteraction.Prescription.DeviceSettings)
            {
                row++;
                // The counter starts at 1, so the third setting gets lblSetting3, fldSetting3 and
                // lineSetting3 and never clashes with the header's plain lblSetting.
                Label name = new Label { Name = "lblSetting" + row, Text = setting.Key };
                Label value = new Label { Name = "fldSetting" + row, Text = setting.Value };
                Line line = new Line { Name = "lineSetting" + row };
                name.Location = new System.Drawing.PointF(0.05F, top + 0.02F);
                name.Size = new System.Drawing.SizeF(3.7F, 0.18F);
                value.Location = new System.Drawing.PointF(3.8F, top + 0.02F);
                value.Size = new System.Drawing.SizeF(3.65F, 0.18F);
                // Advancing top before the line is placed puts each rule under its own row.
                top += SummaryReportLayout.RowHeight;
                SummaryReportLayout.InitializeLine(line, top);
                detail.Controls.AddRange(new ARControl[] { name, value, line });
            }

            // The height ends 0.05 below the last rule. With no settings it is two row heights
            // plus 0.05.
            detail.Height = top + 0.05F;
        }

        #endregion

        #region Active Reports generated code

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DevicePrescriptionSettings));
            this.detail = new Detail();
            this.lblDevicePrescription = new Label { Name = "lblDevicePrescription" };
            this.lblSetting = new Label { Name = "lblSetting" };
            this.lblValue = new Label { Name = "lblValue" };
            this.line1 = new Line { Name = "line1" };
            this.line2 = new Line { Name = "line2" };
            ((ISupportInitialize)(this)).BeginInit();
            SummaryReportLayout.InitializeTitle(resources, this.lblDevicePrescription, this.line1);
            SummaryReportLayout.InitializeLabel(resources, this.lblSetting, 0.05F, 0.22F, 3.7F, 0.18F);
            SummaryReportLayout.InitializeLabel(resources, this.lblValue, 3.8F, 0.22F, 3.65F, 0.18F);
            SummaryReportLayout.InitializeLine(this.line2, 0.4F);
            // 
            // detail
            // 
            this.detail.CanGrow = true;
            this.detail.Controls.AddRange(new ARControl[] { this.lblDevicePrescription, this.line1, this.lblSetting, this.lblValue, this.line2 });
            this.detail.Height = 0.45F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // DevicePrescriptionSettings
            // 
            SummaryReportLayout.InitializeReport(this, this.detail);
            ((ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
