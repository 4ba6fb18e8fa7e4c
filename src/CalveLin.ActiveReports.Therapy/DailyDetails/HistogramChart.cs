/*
 * Builds a pressure histogram table as a section report at runtime, made of labels and lines
 * placed in the single detail section. The public constructor stores a dictionary of cell values,
 * an enum type whose member names become the rows, a section that drops some rows, and an optional
 * cell name to highlight. InitializeChart then picks the pressure range from the enum's type name
 * and calls BuildDailyEvents, which moves a shared X/Y cursor (locationX, locationY) across and
 * down the grid. The detail's height is set from the final Y cursor, so the section is exactly as
 * tall as the drawn table.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;

namespace CalveLin.ActiveReports.Therapy.DailyDetails
{
    internal class HistogramChart : GrapeCity.ActiveReports.SectionReport
    {
        /// <summary>
        /// Member names supply each row's resource caption key ("lbl" + name) and part of each
        /// cell's value key. The Header row shows pressure numbers instead of values, and it is
        /// where column edge positions are collected.
        /// </summary>
        public enum CPAP { Header, MinutesAtPressure, PercentOfNight, FlowLimitation, Snore, NRAH, ObstructedAirwayApnea, ClearAirwayApnea, Hypopnea, RERA, AHI }
        public enum IPAP { Header, MinutesAtPressure, PercentOfNight, FlowLimitation, Snore, NRAH, RERA, Hypopnea }
        public enum EPAP { Header, MinutesAtPressure, PercentOfNight, FlowLimitation, NRAH, ObstructedAirwayApnea, ClearAirwayApnea, Snore }
      
        /// <summary>
        /// Keyed "fld" + type name + row name + pressure, e.g. "fldIPAPSnore12".
        /// </summary>
        private IDictionary<string, double> histogramValues;
        private Type histogramType;
        private HistogramSection section = HistogramSection.None;
        /// <summary>
        /// Name of a cell label added by BuildDailyEvents; when set, that cell's column is shaded
        /// and marked "90%" below the table.
        /// </summary>
        private string ninetyPctField = string.Empty;
        private float initialX;
        /// <summary>
        /// Top of the grid, below any title row; the vertical lines start here.
        /// </summary>
        private float initialY;
        /// <summary>
        /// Cursor, in inches, for the next control; BuildDailyEvents advances it as it adds
        /// controls.
        /// </summary>
        private float locationX;
        private float locationY;
        private float sizeX;
        private float sizeY;
        private float paddingX;
        private float cellSizeX;
        private float cellSizeY;
        private float titleSizeX;
        private float titleSizeY;
        /// <summary>
        /// Inclusive pressure range, with one value column per pressure.
        /// </summary>
        private int fromPressure;
        private int toPressure;

        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private System.ComponentModel.Container components = null;

        private HistogramChart()
        {
            InitializeComponent();
            Disposed += new EventHandler(ActiveReport3_Disposed);
        }

        /// <summary>
        /// The fields are assigned before InitializeChart because the layout reads all of them.
        /// </summary>
        public HistogramChart(IDictionary<string, double> values, string ninetyPct, Type type, HistogramSection section) : this()
        {
            histogramValues = values;
            histogramType = type;
            ninetyPctField = ninetyPct;
            this.section = section;
            InitializeChart();
        }

        private void InitializeChart()
        {
            initialX = 0;
            initialY = 0;
            locationX = 0.02f;
            locationY = 0;

            // Matched on the enum's simple name, so any other type gets the range 0..0, a single
            // value column.
            switch (histogramType.Name)
            {
                case "CPAP":
                     fromPressure = 4;
                     toPressure = 20;
                     break;
                case "IPAP":
                    fromPressure = 4;
                    toPressure = 25;
                    break;
                case "EPAP":
                    fromPressure = 4;
                    toPressure = 25;
                    break;
                default:
                    fromPressure = 0;
                    toPressure = 0;
                    break;
            }
            BuildDailyEvents();
            
            // locationY now sits below the last control: with no rows skipped, 11 CPAP rows × 0.15
            // + 0.17 footer = 1.82 inches.
            detail.Height = locationY;
        }

        private GrapeCity.ActiveReports.SectionReportModel.Label MakeLabel(PointF location, float sizeX, float sizeY, string labelText, FontStyle fontStyle, string objectName)
        {
            GrapeCity.ActiveReports.SectionReportModel.Label controlLabel = new GrapeCity.ActiveReports.SectionReportModel.Label();

            controlLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, fontStyle, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            controlLabel.HyperLink = null;
            controlLabel.Location = location;
            controlLabel.Name = objectName;
            controlLabel.Size = new System.Drawing.SizeF(sizeX, sizeY);
            controlLabel.Text = labelText;
            controlLabel.VerticalAlignment = GrapeCity.ActiveReports.Document.Section.VerticalTextAlignment.Top;
            controlLabel.Visible = true;
            return controlLabel;
        }

        private GrapeCity.ActiveReports.SectionReportModel.Line MakeLine(float x1, float x2, float y1, float y2)
        {
            GrapeCity.ActiveReports.SectionReportModel.Line lineControl = new GrapeCity.ActiveReports.SectionReportModel.Line();
            lineControl.LineWeight = 1F;
            lineControl.X1 = x1;
            lineControl.X2 = x2;
            lineControl.Y1 = y1;
            lineControl.Y2 = y2;
            lineControl.Visible = true;
            return lineControl;
        }

        /// <summary>
        /// Splits PrintWidth evenly over the caption column plus one column per pressure, hence the
        /// +2 for an inclusive range. For CPAP 4..20 that is 18 columns: 7.5/18 = 0.4167, rounded
        /// to 0.42, minus 0.01 gives 0.41. With the trim, 18 × 0.41 + 0.02 padding = 7.40 stays
        /// within 7.5. A colSpan of zero or less returns a width of 0.
        /// </summary>
        private float GetColumnWidth(int fromPressure, int toPressure)
        {
            float cellSizeX = 0;
            float colSpan = (toPressure - fromPressure) + 2;
            if (colSpan > 0)
            {
                cellSizeX = (float)(Math.Round(this.PrintWidth / colSpan, 2) - 0.01f);
            }
            return cellSizeX;
        }

        private void BuildDailyEvents()
        {
            string histogramTypeName = histogramType.Name;

            sizeX = 0.0f;
            sizeY = 0.0f;
            paddingX = 0.02f;
            cellSizeX = GetColumnWidth(fromPressure, toPressure);
            cellSizeY = 0.15f;
            titleSizeX = 2.0f;
            titleSizeY = 0.15f;

            string controlName;
            string controlText;
            PointF point = new PointF(initialX, initialY);

            // Holds the x of each column edge: 0 for the left edge, then the end of the caption
            // column and of each pressure column, all taken from the header row.
            System.Collections.IList verticalPositions = new System.Collections.ArrayList();
            verticalPositions.Add(0.0f);
            // Counts only the rows that pass the section filter; it sizes the 90% highlight.
            float rowCount = 0;

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HistogramChart));
            // Title Row
            if (histogramTypeName != "CPAP")
            {
                GrapeCity.ActiveReports.SectionReportModel.Label labelTitle = MakeLabel(point, titleSizeX, titleSizeY, histogramTypeName, FontStyle.Bold, "lbl" + histogramTypeName);
                // Moving initialY below the title as well keeps the vertical lines from crossing
                // it.
                initialY = initialY + labelTitle.Size.Height;
                locationY = locationY + labelTitle.Size.Height;
                this.detail.Controls.Add(labelTitle);
            }
            // Data Rows
            foreach (string name in Enum.GetNames(histogramType))
            {
                locationX = paddingX;
                PointF point2 = new PointF(locationX, locationY);
                controlName = "lbl" + histogramType.Name + name;
                // Built before the filter, but added to the detail only for rows that pass it.
                GrapeCity.ActiveReports.SectionReportModel.Label controlLabel = MakeLabel(point2, cellSizeX, cellSizeY, name, FontStyle.Bold, controlName);
                // SleepTherapy drops ClearAirwayApnea and RERA from whichever enum has them.
                // QSeries drops EPAP FlowLimitation, IPAP Snore, and NRAH in every type. Other
                // sections keep every row. The continue skips both the row and its border.
                switch (section)
                {
                    case HistogramSection.SleepTherapy:
                        {
                            if (name == CPAP.ClearAirwayApnea.ToString()) continue;
                            if (name == CPAP.RERA.ToString()) continue;
                        }
                        break;
                    case HistogramSection.QSeries:
                        if ((histogramType.Name == "EPAP" && name == EPAP.FlowLimitation.ToString()) ||
                            (histogramType.Name == "IPAP" && name == IPAP.Snore.ToString()) ||
                            (histogramType.Name == "IPAP" && name == EPAP.ObstructedAirwayApnea.ToString()) ||
                            (name == EPAP.NRAH.ToString()))
                        {
                            continue;
                        }
                        break;
                }

                rowCount++;
                // The shown caption is the resource string, not the enum name passed to MakeLabel.
                controlLabel.Text = resources.GetString("lbl" + name);
                this.detail.Controls.Add(controlLabel);
                locationX = locationX + controlLabel.Size.Width;
                // save the "x" position for the end of the row to build vertical lines
                if (name == CPAP.Header.ToString())
                {
                    verticalPositions.Add(locationX);
                }

                // cellIndex is the pressure, and toPressure + 1 makes the range inclusive.
                for (int cellIndex = fromPressure; cellIndex < toPressure + 1; cellIndex++)
                {
                    double myDouble = 0;
                    controlName = "fld" + histogramType.Name + name + cellIndex.ToString();
                    // A missing key, or a value at or below zero, leaves 0 and prints "0.0".
                    if (histogramValues.ContainsKey(controlName))
                        if (histogramValues[controlName] > 0)
                            myDouble = histogramValues[controlName];
                    // Values under 1000 keep one decimal (12.34 gives "12.3"); larger ones drop it
                    // (1234.6 gives "1,235" where commas group digits).
                    if (myDouble < 1000)
                        controlText = myDouble.ToString("N1");
                    else
                        controlText = myDouble.ToString("N0");
                    // paddingX is added to the position but not to the cursor, so each value sits
                    // 0.02 right of its column edge without the offset accumulating.
                    PointF point3 = new PointF(locationX + paddingX, locationY);
                    sizeX = cellSizeX;
                    sizeY = cellSizeY;
                    GrapeCity.ActiveReports.SectionReportModel.Label controlDecimal = MakeLabel(point3, sizeX, sizeY, controlText, FontStyle.Regular, controlName);
                    this.detail.Controls.Add(controlDecimal);
                    locationX = locationX + controlDecimal.Size.Width;

                    // add values for "header" row
                    if (name == CPAP.Header.ToString())
                    {
                        // Header cells replace the formatted 0.0 with the pressure number in bold.
                        controlDecimal.Text = cellIndex.ToString();
                        controlDecimal.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        // save the "x" position for the end of the row to build vertical lines
                        verticalPositions.Add(locationX);
                    }
                }
                // add top border
                GrapeCity.ActiveReports.SectionReportModel.Line lineBottom = MakeLine(0, locationX, controlLabel.Location.Y, controlLabel.Location.Y);
                // One line per drawn row at the row's top, from x 0 to the row's end.
                this.detail.Controls.Add(lineBottom);
                locationY = locationY + controlLabel.Size.Height;
            }

            // add bottom border
            GrapeCity.ActiveReports.SectionReportModel.Line lineTop = MakeLine(0, locationX, locationY, locationY);
            // Closes the grid under the last row; locationX still holds that row's end, which is
            // the same for every row.
            this.detail.Controls.Add(lineTop);

            // add vertical side borders
            foreach (float x in verticalPositions)
            {
                // Each edge runs from initialY, below any title, down to the bottom border.
                GrapeCity.ActiveReports.SectionReportModel.Line lineSide = MakeLine(x, x, initialY, locationY);
                this.detail.Controls.Add(lineSide);
            }
            if (!string.IsNullOrEmpty(this.ninetyPctField))
            {
                // The shade is rowCount rows tall (the label gets height - 0.02), so it spans the
                // whole table when the named cell is in the header row; for example, 9 rows give
                // 1.35 inches.
                float height = cellSizeY * (rowCount) + 0.02f;
                // The name is matched against the controls added above, e.g. the header cell
                // "fldCPAPHeader10".
                GrapeCity.ActiveReports.SectionReportModel.Label lbl = (GrapeCity.ActiveReports.SectionReportModel.Label)this.detail.Controls[this.ninetyPctField];
                // Subtracting 0.02 undoes the cell padding, so the shade starts on the column's
                // vertical line.
                PointF location = new PointF(lbl.Location.X - 0.02f, lbl.Location.Y);
                controlName = this.histogramType.Name + "Highlight";
                GrapeCity.ActiveReports.SectionReportModel.Label label = MakeLabel(location, cellSizeX, height - 0.02f, ".", FontStyle.Regular, controlName);
                // Matching fore and back colours hide the "." text, and SendToBack keeps the shade
                // behind the grid labels.
                label.BackColor = Color.Gainsboro;
                label.ForeColor = Color.Gainsboro;
                this.detail.Controls.Add(label);
                this.detail.Controls[controlName].SendToBack();

                location = new PointF(label.Location.X, locationY);
                controlName = this.histogramType.Name + "NinetyPct";
                GrapeCity.ActiveReports.SectionReportModel.Label labelNinetyPercent = MakeLabel(location, cellSizeX, cellSizeY + 0.02f, "90%", FontStyle.Regular, controlName);
                labelNinetyPercent.Alignment = TextAlignment.Right;
                this.detail.Controls.Add(labelNinetyPercent);
                // The marker sits just under the bottom border and adds 0.17 to the height.
                locationY += labelNinetyPercent.Size.Height;
            }
            else
            {
                // An empty label of the same height keeps the chart equally tall whether or not a
                // column is marked.
                PointF location = new PointF(0, locationY);
                controlName = this.histogramType.Name + "NinetyPct";
                GrapeCity.ActiveReports.SectionReportModel.Label labelNinetyPercent = MakeLabel(location, cellSizeX, cellSizeY + 0.02f, "", FontStyle.Regular, controlName);
                labelNinetyPercent.Alignment = TextAlignment.Right;
                this.detail.Controls.Add(labelNinetyPercent);
                locationY += labelNinetyPercent.Size.Height;
            }

            // Leaves initialY at the bottom of everything drawn.
            initialY = locationY;
        }

        private void HistogramChart_ReportStart(object sender, System.EventArgs eArgs)
        {
        }

        /// <summary>
        /// Drops the dictionary and type references once the report is disposed.
        /// </summary>
        private void ActiveReport3_Disposed(object sender, EventArgs e)
        {
            histogramValues = null;
            histogramType = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// PrintWidth 7.5 is the width that GetColumnWidth divides. Zero margins and a detail
        /// height of 0 leave all layout to BuildDailyEvents.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(HistogramChart));
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Height = 0F;
            this.detail.Name = "detail";
            // 
            // ActiveReport3
            // 
            this.PageSettings.Margins.Bottom = 0F;
            this.PageSettings.Margins.Left = 0F;
            this.PageSettings.Margins.Right = 0F;
            this.PageSettings.Margins.Top = 0F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.HistogramChart_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
