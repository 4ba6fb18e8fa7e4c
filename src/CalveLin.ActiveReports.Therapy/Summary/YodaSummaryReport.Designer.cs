using System;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Therapy.BL;
using CalveLin.TherapyDataContainers;
using CalveLin.TherapyDataContainers.DataParsing.Common;

namespace CalveLin.ActiveReports.Therapy.Summary
{
    internal class YodaSummaryReport : GrapeCity.ActiveReports.SectionReport
    {
        #region ActiveReport Designer generated code
        private VentYodaSynchronyPlusReportLogic _reportLogic;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader aVAPSnotEnabledSettings;
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupFooter1;
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader aVAPSEnabledSettings;
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupFooter2;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAVAPSNotEnabledMode;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAVAPSnotenabled;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldAVAPSNotEnabledMode;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblIPAP;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldIPAP;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAVAPSnotEnabledEPAP;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldAVAPSNotEnabledEPAP;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAVAPSNotEnabledBreathRate;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldAVAPSNotEnabledBreathRate;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAVAPSenabled;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAVAPSEnabledMode;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldAVAPSEnabledMode;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblMaxIPAP;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldMaxIPAP;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblMinIPAP;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldMinIPAP;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAVAPSEnabledEPAP;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldAVAPSEnabledEPAP;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTidalVolume;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldTargetTidalVolume;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAVAPSEnabledBreathRate;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldAVAPSEnabledBreathRate;
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader HumidifierSettings;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblHumidifierSetting2;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldHumidificationMode;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblHumidifierSetting1;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldHumidifierSetting1;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldHumidifierSetting2;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblHumidificationMode;
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupFooter3;
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader cpapNotAvapsSettings;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblCPAPMode;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblCPAPSettings;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldCPAPMode;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblCPAP;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldCPAP;
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupFooter4;
        private GrapeCity.ActiveReports.SectionReportModel.Line line8;
        private GrapeCity.ActiveReports.SectionReportModel.Line line2;
        private GrapeCity.ActiveReports.SectionReportModel.Line line1;

