using System.ComponentModel;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

namespace CalveLin.ActiveReports.Therapy.Summary
{
    /// <summary>
    /// Designer support shared by the one-page summary sections: a title over rows of a label, its value and a rule,
    /// on a 7.5 inch wide section.
    /// </summary>
    internal static class SummaryReportLayout
    {
        /// <summary>
        /// Height of one row of the summary, in inches.
        /// </summary>
        public const float RowHeight = 0.2F;

        /// <summary>
        /// Lays out the title and the rule under it.
        /// </summary>
        public static void InitializeTitle(ComponentResourceManager resources, Label title, Line line)
        {
            InitializeLabel(resources, title, 0F, 0F, 7.5F, 0.19F);
            InitializeLine(line, RowHeight);
        }

        /// <summary>
        /// Lays out row <paramref name="row"/> (0 is the first under the title): the label, its value and the rule under them.
        /// </summary>
        public static void InitializeRow(ComponentResourceManager resources, int row, Label label, Label field, Line line)
        {
            float top = RowHeight * (row + 1) + 0.02F;
            InitializeLabel(resources, label, 0.05F, top, 5F, 0.18F);
            InitializeLabel(resources, field, 5.5F, top, 1.95F, 0.18F);
            InitializeLine(line, RowHeight * (row + 2));
        }

        /// <summary>
        /// Sets the position and size of a label and applies its resources (its text) under its name.
        /// </summary>
        public static void InitializeLabel(ComponentResourceManager resources, Label label, float left, float top, float width, float height)
        {
            resources.ApplyResources(label, label.Name);
            label.HyperLink = null;
            label.Left = left;
            label.Top = top;
            label.Width = width;
            label.Height = height;
        }

        /// <summary>
        /// Lays out a rule across the section at <paramref name="top"/>.
        /// </summary>
        public static void InitializeLine(Line line, float top)
        {
            line.LineWeight = 1F;
            line.Left = 0F;
            line.Top = top;
            line.Width = 7.5F;
            line.Height = 0F;
            line.X1 = 0F;
            line.X2 = 7.5F;
            line.Y1 = top;
            line.Y2 = top;
        }

        /// <summary>
        /// Sets up a section report as a letter-size subreport with the given sections and the reports' styles.
        /// </summary>
        public static void InitializeReport(SectionReport report, params Section[] sections)
        {
            report.MasterReport = false;
            report.PageSettings.Margins.Bottom = 0F;
            report.PageSettings.Margins.Left = 0F;
            report.PageSettings.Margins.Right = 0F;
            report.PageSettings.Margins.Top = 0F;
            report.PageSettings.PaperHeight = 11F;
            report.PageSettings.PaperWidth = 8.5F;
            report.PrintWidth = 7.5F;
            foreach (Section section in sections)
            {
                report.Sections.Add(section);
            }

            report.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            report.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            report.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            report.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
        }
    }
}
