using System;
using System.Collections.Generic;
using System.Globalization;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Therapy.Properties;
using CalveLin.TherapyDataContainers;
using CalveLin.TherapyDataContainers.PSTD;

namespace CalveLin.ActiveReports.Therapy.BL
{
    /// <summary>
    /// Statistics lookups and setting texts shared by the summary reports that are not given a TherapyDataReportLogic
    /// of their own (the static counterparts of TherapyDataReportLogic's instance methods).
    /// </summary>
    internal static class CommonReportUtilityFunctions
    {
        /// <summary>
        /// Formats an average with the given number of decimal places.
        /// </summary>
        public static string FormatAverage(float value, int decimalPlaces)
        {
            // The "N" format uses the current culture and adds group separators, so 1234.5 with 2
            // places gives "1,234.50" under an English culture.
            return value.ToString(@"N" + decimalPlaces.ToString());
        }

        /// <summary>
        /// Gets a statistic of a group, never below zero; zero when the group does not exist.
        /// </summary>
        /// <exception cref="SystemException">The group does not hold the statistic.</exception>
        public static float GetFloatStatistic(StatisticType type, IDictionary<StatisticGroup, IDictionary<StatisticType, ISummaryStatistic>> statisticGroups, StatisticGroup group)
        {
            IDictionary<StatisticType, ISummaryStatistic> statistics;
            // A missing group counts as zero, but a missing statistic in a group that does exist
            // throws below.
            if (!statisticGroups.TryGetValue(group, out statistics))
            {
                return 0;
            }

            ISummaryStatistic stat;
            if (!statistics.TryGetValue(type, out stat))
            {
                throw new SystemException(String.Format(CultureInfo.CurrentCulture, "Invalid StatisticType {0} specified for StatisticGroup {1}", type, group));
            }

            // Negative values are reported as 0, e.g. -2.5 gives 0.
            var value = (float)stat.StatisticValue;
            return value >= 0 ? value : 0;
        }

        /// <summary>
        /// Gets the value recorded for the session, or -1 when there is none.
        /// </summary>
        public static float GetLastValue(SessionInfo sessionInfo, IDictionary<DateTime, float> values)
        {
            float value;
            // The lookup needs an exact match on the session start time. A null dictionary also
            // gives -1, so callers can tell "no value" from a real 0.
            return values != null && values.TryGetValue(sessionInfo.StartTime, out value) ? value : -1;
        }

        /// <summary>
        /// Gets the text of a backup breath rate setting: -1 not available, 0 off, 1 auto where the device has an
        /// automatic rate, otherwise the rate.
        /// </summary>
        public static string GetStringBackUpRateSetting(int setting, bool hasAutoRate)
        {
            switch (setting)
            {
                case -1:
                    return Resources.NA;
                case 0:
                    return Resources.BackupRateSetting_Off;
                case 1:
                    // Without an automatic rate, 1 is a real rate and prints as "1" followed by
                    // the BPM text.
                    return hasAutoRate ? Resources.BackupRateSetting_Auto : setting + Resources.BPM;
                default:
                    return setting + Resources.BPM;
            }
        }

        /// <summary>
        /// Gets the text of a humidifier grade, tube temperature or humidity level setting: -1 not available, 0 off.
        /// </summary>
        public static string GetStringHumidifierSetting(int setting)
        {
            switch (setting)
            {
                case -1:
                    return Resources.NA;
                case 0:
                    // Off is shown with the backup rate Off text; there is no separate humidifier
                    // text for it.
                    return Resources.BackupRateSetting_Off;
                default:
                    return setting.ToString(CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Gets the name of a humidification method.
        /// </summary>
        public static string GetStringHumidificationMethodSetting(HumidificationMethod method)
        {
            // Several device values share one text, and any value not listed here shows as not
            // available.
            switch (method)
            {
                case HumidificationMethod.None:
                case HumidificationMethod.HumidifierNotInstalled:
                case HumidificationMethod.Disconnected:
                    return Resources.NoHumidification;
                case HumidificationMethod.Classic:
                case HumidificationMethod.ClimateLine:
                    return Resources.HumidificationMode_C;
                case HumidificationMethod.SystemOne:
                    return Resources.HumidificationMode_SO;
                case HumidificationMethod.FIXED:
                case HumidificationMethod.HumidifierOnly:
                    return Resources.HumidificationMode_F;
                case HumidificationMethod.ADAPTIVE:
                    return Resources.HumidificationMode_A;
                case HumidificationMethod.HeatedTubeHumidifier:
                case HumidificationMethod.HeatedTube:
                case HumidificationMethod.HEATED_TUBE:
                case HumidificationMethod.HumidifierFollower:
                    return Resources.HumidificationMode_HT;
                case HumidificationMethod.Passover:
                    return Resources.HumidificationMode_Passover;
                case HumidificationMethod.HumidAire:
                    return Resources.PassiveHumidification;
                case HumidificationMethod.Error:
                    return Resources.HumidificationMethod_Error;
                default:
                    return Resources.NA;
            }
        }
    }
}