        private void YodaSummaryReport_ReportStart(object sender, EventArgs e)
        {
            //Default Section to not visible
            cpapNotAvapsSettings.Visible = false;
            aVAPSEnabledSettings.Visible = false;
            aVAPSnotEnabledSettings.Visible = false;
            if (_reportLogic.LastSessionInfo != null)
            {
                TherapyModes mode = TherapyModeUtilities.GetDisplayMode(_reportLogic.LastSessionInfo.TherapyMode);
                if (TherapyModeUtilities.IsAVAPSMode(_reportLogic.LastSessionInfo.TherapyMode))
                {
                    aVAPSEnabledSettings.Visible = true;
                    fldAVAPSEnabledMode.Text = Properties.Resources.ResourceManager.GetString("TherapyMode_" + mode);
                    float f = _reportLogic.GetFloatStatistic(StatisticType.MaximumInspirationPressureSetting);
                    fldMaxIPAP.Text = CommonReportUtilityFunctions.FormatAverage(f,1);
                    f = _reportLogic.GetFloatStatistic(StatisticType.MinimumInspirationPressureSetting);
                    fldMinIPAP.Text = CommonReportUtilityFunctions.FormatAverage(f,1);
                    f = _reportLogic.GetFloatStatistic(StatisticType.AverageExpirationPressureSetting);
                    fldAVAPSEnabledEPAP.Text = CommonReportUtilityFunctions.FormatAverage(f,1);
                    f = _reportLogic.GetFloatStatistic(StatisticType.AverageTargetVentSetting);
                    fldTargetTidalVolume.Text = CommonReportUtilityFunctions.FormatAverage(f,1);
                    if ((_reportLogic.LastSessionInfo.TherapyMode == TherapyModes.ASV_VOLUME_GUARANTEE_ST_ENABLED_VG4N)
                            || (_reportLogic.LastSessionInfo.TherapyMode == TherapyModes.ASV_VOLUME_GUARANTEE_ST_ENABLED_VGTN)
                            || (_reportLogic.LastSessionInfo.TherapyMode == TherapyModes.ASV_PRESSURE_AND_VG_MODIFICATION_S_T_ENABLED_VG4Y)
                            || (_reportLogic.LastSessionInfo.TherapyMode == TherapyModes.ASV_PRESSURE_AND_VG_MODIFICATION_S_ENABLED_VG4))
                    {
                        fldAVAPSEnabledBreathRate.Text = Properties.Resources.NA;
                    }
                    else
                    {
                        f = _reportLogic.GetFloatStatistic(StatisticType.AverageBreathRateSetting);
                        int val = (int)f;
                        fldAVAPSEnabledBreathRate.Text = val.ToString() + Properties.Resources.BPM;
                    }
                }
                else if ((_reportLogic.LastSessionInfo.TherapyMode == TherapyModes.CPAP) || 
                                        (_reportLogic.LastSessionInfo.TherapyMode == TherapyModes.CPAP_AUTO_RAMP))
                {                   
                    cpapNotAvapsSettings.Visible = true;
                    fldCPAPMode.Text = Properties.Resources.ResourceManager.GetString("TherapyMode_" + mode);
                    float f = _reportLogic.GetFloatStatistic(StatisticType.AverageCPAPSetting);
                    fldCPAP.Text = CommonReportUtilityFunctions.FormatAverage(f,1);
                }
                else
                {
                    aVAPSnotEnabledSettings.Visible = true;
                    fldAVAPSNotEnabledMode.Text = Properties.Resources.ResourceManager.GetString("TherapyMode_" + mode);
                    float f = _reportLogic.GetFloatStatistic(StatisticType.AverageInspirationPressureSetting);
                    fldIPAP.Text = CommonReportUtilityFunctions.FormatAverage(f,1);
                    f = _reportLogic.GetFloatStatistic(StatisticType.AverageExpirationPressureSetting);
                    fldAVAPSNotEnabledEPAP.Text = CommonReportUtilityFunctions.FormatAverage(f,1);
                    if ((_reportLogic.LastSessionInfo.TherapyMode == TherapyModes.ASV_VOLUME_GUARANTEE_ST_ENABLED_VG4N)
                            || (_reportLogic.LastSessionInfo.TherapyMode == TherapyModes.ASV_VOLUME_GUARANTEE_ST_ENABLED_VGTN)
                            || (_reportLogic.LastSessionInfo.TherapyMode == TherapyModes.ASV_PRESSURE_AND_VG_MODIFICATION_S_T_ENABLED_VG4Y)
                            || (_reportLogic.LastSessionInfo.TherapyMode == TherapyModes.ASV_PRESSURE_AND_VG_MODIFICATION_S_ENABLED_VG4))
                    {
                        fldAVAPSNotEnabledBreathRate.Text = Properties.Resources.NA;
                    }
                    else
                    {
                        f = _reportLogic.GetFloatStatistic(StatisticType.AverageBreathRateSetting);
                        int val = (int)f;
                        fldAVAPSNotEnabledBreathRate.Text = val.ToString() + Properties.Resources.BPM;
                    }
                }
                HumidifierSettings.Visible = _reportLogic.IncludeHeatedTubeComponents;
                if (_reportLogic.IncludeHeatedTubeComponents)
                {
                    lblHumidificationMode.Visible = false;
                    lblHumidifierSetting1.Visible = false;
                    lblHumidifierSetting2.Visible = false;
                    fldHumidificationMode.Visible = false;
                    fldHumidifierSetting1.Visible = false;
                    fldHumidifierSetting2.Visible = false;
                    HumidificationMethod hMode = _reportLogic.GetHumidificationMode();
                    switch (hMode)
                    {
                        case HumidificationMethod.FIXED:
                        case HumidificationMethod.ADAPTIVE:
                            {
                                lblHumidificationMode.Visible = true;
                                fldHumidificationMode.Visible = true;
                                fldHumidificationMode.Text =
                                    CommonReportUtilityFunctions.GetStringHumidificationMethodSetting(hMode);
                                lblHumidifierSetting1.Visible = true;
                                fldHumidifierSetting1.Visible = true;
                                lblHumidifierSetting1.Text = Properties.Resources.HumidifierSettingLabel_HS + ":";
                                int setting = (int)_reportLogic.GetFloatStatistic(StatisticType.HumidifierSettings);
                                fldHumidifierSetting1.Text = CommonReportUtilityFunctions.GetStringHumidifierSetting(setting);
                            }
                            break;
                        case HumidificationMethod.HEATED_TUBE:
                            {
                                lblHumidificationMode.Visible = true;
                                fldHumidificationMode.Visible = true;
                                fldHumidificationMode.Text =
                                    CommonReportUtilityFunctions.GetStringHumidificationMethodSetting(hMode);
                                lblHumidifierSetting1.Visible = true;
                                lblHumidifierSetting2.Visible = true;
                                fldHumidifierSetting1.Visible = true;
                                fldHumidifierSetting2.Visible = true;
                                lblHumidifierSetting1.Text = Properties.Resources.HumidifierSettingLabel_TT + ":";
                                int setting = (int)_reportLogic.GetFloatStatistic(StatisticType.HeatedTubeSetting);
                                fldHumidifierSetting1.Text = CommonReportUtilityFunctions.GetStringHumidifierSetting(setting);
                                lblHumidifierSetting2.Text = Properties.Resources.HumidifierSettingLabel_HL + ":";
                                int setting2 = (int)_reportLogic.GetFloatStatistic(StatisticType.HumidityLevelSetting);
                                fldHumidifierSetting2.Text = CommonReportUtilityFunctions.GetStringHumidifierSetting(setting2);
                            }
                            break;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(YodaSummaryReport));
            this.lblAVAPSNotEnabledMode = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAVAPSnotenabled = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAVAPSNotEnabledMode = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblIPAP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldIPAP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAVAPSnotEnabledEPAP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAVAPSNotEnabledEPAP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAVAPSNotEnabledBreathRate = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAVAPSNotEnabledBreathRate = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAVAPSenabled = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAVAPSEnabledMode = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAVAPSEnabledMode = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblMaxIPAP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldMaxIPAP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblMinIPAP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldMinIPAP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAVAPSEnabledEPAP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAVAPSEnabledEPAP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblTidalVolume = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldTargetTidalVolume = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAVAPSEnabledBreathRate = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAVAPSEnabledBreathRate = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblHumidifierSetting2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldHumidificationMode = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblHumidifierSetting1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldHumidifierSetting1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldHumidifierSetting2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblHumidificationMode = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblCPAPMode = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblCPAPSettings = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldCPAPMode = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblCPAP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldCPAP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.aVAPSnotEnabledSettings = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.line8 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.groupFooter1 = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.aVAPSEnabledSettings = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.line2 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.groupFooter2 = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.HumidifierSettings = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.groupFooter3 = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.cpapNotAvapsSettings = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.groupFooter4 = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSNotEnabledMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSnotenabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAVAPSNotEnabledMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldIPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSnotEnabledEPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAVAPSNotEnabledEPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSNotEnabledBreathRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAVAPSNotEnabledBreathRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSenabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSEnabledMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAVAPSEnabledMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxIPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldMaxIPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMinIPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldMinIPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSEnabledEPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAVAPSEnabledEPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTidalVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldTargetTidalVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSEnabledBreathRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAVAPSEnabledBreathRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHumidifierSetting2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldHumidificationMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHumidifierSetting1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldHumidifierSetting1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldHumidifierSetting2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHumidificationMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCPAPMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCPAPSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldCPAPMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldCPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // lblAVAPSNotEnabledMode
            // 
            this.lblAVAPSNotEnabledMode.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAVAPSNotEnabledMode.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSNotEnabledMode.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAVAPSNotEnabledMode.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSNotEnabledMode.Border.RightColor = System.Drawing.Color.Black;
            this.lblAVAPSNotEnabledMode.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSNotEnabledMode.Border.TopColor = System.Drawing.Color.Black;
            this.lblAVAPSNotEnabledMode.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSNotEnabledMode.Height = 0.188F;
            this.lblAVAPSNotEnabledMode.HyperLink = null;
            this.lblAVAPSNotEnabledMode.Left = 0F;
            this.lblAVAPSNotEnabledMode.Name = "lblAVAPSNotEnabledMode";
            resources.ApplyResources(this.lblAVAPSNotEnabledMode, "lblAVAPSNotEnabledMode");
            this.lblAVAPSNotEnabledMode.Top = 0.375F;
            this.lblAVAPSNotEnabledMode.Width = 2.2F;
            // 
            // lblAVAPSnotenabled
            // 
            this.lblAVAPSnotenabled.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAVAPSnotenabled.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSnotenabled.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAVAPSnotenabled.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSnotenabled.Border.RightColor = System.Drawing.Color.Black;
            this.lblAVAPSnotenabled.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSnotenabled.Border.TopColor = System.Drawing.Color.Black;
            this.lblAVAPSnotenabled.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSnotenabled.Height = 0.1875F;
            this.lblAVAPSnotenabled.HyperLink = null;
            this.lblAVAPSnotenabled.Left = 0F;
            this.lblAVAPSnotenabled.Name = "lblAVAPSnotenabled";
            resources.ApplyResources(this.lblAVAPSnotenabled, "lblAVAPSnotenabled");
            this.lblAVAPSnotenabled.Top = 0.125F;
            this.lblAVAPSnotenabled.Width = 3.25F;
            // 
            // fldAVAPSNotEnabledMode
            // 
            this.fldAVAPSNotEnabledMode.Border.BottomColor = System.Drawing.Color.Black;
            this.fldAVAPSNotEnabledMode.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSNotEnabledMode.Border.LeftColor = System.Drawing.Color.Black;
            this.fldAVAPSNotEnabledMode.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSNotEnabledMode.Border.RightColor = System.Drawing.Color.Black;
            this.fldAVAPSNotEnabledMode.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSNotEnabledMode.Border.TopColor = System.Drawing.Color.Black;
            this.fldAVAPSNotEnabledMode.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSNotEnabledMode.Height = 0.188F;
            this.fldAVAPSNotEnabledMode.HyperLink = null;
            this.fldAVAPSNotEnabledMode.Left = 2.25F;
            this.fldAVAPSNotEnabledMode.Name = "fldAVAPSNotEnabledMode";
            resources.ApplyResources(this.fldAVAPSNotEnabledMode, "fldAVAPSNotEnabledMode");
            this.fldAVAPSNotEnabledMode.Text = null;
            this.fldAVAPSNotEnabledMode.Top = 0.375F;
            this.fldAVAPSNotEnabledMode.Width = 2.063F;
            // 
            // lblIPAP
            // 
            this.lblIPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.lblIPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblIPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.lblIPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblIPAP.Border.RightColor = System.Drawing.Color.Black;
            this.lblIPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblIPAP.Border.TopColor = System.Drawing.Color.Black;
            this.lblIPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblIPAP.Height = 0.188F;
            this.lblIPAP.HyperLink = null;
            this.lblIPAP.Left = 0F;
            this.lblIPAP.Name = "lblIPAP";
            resources.ApplyResources(this.lblIPAP, "lblIPAP");
            this.lblIPAP.Top = 0.5625F;
            this.lblIPAP.Width = 2.2F;
            // 
            // fldIPAP
            // 
            this.fldIPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.fldIPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldIPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.fldIPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldIPAP.Border.RightColor = System.Drawing.Color.Black;
            this.fldIPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldIPAP.Border.TopColor = System.Drawing.Color.Black;
            this.fldIPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldIPAP.Height = 0.188F;
            this.fldIPAP.HyperLink = null;
            this.fldIPAP.Left = 2.25F;
            this.fldIPAP.Name = "fldIPAP";
            resources.ApplyResources(this.fldIPAP, "fldIPAP");
            this.fldIPAP.Text = null;
            this.fldIPAP.Top = 0.5625F;
            this.fldIPAP.Width = 1.313F;
            // 
            // lblAVAPSnotEnabledEPAP
            // 
            this.lblAVAPSnotEnabledEPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAVAPSnotEnabledEPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSnotEnabledEPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAVAPSnotEnabledEPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSnotEnabledEPAP.Border.RightColor = System.Drawing.Color.Black;
            this.lblAVAPSnotEnabledEPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSnotEnabledEPAP.Border.TopColor = System.Drawing.Color.Black;
            this.lblAVAPSnotEnabledEPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSnotEnabledEPAP.Height = 0.188F;
            this.lblAVAPSnotEnabledEPAP.HyperLink = null;
            this.lblAVAPSnotEnabledEPAP.Left = 0F;
            this.lblAVAPSnotEnabledEPAP.Name = "lblAVAPSnotEnabledEPAP";
            resources.ApplyResources(this.lblAVAPSnotEnabledEPAP, "lblAVAPSnotEnabledEPAP");
            this.lblAVAPSnotEnabledEPAP.Top = 0.75F;
            this.lblAVAPSnotEnabledEPAP.Width = 2.2F;
            // 
            // fldAVAPSNotEnabledEPAP
            // 
            this.fldAVAPSNotEnabledEPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.fldAVAPSNotEnabledEPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSNotEnabledEPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.fldAVAPSNotEnabledEPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSNotEnabledEPAP.Border.RightColor = System.Drawing.Color.Black;
            this.fldAVAPSNotEnabledEPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSNotEnabledEPAP.Border.TopColor = System.Drawing.Color.Black;
            this.fldAVAPSNotEnabledEPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSNotEnabledEPAP.Height = 0.188F;
            this.fldAVAPSNotEnabledEPAP.HyperLink = null;
            this.fldAVAPSNotEnabledEPAP.Left = 2.25F;
            this.fldAVAPSNotEnabledEPAP.Name = "fldAVAPSNotEnabledEPAP";
            resources.ApplyResources(this.fldAVAPSNotEnabledEPAP, "fldAVAPSNotEnabledEPAP");
            this.fldAVAPSNotEnabledEPAP.Text = null;
            this.fldAVAPSNotEnabledEPAP.Top = 0.75F;
            this.fldAVAPSNotEnabledEPAP.Width = 1.313F;
            // 
            // lblAVAPSNotEnabledBreathRate
            // 
            this.lblAVAPSNotEnabledBreathRate.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAVAPSNotEnabledBreathRate.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSNotEnabledBreathRate.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAVAPSNotEnabledBreathRate.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSNotEnabledBreathRate.Border.RightColor = System.Drawing.Color.Black;
            this.lblAVAPSNotEnabledBreathRate.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSNotEnabledBreathRate.Border.TopColor = System.Drawing.Color.Black;
            this.lblAVAPSNotEnabledBreathRate.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSNotEnabledBreathRate.Height = 0.188F;
            this.lblAVAPSNotEnabledBreathRate.HyperLink = null;
            this.lblAVAPSNotEnabledBreathRate.Left = 0F;
            this.lblAVAPSNotEnabledBreathRate.Name = "lblAVAPSNotEnabledBreathRate";
            resources.ApplyResources(this.lblAVAPSNotEnabledBreathRate, "lblAVAPSNotEnabledBreathRate");
            this.lblAVAPSNotEnabledBreathRate.Top = 0.9375F;
            this.lblAVAPSNotEnabledBreathRate.Width = 2.2F;
            // 
            // fldAVAPSNotEnabledBreathRate
            // 
            this.fldAVAPSNotEnabledBreathRate.Border.BottomColor = System.Drawing.Color.Black;
            this.fldAVAPSNotEnabledBreathRate.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSNotEnabledBreathRate.Border.LeftColor = System.Drawing.Color.Black;
            this.fldAVAPSNotEnabledBreathRate.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSNotEnabledBreathRate.Border.RightColor = System.Drawing.Color.Black;
            this.fldAVAPSNotEnabledBreathRate.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSNotEnabledBreathRate.Border.TopColor = System.Drawing.Color.Black;
            this.fldAVAPSNotEnabledBreathRate.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSNotEnabledBreathRate.Height = 0.188F;
            this.fldAVAPSNotEnabledBreathRate.HyperLink = null;
            this.fldAVAPSNotEnabledBreathRate.Left = 2.25F;
            this.fldAVAPSNotEnabledBreathRate.Name = "fldAVAPSNotEnabledBreathRate";
            resources.ApplyResources(this.fldAVAPSNotEnabledBreathRate, "fldAVAPSNotEnabledBreathRate");
            this.fldAVAPSNotEnabledBreathRate.Text = null;
            this.fldAVAPSNotEnabledBreathRate.Top = 0.9375F;
            this.fldAVAPSNotEnabledBreathRate.Width = 1.313F;
            // 
            // lblAVAPSenabled
            // 
            this.lblAVAPSenabled.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAVAPSenabled.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSenabled.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAVAPSenabled.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSenabled.Border.RightColor = System.Drawing.Color.Black;
            this.lblAVAPSenabled.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSenabled.Border.TopColor = System.Drawing.Color.Black;
            this.lblAVAPSenabled.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSenabled.Height = 0.1875F;
            this.lblAVAPSenabled.HyperLink = null;
            this.lblAVAPSenabled.Left = 0F;
            this.lblAVAPSenabled.Name = "lblAVAPSenabled";
            resources.ApplyResources(this.lblAVAPSenabled, "lblAVAPSenabled");
            this.lblAVAPSenabled.Top = 0.125F;
            this.lblAVAPSenabled.Width = 3.25F;
            // 
            // lblAVAPSEnabledMode
            // 
            this.lblAVAPSEnabledMode.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAVAPSEnabledMode.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSEnabledMode.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAVAPSEnabledMode.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSEnabledMode.Border.RightColor = System.Drawing.Color.Black;
            this.lblAVAPSEnabledMode.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSEnabledMode.Border.TopColor = System.Drawing.Color.Black;
            this.lblAVAPSEnabledMode.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSEnabledMode.Height = 0.188F;
            this.lblAVAPSEnabledMode.HyperLink = null;
            this.lblAVAPSEnabledMode.Left = 0F;
            this.lblAVAPSEnabledMode.Name = "lblAVAPSEnabledMode";
            resources.ApplyResources(this.lblAVAPSEnabledMode, "lblAVAPSEnabledMode");
            this.lblAVAPSEnabledMode.Top = 0.375F;
            this.lblAVAPSEnabledMode.Width = 2.2F;
            // 
            // fldAVAPSEnabledMode
            // 
            this.fldAVAPSEnabledMode.Border.BottomColor = System.Drawing.Color.Black;
            this.fldAVAPSEnabledMode.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSEnabledMode.Border.LeftColor = System.Drawing.Color.Black;
            this.fldAVAPSEnabledMode.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSEnabledMode.Border.RightColor = System.Drawing.Color.Black;
            this.fldAVAPSEnabledMode.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSEnabledMode.Border.TopColor = System.Drawing.Color.Black;
            this.fldAVAPSEnabledMode.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSEnabledMode.Height = 0.1875F;
            this.fldAVAPSEnabledMode.HyperLink = null;
            this.fldAVAPSEnabledMode.Left = 2.25F;
            this.fldAVAPSEnabledMode.Name = "fldAVAPSEnabledMode";
            resources.ApplyResources(this.fldAVAPSEnabledMode, "fldAVAPSEnabledMode");
            this.fldAVAPSEnabledMode.Text = null;
            this.fldAVAPSEnabledMode.Top = 0.375F;
            this.fldAVAPSEnabledMode.Width = 2.0625F;
            // 
            // lblMaxIPAP
            // 
            this.lblMaxIPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.lblMaxIPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMaxIPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.lblMaxIPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMaxIPAP.Border.RightColor = System.Drawing.Color.Black;
            this.lblMaxIPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMaxIPAP.Border.TopColor = System.Drawing.Color.Black;
            this.lblMaxIPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMaxIPAP.Height = 0.188F;
            this.lblMaxIPAP.HyperLink = null;
            this.lblMaxIPAP.Left = 0F;
            this.lblMaxIPAP.Name = "lblMaxIPAP";
            resources.ApplyResources(this.lblMaxIPAP, "lblMaxIPAP");
            this.lblMaxIPAP.Top = 0.5625F;
            this.lblMaxIPAP.Width = 2.2F;
            // 
            // fldMaxIPAP
            // 
            this.fldMaxIPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.fldMaxIPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldMaxIPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.fldMaxIPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldMaxIPAP.Border.RightColor = System.Drawing.Color.Black;
            this.fldMaxIPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldMaxIPAP.Border.TopColor = System.Drawing.Color.Black;
            this.fldMaxIPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldMaxIPAP.Height = 0.188F;
            this.fldMaxIPAP.HyperLink = null;
            this.fldMaxIPAP.Left = 2.25F;
            this.fldMaxIPAP.Name = "fldMaxIPAP";
            resources.ApplyResources(this.fldMaxIPAP, "fldMaxIPAP");
            this.fldMaxIPAP.Text = null;
            this.fldMaxIPAP.Top = 0.5625F;
            this.fldMaxIPAP.Width = 1.313F;
            // 
            // lblMinIPAP
            // 
            this.lblMinIPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.lblMinIPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMinIPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.lblMinIPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMinIPAP.Border.RightColor = System.Drawing.Color.Black;
            this.lblMinIPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMinIPAP.Border.TopColor = System.Drawing.Color.Black;
            this.lblMinIPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMinIPAP.Height = 0.188F;
            this.lblMinIPAP.HyperLink = null;
            this.lblMinIPAP.Left = 0F;
            this.lblMinIPAP.Name = "lblMinIPAP";
            resources.ApplyResources(this.lblMinIPAP, "lblMinIPAP");
            this.lblMinIPAP.Top = 0.75F;
            this.lblMinIPAP.Width = 2.2F;
            // 
            // fldMinIPAP
            // 
            this.fldMinIPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.fldMinIPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldMinIPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.fldMinIPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldMinIPAP.Border.RightColor = System.Drawing.Color.Black;
            this.fldMinIPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldMinIPAP.Border.TopColor = System.Drawing.Color.Black;
            this.fldMinIPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldMinIPAP.Height = 0.188F;
            this.fldMinIPAP.HyperLink = null;
            this.fldMinIPAP.Left = 2.25F;
            this.fldMinIPAP.Name = "fldMinIPAP";
            resources.ApplyResources(this.fldMinIPAP, "fldMinIPAP");
            this.fldMinIPAP.Text = null;
            this.fldMinIPAP.Top = 0.75F;
            this.fldMinIPAP.Width = 1.313F;
            // 
            // lblAVAPSEnabledEPAP
            // 
            this.lblAVAPSEnabledEPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAVAPSEnabledEPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSEnabledEPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAVAPSEnabledEPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSEnabledEPAP.Border.RightColor = System.Drawing.Color.Black;
            this.lblAVAPSEnabledEPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSEnabledEPAP.Border.TopColor = System.Drawing.Color.Black;
            this.lblAVAPSEnabledEPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSEnabledEPAP.Height = 0.188F;
            this.lblAVAPSEnabledEPAP.HyperLink = null;
            this.lblAVAPSEnabledEPAP.Left = 0F;
            this.lblAVAPSEnabledEPAP.Name = "lblAVAPSEnabledEPAP";
            resources.ApplyResources(this.lblAVAPSEnabledEPAP, "lblAVAPSEnabledEPAP");
            this.lblAVAPSEnabledEPAP.Top = 0.9375F;
            this.lblAVAPSEnabledEPAP.Width = 2.2F;
            // 
            // fldAVAPSEnabledEPAP
            // 
            this.fldAVAPSEnabledEPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.fldAVAPSEnabledEPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSEnabledEPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.fldAVAPSEnabledEPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSEnabledEPAP.Border.RightColor = System.Drawing.Color.Black;
            this.fldAVAPSEnabledEPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSEnabledEPAP.Border.TopColor = System.Drawing.Color.Black;
            this.fldAVAPSEnabledEPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSEnabledEPAP.Height = 0.188F;
            this.fldAVAPSEnabledEPAP.HyperLink = null;
            this.fldAVAPSEnabledEPAP.Left = 2.25F;
            this.fldAVAPSEnabledEPAP.Name = "fldAVAPSEnabledEPAP";
            resources.ApplyResources(this.fldAVAPSEnabledEPAP, "fldAVAPSEnabledEPAP");
            this.fldAVAPSEnabledEPAP.Text = null;
            this.fldAVAPSEnabledEPAP.Top = 0.9375F;
            this.fldAVAPSEnabledEPAP.Width = 1.313F;
            // 
            // lblTidalVolume
            // 
            this.lblTidalVolume.Border.BottomColor = System.Drawing.Color.Black;
            this.lblTidalVolume.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblTidalVolume.Border.LeftColor = System.Drawing.Color.Black;
            this.lblTidalVolume.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblTidalVolume.Border.RightColor = System.Drawing.Color.Black;
            this.lblTidalVolume.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblTidalVolume.Border.TopColor = System.Drawing.Color.Black;
            this.lblTidalVolume.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblTidalVolume.Height = 0.188F;
            this.lblTidalVolume.HyperLink = null;
            this.lblTidalVolume.Left = 0F;
            this.lblTidalVolume.Name = "lblTidalVolume";
            resources.ApplyResources(this.lblTidalVolume, "lblTidalVolume");
            this.lblTidalVolume.Top = 1.125F;
            this.lblTidalVolume.Width = 2.2F;
            // 
            // fldTargetTidalVolume
            // 
            this.fldTargetTidalVolume.Border.BottomColor = System.Drawing.Color.Black;
            this.fldTargetTidalVolume.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldTargetTidalVolume.Border.LeftColor = System.Drawing.Color.Black;
            this.fldTargetTidalVolume.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldTargetTidalVolume.Border.RightColor = System.Drawing.Color.Black;
            this.fldTargetTidalVolume.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldTargetTidalVolume.Border.TopColor = System.Drawing.Color.Black;
            this.fldTargetTidalVolume.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldTargetTidalVolume.Height = 0.188F;
            this.fldTargetTidalVolume.HyperLink = null;
            this.fldTargetTidalVolume.Left = 2.25F;
            this.fldTargetTidalVolume.Name = "fldTargetTidalVolume";
            resources.ApplyResources(this.fldTargetTidalVolume, "fldTargetTidalVolume");
            this.fldTargetTidalVolume.Text = null;
            this.fldTargetTidalVolume.Top = 1.125F;
            this.fldTargetTidalVolume.Width = 1.313F;
            // 
            // lblAVAPSEnabledBreathRate
            // 
            this.lblAVAPSEnabledBreathRate.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAVAPSEnabledBreathRate.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSEnabledBreathRate.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAVAPSEnabledBreathRate.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSEnabledBreathRate.Border.RightColor = System.Drawing.Color.Black;
            this.lblAVAPSEnabledBreathRate.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSEnabledBreathRate.Border.TopColor = System.Drawing.Color.Black;
            this.lblAVAPSEnabledBreathRate.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSEnabledBreathRate.Height = 0.188F;
            this.lblAVAPSEnabledBreathRate.HyperLink = null;
            this.lblAVAPSEnabledBreathRate.Left = 0F;
            this.lblAVAPSEnabledBreathRate.Name = "lblAVAPSEnabledBreathRate";
            resources.ApplyResources(this.lblAVAPSEnabledBreathRate, "lblAVAPSEnabledBreathRate");
            this.lblAVAPSEnabledBreathRate.Top = 1.3125F;
            this.lblAVAPSEnabledBreathRate.Width = 2.2F;
            // 
            // fldAVAPSEnabledBreathRate
            // 
            this.fldAVAPSEnabledBreathRate.Border.BottomColor = System.Drawing.Color.Black;
            this.fldAVAPSEnabledBreathRate.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSEnabledBreathRate.Border.LeftColor = System.Drawing.Color.Black;
            this.fldAVAPSEnabledBreathRate.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSEnabledBreathRate.Border.RightColor = System.Drawing.Color.Black;
            this.fldAVAPSEnabledBreathRate.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSEnabledBreathRate.Border.TopColor = System.Drawing.Color.Black;
            this.fldAVAPSEnabledBreathRate.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSEnabledBreathRate.Height = 0.188F;
            this.fldAVAPSEnabledBreathRate.HyperLink = null;
            this.fldAVAPSEnabledBreathRate.Left = 2.25F;
            this.fldAVAPSEnabledBreathRate.Name = "fldAVAPSEnabledBreathRate";
            resources.ApplyResources(this.fldAVAPSEnabledBreathRate, "fldAVAPSEnabledBreathRate");
            this.fldAVAPSEnabledBreathRate.Text = null;
            this.fldAVAPSEnabledBreathRate.Top = 1.3125F;
            this.fldAVAPSEnabledBreathRate.Width = 1.313F;
            // 
            // lblHumidifierSetting2
            // 
            this.lblHumidifierSetting2.Border.BottomColor = System.Drawing.Color.Black;
            this.lblHumidifierSetting2.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblHumidifierSetting2.Border.LeftColor = System.Drawing.Color.Black;
            this.lblHumidifierSetting2.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblHumidifierSetting2.Border.RightColor = System.Drawing.Color.Black;
            this.lblHumidifierSetting2.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblHumidifierSetting2.Border.TopColor = System.Drawing.Color.Black;
            this.lblHumidifierSetting2.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblHumidifierSetting2.Height = 0.188F;
            this.lblHumidifierSetting2.HyperLink = null;
            this.lblHumidifierSetting2.Left = 0F;
            this.lblHumidifierSetting2.Name = "lblHumidifierSetting2";
            resources.ApplyResources(this.lblHumidifierSetting2, "lblHumidifierSetting2");
            this.lblHumidifierSetting2.Top = 0.375F;
            this.lblHumidifierSetting2.Width = 2.2F;
            // 
            // fldHumidificationMode
            // 
            this.fldHumidificationMode.Border.BottomColor = System.Drawing.Color.Black;
            this.fldHumidificationMode.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldHumidificationMode.Border.LeftColor = System.Drawing.Color.Black;
            this.fldHumidificationMode.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldHumidificationMode.Border.RightColor = System.Drawing.Color.Black;
            this.fldHumidificationMode.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldHumidificationMode.Border.TopColor = System.Drawing.Color.Black;
            this.fldHumidificationMode.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldHumidificationMode.Height = 0.188F;
            this.fldHumidificationMode.HyperLink = null;
            this.fldHumidificationMode.Left = 2.25F;
            this.fldHumidificationMode.Name = "fldHumidificationMode";
            resources.ApplyResources(this.fldHumidificationMode, "fldHumidificationMode");
            this.fldHumidificationMode.Top = 0F;
            this.fldHumidificationMode.Width = 1.875F;
            // 
            // lblHumidifierSetting1
            // 
            this.lblHumidifierSetting1.Border.BottomColor = System.Drawing.Color.Black;
            this.lblHumidifierSetting1.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblHumidifierSetting1.Border.LeftColor = System.Drawing.Color.Black;
            this.lblHumidifierSetting1.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblHumidifierSetting1.Border.RightColor = System.Drawing.Color.Black;
            this.lblHumidifierSetting1.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblHumidifierSetting1.Border.TopColor = System.Drawing.Color.Black;
            this.lblHumidifierSetting1.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblHumidifierSetting1.Height = 0.188F;
            this.lblHumidifierSetting1.HyperLink = null;
            this.lblHumidifierSetting1.Left = 0F;
            this.lblHumidifierSetting1.Name = "lblHumidifierSetting1";
            resources.ApplyResources(this.lblHumidifierSetting1, "lblHumidifierSetting1");
            this.lblHumidifierSetting1.Top = 0.1875F;
            this.lblHumidifierSetting1.Width = 2.2F;
            // 
            // fldHumidifierSetting1
            // 
            this.fldHumidifierSetting1.Border.BottomColor = System.Drawing.Color.Black;
            this.fldHumidifierSetting1.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldHumidifierSetting1.Border.LeftColor = System.Drawing.Color.Black;
            this.fldHumidifierSetting1.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldHumidifierSetting1.Border.RightColor = System.Drawing.Color.Black;
            this.fldHumidifierSetting1.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldHumidifierSetting1.Border.TopColor = System.Drawing.Color.Black;
            this.fldHumidifierSetting1.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldHumidifierSetting1.Height = 0.188F;
            this.fldHumidifierSetting1.HyperLink = null;
            this.fldHumidifierSetting1.Left = 2.25F;
            this.fldHumidifierSetting1.Name = "fldHumidifierSetting1";
            resources.ApplyResources(this.fldHumidifierSetting1, "fldHumidifierSetting1");
            this.fldHumidifierSetting1.Top = 0.1875F;
            this.fldHumidifierSetting1.Width = 1.875F;
            // 
            // fldHumidifierSetting2
            // 
            this.fldHumidifierSetting2.Border.BottomColor = System.Drawing.Color.Black;
            this.fldHumidifierSetting2.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldHumidifierSetting2.Border.LeftColor = System.Drawing.Color.Black;
            this.fldHumidifierSetting2.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldHumidifierSetting2.Border.RightColor = System.Drawing.Color.Black;
            this.fldHumidifierSetting2.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldHumidifierSetting2.Border.TopColor = System.Drawing.Color.Black;
            this.fldHumidifierSetting2.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldHumidifierSetting2.Height = 0.188F;
            this.fldHumidifierSetting2.HyperLink = null;
            this.fldHumidifierSetting2.Left = 2.25F;
            this.fldHumidifierSetting2.Name = "fldHumidifierSetting2";
            resources.ApplyResources(this.fldHumidifierSetting2, "fldHumidifierSetting2");
            this.fldHumidifierSetting2.Top = 0.375F;
            this.fldHumidifierSetting2.Width = 1.875F;
            // 
            // lblHumidificationMode
            // 
            this.lblHumidificationMode.Border.BottomColor = System.Drawing.Color.Black;
            this.lblHumidificationMode.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblHumidificationMode.Border.LeftColor = System.Drawing.Color.Black;
            this.lblHumidificationMode.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblHumidificationMode.Border.RightColor = System.Drawing.Color.Black;
            this.lblHumidificationMode.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblHumidificationMode.Border.TopColor = System.Drawing.Color.Black;
            this.lblHumidificationMode.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblHumidificationMode.Height = 0.188F;
            this.lblHumidificationMode.HyperLink = null;
            this.lblHumidificationMode.Left = 0F;
            this.lblHumidificationMode.Name = "lblHumidificationMode";
            resources.ApplyResources(this.lblHumidificationMode, "lblHumidificationMode");
            this.lblHumidificationMode.Top = 0F;
            this.lblHumidificationMode.Width = 2.2F;
            // 
            // lblCPAPMode
            // 
            this.lblCPAPMode.Border.BottomColor = System.Drawing.Color.Black;
            this.lblCPAPMode.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblCPAPMode.Border.LeftColor = System.Drawing.Color.Black;
            this.lblCPAPMode.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblCPAPMode.Border.RightColor = System.Drawing.Color.Black;
            this.lblCPAPMode.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblCPAPMode.Border.TopColor = System.Drawing.Color.Black;
            this.lblCPAPMode.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblCPAPMode.Height = 0.188F;
            this.lblCPAPMode.HyperLink = null;
            this.lblCPAPMode.Left = 0F;
            this.lblCPAPMode.Name = "lblCPAPMode";
            resources.ApplyResources(this.lblCPAPMode, "lblCPAPMode");
            this.lblCPAPMode.Top = 0.375F;
            this.lblCPAPMode.Width = 2.2F;
            // 
            // lblCPAPSettings
            // 
            this.lblCPAPSettings.Border.BottomColor = System.Drawing.Color.Black;
            this.lblCPAPSettings.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblCPAPSettings.Border.LeftColor = System.Drawing.Color.Black;
            this.lblCPAPSettings.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblCPAPSettings.Border.RightColor = System.Drawing.Color.Black;
            this.lblCPAPSettings.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblCPAPSettings.Border.TopColor = System.Drawing.Color.Black;
            this.lblCPAPSettings.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblCPAPSettings.Height = 0.1875F;
            this.lblCPAPSettings.HyperLink = null;
            this.lblCPAPSettings.Left = 0F;
            this.lblCPAPSettings.Name = "lblCPAPSettings";
            resources.ApplyResources(this.lblCPAPSettings, "lblCPAPSettings");
            this.lblCPAPSettings.Top = 0.125F;
            this.lblCPAPSettings.Width = 3.25F;
            // 
            // fldCPAPMode
            // 
            this.fldCPAPMode.Border.BottomColor = System.Drawing.Color.Black;
            this.fldCPAPMode.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldCPAPMode.Border.LeftColor = System.Drawing.Color.Black;
            this.fldCPAPMode.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldCPAPMode.Border.RightColor = System.Drawing.Color.Black;
            this.fldCPAPMode.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldCPAPMode.Border.TopColor = System.Drawing.Color.Black;
            this.fldCPAPMode.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldCPAPMode.Height = 0.188F;
            this.fldCPAPMode.HyperLink = null;
            this.fldCPAPMode.Left = 2.25F;
            this.fldCPAPMode.Name = "fldCPAPMode";
            resources.ApplyResources(this.fldCPAPMode, "fldCPAPMode");
            this.fldCPAPMode.Text = null;
            this.fldCPAPMode.Top = 0.375F;
            this.fldCPAPMode.Width = 2.063F;
            // 
            // lblCPAP
            // 
            this.lblCPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.lblCPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblCPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.lblCPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblCPAP.Border.RightColor = System.Drawing.Color.Black;
            this.lblCPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblCPAP.Border.TopColor = System.Drawing.Color.Black;
            this.lblCPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblCPAP.Height = 0.188F;
            this.lblCPAP.HyperLink = null;
            this.lblCPAP.Left = 0F;
            this.lblCPAP.Name = "lblCPAP";
            resources.ApplyResources(this.lblCPAP, "lblCPAP");
            this.lblCPAP.Top = 0.5625F;
            this.lblCPAP.Width = 2.2F;
            // 
            // fldCPAP
            // 
            this.fldCPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.fldCPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldCPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.fldCPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldCPAP.Border.RightColor = System.Drawing.Color.Black;
            this.fldCPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldCPAP.Border.TopColor = System.Drawing.Color.Black;
            this.fldCPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldCPAP.Height = 0.188F;
            this.fldCPAP.HyperLink = null;
            this.fldCPAP.Left = 2.25F;
            this.fldCPAP.Name = "fldCPAP";
            resources.ApplyResources(this.fldCPAP, "fldCPAP");
            this.fldCPAP.Text = null;
            this.fldCPAP.Top = 0.5625F;
            this.fldCPAP.Width = 1.313F;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Height = 0F;
            this.detail.Name = "detail";
            // 
            // aVAPSnotEnabledSettings
            // 
            this.aVAPSnotEnabledSettings.CanShrink = true;
            this.aVAPSnotEnabledSettings.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblAVAPSNotEnabledMode,
            this.lblAVAPSnotenabled,
            this.fldAVAPSNotEnabledMode,
            this.lblIPAP,
            this.fldIPAP,
            this.lblAVAPSnotEnabledEPAP,
            this.fldAVAPSNotEnabledEPAP,
            this.lblAVAPSNotEnabledBreathRate,
            this.fldAVAPSNotEnabledBreathRate,
            this.line8});
            this.aVAPSnotEnabledSettings.Height = 1.302083F;
            this.aVAPSnotEnabledSettings.Name = "aVAPSnotEnabledSettings";
            this.aVAPSnotEnabledSettings.Visible = false;
            // 
            // line8
            // 
            this.line8.Border.BottomColor = System.Drawing.Color.Black;
            this.line8.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line8.Border.LeftColor = System.Drawing.Color.Black;
            this.line8.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line8.Border.RightColor = System.Drawing.Color.Black;
            this.line8.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line8.Border.TopColor = System.Drawing.Color.Black;
            this.line8.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line8.Height = 0F;
            this.line8.Left = 0F;
            this.line8.LineWeight = 1F;
            this.line8.Name = "line8";
            this.line8.Top = 0.3125F;
            this.line8.Width = 7.5F;
            this.line8.X1 = 0F;
            this.line8.X2 = 7.5F;
            this.line8.Y1 = 0.3125F;
            this.line8.Y2 = 0.3125F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
            this.groupFooter1.Visible = false;
            // 
            // aVAPSEnabledSettings
            // 
            this.aVAPSEnabledSettings.CanShrink = true;
            this.aVAPSEnabledSettings.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblAVAPSenabled,
            this.lblAVAPSEnabledMode,
            this.fldAVAPSEnabledMode,
            this.lblMaxIPAP,
            this.fldMaxIPAP,
            this.lblMinIPAP,
            this.fldMinIPAP,
            this.lblAVAPSEnabledEPAP,
            this.fldAVAPSEnabledEPAP,
            this.lblTidalVolume,
            this.fldTargetTidalVolume,
            this.lblAVAPSEnabledBreathRate,
            this.fldAVAPSEnabledBreathRate,
            this.line2});
            this.aVAPSEnabledSettings.Height = 1.78125F;
            this.aVAPSEnabledSettings.Name = "aVAPSEnabledSettings";
            this.aVAPSEnabledSettings.Visible = false;
            // 
            // line2
            // 
            this.line2.Border.BottomColor = System.Drawing.Color.Black;
            this.line2.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line2.Border.LeftColor = System.Drawing.Color.Black;
            this.line2.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line2.Border.RightColor = System.Drawing.Color.Black;
            this.line2.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line2.Border.TopColor = System.Drawing.Color.Black;
            this.line2.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line2.Height = 0F;
            this.line2.Left = 0F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.3125F;
            this.line2.Width = 7.5F;
            this.line2.X1 = 0F;
            this.line2.X2 = 7.5F;
            this.line2.Y1 = 0.3125F;
            this.line2.Y2 = 0.3125F;
            // 
            // groupFooter2
            // 
            this.groupFooter2.Height = 0F;
            this.groupFooter2.Name = "groupFooter2";
            this.groupFooter2.Visible = false;
            // 
            // HumidifierSettings
            // 
            this.HumidifierSettings.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblHumidifierSetting2,
            this.fldHumidificationMode,
            this.lblHumidifierSetting1,
            this.fldHumidifierSetting1,
            this.fldHumidifierSetting2,
            this.lblHumidificationMode});
            this.HumidifierSettings.Height = 0.6666667F;
            this.HumidifierSettings.Name = "HumidifierSettings";
            // 
            // groupFooter3
            // 
            this.groupFooter3.Height = 0F;
            this.groupFooter3.Name = "groupFooter3";
            // 
            // cpapNotAvapsSettings
            // 
            this.cpapNotAvapsSettings.CanShrink = true;
            this.cpapNotAvapsSettings.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblCPAPMode,
            this.lblCPAPSettings,
            this.fldCPAPMode,
            this.lblCPAP,
            this.fldCPAP,
            this.line1});
            this.cpapNotAvapsSettings.Height = 0.90625F;
            this.cpapNotAvapsSettings.Name = "cpapNotAvapsSettings";
            // 
            // line1
            // 
            this.line1.Border.BottomColor = System.Drawing.Color.Black;
            this.line1.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line1.Border.LeftColor = System.Drawing.Color.Black;
            this.line1.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line1.Border.RightColor = System.Drawing.Color.Black;
            this.line1.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line1.Border.TopColor = System.Drawing.Color.Black;
            this.line1.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line1.Height = 0F;
            this.line1.Left = 0F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.3125F;
            this.line1.Width = 7.5F;
            this.line1.X1 = 0F;
            this.line1.X2 = 7.5F;
            this.line1.Y1 = 0.3125F;
            this.line1.Y2 = 0.3125F;
            // 
            // groupFooter4
            // 
            this.groupFooter4.Height = 0.25F;
            this.groupFooter4.Name = "groupFooter4";
            // 
            // YodaSummaryReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.aVAPSnotEnabledSettings);
            this.Sections.Add(this.cpapNotAvapsSettings);
            this.Sections.Add(this.aVAPSEnabledSettings);
            this.Sections.Add(this.HumidifierSettings);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter3);
            this.Sections.Add(this.groupFooter2);
            this.Sections.Add(this.groupFooter4);
            this.Sections.Add(this.groupFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
                        "-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
                        "lic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.YodaSummaryReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSNotEnabledMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSnotenabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAVAPSNotEnabledMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldIPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSnotEnabledEPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAVAPSNotEnabledEPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSNotEnabledBreathRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAVAPSNotEnabledBreathRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSenabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSEnabledMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAVAPSEnabledMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxIPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldMaxIPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMinIPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldMinIPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSEnabledEPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAVAPSEnabledEPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTidalVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldTargetTidalVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSEnabledBreathRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAVAPSEnabledBreathRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHumidifierSetting2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldHumidificationMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHumidifierSetting1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldHumidifierSetting1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldHumidifierSetting2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHumidificationMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCPAPMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCPAPSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldCPAPMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldCPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
        public YodaSummaryReport()
        {
            InitializeComponent();
        }

        public YodaSummaryReport(VentYodaSynchronyPlusReportLogic logic)
            : this()
        {
            _reportLogic = logic;
        }
    }
}
