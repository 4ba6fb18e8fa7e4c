namespace CalveLin.TherapyDataContainers
{
    /// <summary>
    /// The therapy modes the devices report. Names are kept as each device family spells them,
    /// so some differ only in case (Cpap/CPAP, Auto/AUTO, ...); every name has its own value.
    /// The names are listed by therapy family, and TherapyModeUtilities reads each family as the run from its first
    /// to its last name: a new name goes inside its family's run.
    /// </summary>
    public enum TherapyModes
    {
        // Status, checks and recordings without a therapy family
        Unknown, Unspecified, NotDetected, NoMapping, DataRecording_Off, Faults, MaskCheck, SmartStart, ObservationalMode, SESSION,
        Titration,

        // CPAP
        Cpap, CPAP, CPAP_Mode, ComplianceCPAP, AllowanceCpap, CPAPPlus, CPAP_FLEX, CPAPCFLEX, CPAPAFLEX, CPAPPLUSCFLEX, PFLEX,
        CPAP_RAMP, CPAP_SOFT, CPAP_SP, CPAP_ST, CPAP_ES, CPAP_AUTO_RAMP, CPAP_con_BiFlex_C, CPAP_Trial, EZEXHALE, EPAP_FIXED,
        SinglePAP, SinglePap_Plus, Standard, StartTrial, CustomF960CPAPChoice,

        // CPAP check
        CPAP_Check, CPAP_CHECK, CPAPCheck, CheckAutoEZ, CheckAutoS, CheckAutoSinglePlus,

        // Auto CPAP
        Auto, AUTO, Auto_CPAP, AUTO_CPAP, AutoCPAP, CPAP_Auto, CPAPAuto, CPAPAutoSoftPressureRelief, APAP, Auto_APAP, Pro_APAP, PRO,
        AUTO_PRO, Auto_CPAP_AFlex, Auto_CPAP_PFlex, AutoAdjustCPAP, AutoSet, AutoSetForWomen, AutoSetMid, AutoSetSensitive, AutoSetStiff,
        AutoSelective, AutoSensitive, AutoStandard, AutoGentle, AutoGeneric, MyAirAutoSet, MyAirAutoSetForWomen, XPAP_AUTO, CPAPPLUSAUTO,
        CustomF960CPAPAuto, AUTOTRIAC, AUTOTRIACforAirfit_P10, S_Auto_CPAP, AutoPlusCPAP, PCAutoCPAP, APAPPlusCPAP,
        ThreeLevelAPAPPlusCPAP, PCCPAPPlusAutoForAutoPlusCPAP, Titration_Auto,

        // Auto trial
        Auto_Trial, AUTO_TRIAL,

        // Spontaneous bi-level
        BiLevel, BILEVEL, Bipap, Bpap, Bpap_S, BiLevelPlus, BILEVEL_S, BILEVEL_S_CHECK, S, S_A, SpontBilevel, SoftBilevel,
        FIXEDBILEVEL, CflexBipap, VPAPS, VPAPSPAW, CustomF960BilevelS, CustomF760SpontBiPAP, BiPAPAssured, Bpap_Trial, Bpap_CO,
        IPAP_FIXED, PSVFixEPAP, PSVFixPressure,

        // Ventilator bi-level (backup rate, timed, pressure or volume control)
        Bpap_A, Bpap_PC, Bpap_PC_Backup, Bpap_PC_Backup_PC, Bpap_PC_Backup_ST, Bpap_PC_CS, Bpap_PC_ST, Bpap_PC_ST_BACKUP, Bpap_PS,
        Bpap_PSpV, Bpap_ST, Bpap_ST_BACKUP, Bpap_ST_PS, Bpap_ST_VS, Bpap_V, Bpap_V_Backup_PC, Bpap_V_Backup_V, Bpap_VpS,
        Bpap_VpS_IPAP_EPAP, Bpap_VS, PAC, BILEVEL_PAC, PCAPAc, PCOpenLoop,
        S_T, S_T_S, S_T_BACKUP, ST_A, T_with_Backup, T_with_Backup_A, Timed, TimedBilevel, TimedBreathSpontBilevel,
        S_with_Backup, S_with_Backup_A, BiLevelST, BILEVELST, BILEVEL_ST, BILEVEL_T, BILEVEL_STTS, BILEVEL_ASTS, BILEVEL_CHILDTS,
        VPAPST, VPAPSST, VPAPTI, CustomF960BilevelST, CustomF960BilevelT, CustomF760SpontTimedBiPAP, CustomF760NIV,
        CustomF760BackupRate, MODE_NIV, VENT_AC, PAV, Other_BackupPressure, STASIMO,

        // Ventilator modes of their own (pressure control, spontaneous/timed, timed), not fixed-pressure bi-level
        PC, ST_AT_PC, ST_PC_PS, Auto_PC_PS, CPAP_Timed_PC, ST, T, STASAvNPPV, STiAVNPPV,

        // Auto bi-level (auto EPAP, auto pressure support)
        Auto_BiLevel, AutoBiLevel, AutoBipap, AutoBipapBSL, BiPAPAutoBiLevel, BiPAPAutoBiLevelHybrid, Auto_EPAP, Auto_EPAP_CFLEX,
        AutoEPAP, AutoEPAPPlusST, AutoEPAPPlusT, AutoST, AutoST_eFlex, AutoPlusST, VPAPauto, PCAutoEPAPPlusST, APSV, APSVPlusCPAP,
        APSVSTPlusCPAP, APSVTPlusCPAP, PSVAutoEPAP, PSVAutoFixEPAP,

        // ASV
        ASV, ASVAuto, AsvAuto, ASVAutoCPAP, ASVAutoEPAPPlusST, ASVAutoEPAPPlusT, ASVAutoPlusCPAP, ASVAutoPlusST, ASVAutoPlusT,
        ASVCPAP, ASVFlexIPAP, ASV4Flex, AsvPlus, AUTOSV, AUTOSV_ESDT, AUTOSV_ESDTPLUS, AUTOSV_ESDTPSST, AUTOSV_PLUS, AUTOTRIAC_ASV,
        XPAP_AUTO_AASV, SinglePap_PlusAsv, CustomF760ASVAuto, CustomF960ASVAuto, PCASVAutoPlusCPAP, BIPAPAutoSV4WithFlex, ASV_VAPS,
        ST_ASV_VAPS, VAPCPAP,

        // AVAPS and other volume-targeted modes
        AVAPS, AVAPS_A, AVAPS_PS, AVAPS_ST, AVAPS_Continuous, AVAPS_VENT_AC, INVASIVE_AVAPS, AutoST_AVAPS, AutoBipapVAPS,
        BILEVEL_AVAPS, S_T_AVAPS, CPAP_Spontaneous_AVAPS, Bpap_Spontaneous_AVAPS, MyAirAVAPS, STASAvAPS, STiAVAPS, PCAVAPSPlusCPAP,
        PCChoicePlusAVAPS, Other_BackupPrssureAVAPS, ASV_VOLUME_GUARANTEE_ST_ENABLED_VG4N, ASV_VOLUME_GUARANTEE_ST_ENABLED_VGTN,
        ASV_PRESSURE_AND_VG_MODIFICATION_S_ENABLED_VG4, ASV_PRESSURE_AND_VG_MODIFICATION_S_T_ENABLED_VG4Y,
        VAPS, iVAPS, iVAPS_Incomplete, OsciAir_TidalVolume,
        AVAPS_AE, AVAPSAE, AVAPS_AE_VENT_AC, Other_BackupPrssureAVAPS_AE,

        // Other therapies
        SoftPAP, Shift_PAP, WHISPER_LINK, HA, AMG, ASTRIM, Spirit_Mode, DeviceFirmwareUpdateBiLevel, VAuto, CVAuto,
        SplitNasalPillow, SmallVPAP, CHILDS9VPAP, CustomF960SplitNight, HighFlowNasalCannula, OXYGEN_HIGH_FLOW
    }
}
