/*
 * Checks the extension methods on TherapyModes that sort a mode into device families, the display
 * mode each mode is shown under, and one value from IntendedLeakTable. Each theory row pairs one
 * mode with its expected answers, so adding a mode or moving it between families means adding or
 * editing a row.
 */
using CalveLin.TherapyDataContainers;
using CalveLin.TherapyDataContainers.DataParsing.Common;
using CalveLin.TherapyDataContainers.Utilities;
using Xunit;

namespace CalveLin.ActiveReports.Therapy.Tests
{
    /// <summary>
    /// The therapy-mode families and the intended-leak table the reports rest on (CalveLin.TherapyDataContainers).
    /// </summary>
    public class TherapyModeRulesTests
    {
        /// <summary>
        /// IsCPAPMode is the only family check here that takes variant flags. Passing None tests
        /// the mode with no variant.
        /// </summary>
        private const TherapyModeVariantFlags None = TherapyModeVariantFlags.None;

        /// <summary>
        /// The families overlap: Bpap_PC_ST is in both the BiPAP and vent bi-level families, and
        /// every row after the first two also counts as bi-level. Flex is true only for the CPAP,
        /// Auto_CPAP, BiLevel and Auto_BiLevel rows.
        /// </summary>
        [Theory]
        // mode,                                 CPAP,  autoCPAP, BiPAP, ventBiLevel, autoBiPAP, ASV,  AVAPS, bi-level, Flex
        [InlineData(TherapyModes.CPAP,            true,  false,    false, false,       false,     false, false, false,    true)]
        [InlineData(TherapyModes.Auto_CPAP,       false, true,     false, false,       false,     false, false, false,    true)]
        [InlineData(TherapyModes.BiLevel,         false, false,    true,  false,       false,     false, false, true,     true)]
        [InlineData(TherapyModes.Bpap_PC_ST,      false, false,    true,  true,        false,     false, false, true,     false)]
        [InlineData(TherapyModes.PC,              false, false,    false, true,        false,     false, false, true,     false)]
        [InlineData(TherapyModes.Auto_BiLevel,    false, false,    false, false,       true,      false, false, true,     true)]
        [InlineData(TherapyModes.ASVAuto,         false, false,    false, false,       false,     true,  false, true,     false)]
        [InlineData(TherapyModes.AVAPS_AE,        false, false,    false, false,       false,     false, true,  true,     false)]
        public void EachModeBelongsToItsFamilies(TherapyModes mode, bool cpap, bool autoCpap, bool biPap, bool ventBiLevel,
                                                  bool autoBiPap, bool asv, bool avaps, bool biLevel, bool flex)
        {
            // Each family is asserted both ways, so a mode wrongly added to a family fails as
            // surely as one left out of it.
            Assert.Equal(cpap, mode.IsCPAPMode(None));
            Assert.Equal(autoCpap, mode.IsAutoCPAPMode());
            Assert.Equal(biPap, mode.IsBiPAPMode());
            Assert.Equal(ventBiLevel, mode.IsVentBiLevelMode());
            Assert.Equal(autoBiPap, mode.IsAutoBiPAPMode());
            Assert.Equal(asv, mode.IsASVMode());
            Assert.Equal(avaps, mode.IsAVAPSMode());
            Assert.Equal(biLevel, mode.IsBiLevelMode());
            Assert.Equal(flex, mode.IsFlexMode());
        }

        [Theory]
        [InlineData(TherapyModes.Bpap_S, TherapyModes.BiLevel)]
        [InlineData(TherapyModes.T_with_Backup, TherapyModes.BiLevelST)]
        [InlineData(TherapyModes.PSVAutoFixEPAP, TherapyModes.AutoBiLevel)]
        [InlineData(TherapyModes.AUTOSV, TherapyModes.ASV)]
        public void ModesAreShownUnderTheirFamilyName(TherapyModes mode, TherapyModes displayMode)
        {
            // Several modes share one display mode, so a report shows, for example, Bpap_S under
            // BiLevel and AUTOSV under ASV.
            Assert.Equal(displayMode, mode.GetDisplayMode());
        }

        [Fact]
        public void IntendedLeakIsInterpolatedFromTheMaskTable()
        {
            // The leak read at a pressure of 11 is compared after rounding to two decimals, so
            // float rounding of 33.1f does not matter.
            Assert.Equal(33.1f, IntendedLeakTable.GetIntendedLeakAtPressure(11f), 2);
        }
    }
}
