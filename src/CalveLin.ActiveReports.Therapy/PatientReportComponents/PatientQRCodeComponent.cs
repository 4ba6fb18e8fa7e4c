/*
 * Picks one patient identifier at report start, prints it under the code through a resource
 * template and renders the same string as a QR code bitmap in the picture control. Under
 * UseNHSNumber the identifier is the PatientReference, formatted for display; otherwise it is the
 * FacilityPatientID, shown as it is. The bitmap stays in the picture until the Disposed handler,
 * hooked in the private constructor, releases it together with the logic reference.
 */
using System;
using GrapeCity.ActiveReports;
using QRCoder;
using CalveLin.ActiveReports.Therapy.Properties;
using Utility = Encore.Utilities.Utility;

namespace CalveLin.ActiveReports.Therapy.PatientReportComponents
{
    /// <summary>
    /// The patient's QR code on the patient report: it encodes the patient's NHS number when the report uses
    /// NHS numbers and the facility's patient ID otherwise, and shows the same identifier under the code.
    /// </summary>
    internal class PatientQRCodeComponent : SectionReport
    {
        private TherapyDataReportLogic reportLogic;

        private PatientQRCodeComponent()
        {
            InitializeComponent();
            Disposed += new EventHandler(ActiveReport3_Disposed);
        }

        public PatientQRCodeComponent(TherapyDataReportLogic logic) : this()
        {
            reportLogic = logic;
        }

        private void PatientQRCodeComponent_ReportStart(object sender, EventArgs e)
        {
            string patientCode;
            if (reportLogic.UseNHSNumber)
            {
                // A missing identifier becomes an empty string, so the formatting and the QR
                // encoder get text, and the code then encodes the empty string.
                patientCode = reportLogic.PatientDemographics.PatientReference ?? string.Empty;
                fldPatientID.Text = string.Format(Resources.PatientNHSNumberTemplate, Utility.FormatNHSNumber(patientCode, false));
            }
            else
            {
                patientCode = reportLogic.PatientDemographics.FacilityPatientID ?? string.Empty;
                fldPatientID.Text = string.Format(Resources.PatientIDTemplate, patientCode);
            }

            // The generator, the encoded data and the renderer are disposed once the bitmap is
            // drawn, but the bitmap itself is kept by imgQRCode. GetGraphic(4) draws four pixels
            // per module, and the picture zooms the result into its 1 inch square.
            using (var generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(patientCode, QRCodeGenerator.ECCLevel.M))
            using (var code = new QRCode(data))
            {
                imgQRCode.Image = code.GetGraphic(4);
            }
        }

        private void ActiveReport3_Disposed(object sender, EventArgs e)
        {
            if (imgQRCode.Image != null)
            {
                imgQRCode.Image.Dispose();
                imgQRCode.Image = null;
            }
            reportLogic = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientQRCodeComponent));
            this.imgQRCode = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.fldPatientID = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            ((System.ComponentModel.ISupportInitialize)(this.imgQRCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPatientID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // imgQRCode
            // 
            this.imgQRCode.Height = 1F;
            this.imgQRCode.Image = null;
            this.imgQRCode.ImageData = null;
            this.imgQRCode.Left = 6.5F;
            this.imgQRCode.LineWeight = 0F;
            this.imgQRCode.Name = "imgQRCode";
            this.imgQRCode.PictureAlignment = GrapeCity.ActiveReports.SectionReportModel.PictureAlignment.TopLeft;
            this.imgQRCode.SizeMode = GrapeCity.ActiveReports.SectionReportModel.SizeModes.Zoom;
            this.imgQRCode.Top = 0F;
            this.imgQRCode.Width = 1F;
            // 
            // fldPatientID
            // 
            this.fldPatientID.Height = 0.15F;
            this.fldPatientID.HyperLink = null;
            this.fldPatientID.Left = 5.5F;
            this.fldPatientID.Name = "fldPatientID";
            resources.ApplyResources(this.fldPatientID, "fldPatientID");
            this.fldPatientID.Top = 1.02F;
            this.fldPatientID.Width = 2F;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.imgQRCode,
            this.fldPatientID});
            this.detail.Height = 1.2F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // PatientQRCodeComponent
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Bottom = 0F;
            this.PageSettings.Margins.Left = 0F;
            this.PageSettings.Margins.Right = 0F;
            this.PageSettings.Margins.Top = 0F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-" +
                        "size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style" +
                        ": italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.PatientQRCodeComponent_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.imgQRCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPatientID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private System.ComponentModel.Container components;
        private GrapeCity.ActiveReports.SectionReportModel.Picture imgQRCode;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldPatientID;
    }
}
