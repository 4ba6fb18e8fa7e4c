// Stands in for GrapeCity ActiveReports: the SectionReport class and its run (no drawing, export or viewer).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Linq;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.SectionReportModel;
using SectionType = GrapeCity.ActiveReports.Document.Section.SectionType;

namespace GrapeCity.ActiveReports
{
    /// <summary>
    /// A report made of sections. <see cref="Run"/> raises the report's events and those of its sections in print
    /// order and keeps, in <see cref="Document"/>, what each page printed.
    /// </summary>
    public class SectionReport : Component, ISupportInitialize
    {
        private PageFlow _flow;
        private int _pageNumber;

        public SectionReport()
        {
            Sections = new SectionCollection();
            StyleSheet = new StyleSheet();
            PageSettings = new PageSettings();
            Document = new SectionDocument();
        }

        public delegate void FetchEventHandler(object sender, FetchEventArgs eArgs);

        public class FetchEventArgs : EventArgs
        {
            /// <summary>True when there is no further record; the FetchData handler may change it.</summary>
            public bool EOF { get; set; }
        }

        public event EventHandler ReportStart;
        public event EventHandler DataInitialize;
        public event FetchEventHandler FetchData;
        public event EventHandler PageStart;
        public event EventHandler PageEnd;
        public event EventHandler ReportEnd;

        public SectionCollection Sections { get; }

        public StyleSheet StyleSheet { get; }

        public PageSettings PageSettings { get; }

        public SectionDocument Document { get; }

        public float PrintWidth { get; set; }

        public bool MasterReport { get; set; }

        public bool ShowParameterUI { get; set; }

        public string ScriptLanguage { get; set; }

        /// <summary>The records (an IEnumerable); each one prints the Detail section once.</summary>
        public object DataSource { get; set; }

        /// <summary>The number of the page being printed (of the outermost report when this one runs as a subreport).</summary>
        public int PageNumber
        {
            get { return _flow != null ? _flow.PageNumber : _pageNumber; }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <summary>Runs the report and fills <see cref="Document"/>.Pages.</summary>
        public void Run()
        {
            Document.Pages.Clear();
            Process(new PageFlow(this));
        }

        internal void RaisePageStart()
        {
            PageStart?.Invoke(this, EventArgs.Empty);
        }

        internal void RaisePageEnd()
        {
            PageEnd?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Prints this report into the flow: report header, group headers, the Detail once per record, group footers,
        /// report footer. Page headers and footers belong to the outermost report and are printed by the flow.
        /// </summary>
        internal void Process(PageFlow flow)
        {
            var outer = _flow;
            _flow = flow;
            try
            {
                ReportStart?.Invoke(this, EventArgs.Empty);
                DataInitialize?.Invoke(this, EventArgs.Empty);

                var sections = Sections.ToList();
                var rows = (DataSource as IEnumerable)?.GetEnumerator();
                var fetched = 0;
                var more = Fetch(rows, ref fetched);

                PrintAll(sections, SectionType.ReportHeader, flow);
                PrintAll(sections, SectionType.GroupHeader, flow);
                var detail = sections.FirstOrDefault(s => s.Type == SectionType.Detail);
                while (more)
                {
                    detail?.Print(flow, this);
                    more = Fetch(rows, ref fetched);
                }
                PrintAll(sections, SectionType.GroupFooter, flow);
                PrintAll(sections, SectionType.ReportFooter, flow);

                if (flow.Top == this)
                {
                    flow.Finish();
                }
                ReportEnd?.Invoke(this, EventArgs.Empty);
            }
            finally
            {
                _pageNumber = flow.PageNumber;
                _flow = outer;
            }
        }

        /// <summary>
        /// Moves to the next record. EOF arrives set when the DataSource has no further row (without a DataSource there
        /// is one record); a FetchData handler may change it.
        /// </summary>
        private bool Fetch(IEnumerator rows, ref int fetched)
        {
            var eof = rows != null ? !rows.MoveNext() : fetched > 0;
            if (FetchData != null)
            {
                var args = new FetchEventArgs { EOF = eof };
                FetchData(this, args);
                eof = args.EOF;
            }
            if (!eof)
            {
                fetched++;
            }
            return !eof;
        }

        private void PrintAll(List<Section> sections, SectionType type, PageFlow flow)
        {
            foreach (var section in sections.Where(s => s.Type == type))
            {
                section.Print(flow, this);
            }
        }
    }

    public enum BorderLineStyle
    {
        None
    }

    /// <summary>The report's styles (kept; nothing is drawn with them).</summary>
    public class StyleSheet : System.Collections.ObjectModel.Collection<DDCssLib.StyleSheetRule>
    {
    }

    public class PageSettings
    {
        public PageSettings()
        {
            Margins = new PageMargins();
            PaperWidth = 8.5f;
            PaperHeight = 11f;
        }

        public PageMargins Margins { get; }

        /// <summary>Paper height in inches.</summary>
        public float PaperHeight { get; set; }

        /// <summary>Paper width in inches.</summary>
        public float PaperWidth { get; set; }

        public Document.Section.PageOrientation Orientation { get; set; }

        public PaperKind PaperKind { get; set; }
    }

    /// <summary>Page margins in inches.</summary>
    public class PageMargins
    {
        public float Top { get; set; }

        public float Bottom { get; set; }

        public float Left { get; set; }

        public float Right { get; set; }
    }
}
