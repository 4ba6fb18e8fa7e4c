namespace CalveLin.TherapyDataContainers.DataParsing.Common
{
    /// <summary>
    /// Sorts therapy modes into their families (see the order of TherapyModes) and tells how a mode is shown.
    /// </summary>
    public static class TherapyModeUtilities
    {
        /// <summary>
        /// True when the flags contain all of the given flags.
        /// </summary>
        public static bool Has(this TherapyModeVariantFlags flags, TherapyModeVariantFlags flag)
        {
            return (flags & flag) == flag;
        }

        /// <summary>
        /// Fixed-pressure CPAP, unless the session runs it as a CPAP check or an auto trial.
        /// </summary>
        public static bool IsCPAPMode(this TherapyModes mode, TherapyModeVariantFlags variant)
        {
            return IsCpapFamily(mode) && !variant.Has(TherapyModeVariantFlags.CpapCheckMode) && !variant.Has(TherapyModeVariantFlags.AutoTrial);
        }

        /// <summary>
        /// CPAP check (CPAP adjusted from the recorded nights): a CPAP-check mode, or CPAP run with the CPAP-check variant.
        /// </summary>
        public static bool IsCPAPCheckMode(this TherapyModes mode, TherapyModeVariantFlags variant)
        {
            return Between(mode, TherapyModes.CPAP_Check, TherapyModes.CheckAutoSinglePlus)
                || (IsCpapFamily(mode) && variant.Has(TherapyModeVariantFlags.CpapCheckMode));
        }

        public static bool IsAutoCPAPMode(this TherapyModes mode)
        {
            return Between(mode, TherapyModes.Auto, TherapyModes.Titration_Auto);
        }

        /// <summary>
        /// Auto trial: an auto-trial mode, or CPAP or auto CPAP run with the auto-trial variant.
        /// </summary>
        public static bool IsAutoTrialMode(this TherapyModes mode, TherapyModeVariantFlags variant)
        {
            return Between(mode, TherapyModes.Auto_Trial, TherapyModes.AUTO_TRIAL)
                || ((IsCpapFamily(mode) || mode.IsAutoCPAPMode()) && variant.Has(TherapyModeVariantFlags.AutoTrial));
        }

        /// <summary>
        /// Fixed-pressure bi-level, spontaneous or ventilator (not the ventilator modes of their own, PC, ST, T and the like).
        /// </summary>
        public static bool IsBiPAPMode(this TherapyModes mode)
        {
            return Between(mode, TherapyModes.BiLevel, TherapyModes.STASIMO);
        }

        /// <summary>
        /// Ventilator bi-level: backup rate, timed, pressure or volume controlled breaths.
        /// </summary>
        public static bool IsVentBiLevelMode(this TherapyModes mode)
        {
            return Between(mode, TherapyModes.Bpap_A, TherapyModes.STiAVNPPV);
        }

        public static bool IsAutoBiPAPMode(this TherapyModes mode)
        {
            return Between(mode, TherapyModes.Auto_BiLevel, TherapyModes.PSVAutoFixEPAP);
        }

        public static bool IsASVMode(this TherapyModes mode)
        {
            return Between(mode, TherapyModes.ASV, TherapyModes.VAPCPAP);
        }

        /// <summary>
        /// AVAPS and the other volume-targeted modes, AVAPS-AE included.
        /// </summary>
        public static bool IsAVAPSMode(this TherapyModes mode)
        {
            return Between(mode, TherapyModes.AVAPS, TherapyModes.Other_BackupPrssureAVAPS_AE);
        }

        /// <summary>
        /// Any therapy with two pressure levels: bi-level, auto bi-level, ASV or AVAPS.
        /// </summary>
        public static bool IsBiLevelMode(this TherapyModes mode)
        {
            return mode.IsBiPAPMode() || mode.IsVentBiLevelMode() || mode.IsAutoBiPAPMode() || mode.IsASVMode() || mode.IsAVAPSMode();
        }

        /// <summary>
        /// Sleep-therapy modes that carry the Flex comfort setting (not the ventilator, ASV or AVAPS modes, apart from the
        /// ASV modes with Flex and the tidal-volume mode of the Flex devices).
        /// </summary>
        public static bool IsFlexMode(this TherapyModes mode)
        {
            switch (mode)
            {
                case TherapyModes.ASV4Flex:
                case TherapyModes.ASVFlexIPAP:
                case TherapyModes.BIPAPAutoSV4WithFlex:
                case TherapyModes.OsciAir_TidalVolume:
                    return true;
                default:
                    return Between(mode, TherapyModes.Cpap, TherapyModes.PSVFixPressure) || mode.IsAutoBiPAPMode();
            }
        }

        /// <summary>
        /// The mode under which a mode is shown (its family's name; the report texts are "TherapyMode_" + that name).
        /// </summary>
        public static TherapyModes GetDisplayMode(this TherapyModes mode)
        {
            if (mode == TherapyModes.S)
            {
                return TherapyModes.S;
            }

            if (Between(mode, TherapyModes.VAPS, TherapyModes.OsciAir_TidalVolume))
            {
                return TherapyModes.VAPS;
            }

            if (IsCpapFamily(mode))
            {
                return TherapyModes.CPAP;
            }

            if (Between(mode, TherapyModes.CPAP_Check, TherapyModes.CheckAutoSinglePlus))
            {
                return TherapyModes.CPAPCheck;
            }

            if (mode.IsAutoCPAPMode() || Between(mode, TherapyModes.Auto_Trial, TherapyModes.AUTO_TRIAL))
            {
                return TherapyModes.AutoCPAP;
            }

            if (mode.IsVentBiLevelMode())
            {
                return TherapyModes.BiLevelST;
            }

            if (mode.IsBiPAPMode())
            {
                return TherapyModes.BiLevel;
            }

            if (mode.IsAutoBiPAPMode())
            {
                return TherapyModes.AutoBiLevel;
            }

            if (mode.IsASVMode())
            {
                return TherapyModes.ASV;
            }

            if (Between(mode, TherapyModes.AVAPS_AE, TherapyModes.Other_BackupPrssureAVAPS_AE))
            {
                return TherapyModes.AVAPS_AE;
            }

            if (mode.IsAVAPSMode())
            {
                return TherapyModes.BiLevelST;
            }

            return mode;
        }

        private static bool IsCpapFamily(TherapyModes mode)
        {
            return Between(mode, TherapyModes.Cpap, TherapyModes.CustomF960CPAPChoice);
        }

        private static bool Between(TherapyModes mode, TherapyModes first, TherapyModes last)
        {
            return mode >= first && mode <= last;
        }
    }
}
