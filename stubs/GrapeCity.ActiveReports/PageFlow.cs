// Stands in for GrapeCity ActiveReports: the page bookkeeping of a report run (pages start only at NewPage; no
// pagination by height).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GrapeCity.ActiveReports.Document.Section;

namespace GrapeCity.ActiveReports
{
    /// <summary>
    /// The pages of one run of an outermost report, shared by the subreports it prints. A page starts when the first
    /// section is printed, and again after a NewPage break once something else is printed; each page prints the outermost
    /// report's page header and footer.
    /// </summary>
    internal sealed class PageFlow
    {
        private readonly List<Tuple<PrintedItem, string, int>> _pageInfos = new List<Tuple<PrintedItem, string, int>>();
        private Page _page;
        private bool _pageHasBody;
        private bool _breakPending;
        private int _bandDepth;

        internal PageFlow(SectionReport top)
        {
            Top = top;
        }

        internal SectionReport Top { get; }

        internal int PageNumber { get; private set; }

        /// <summary>Asks for a page break before whatever prints next, unless the page holds nothing yet.</summary>
        internal void BreakPage()
        {
            if (_bandDepth == 0 && _pageHasBody)
            {
                _breakPending = true;
            }
        }

        /// <summary>Makes sure a page is open for a section about to print, taking a pending break.</summary>
        internal void EnsurePage()
        {
            if (_bandDepth > 0)
            {
                return;
            }
            if (_page == null)
            {
                StartPage();
            }
            else if (_breakPending)
            {
                EndPage();
                StartPage();
            }
            _breakPending = false;
        }

        internal void Record(PrintedItem item)
        {
            _page.Items.Add(item);
            if (_bandDepth == 0)
            {
                _pageHasBody = true;
            }
        }

        /// <summary>Records a ReportInfo item; its text is filled in once the page count is known.</summary>
        internal void RecordPageInfo(PrintedItem item, string format)
        {
            Record(item);
            _pageInfos.Add(Tuple.Create(item, format, PageNumber));
        }

        /// <summary>Closes the last page (opening one if nothing printed) and fills in the page information.</summary>
        internal void Finish()
        {
            _breakPending = false;
            EnsurePage();
            EndPage();
            var pageCount = PageNumber.ToString(CultureInfo.CurrentCulture);
            foreach (var info in _pageInfos)
            {
                info.Item1.Text = info.Item2?
                    .Replace("{PageNumber}", info.Item3.ToString(CultureInfo.CurrentCulture))
                    .Replace("{PageCount}", pageCount);
            }
        }

        private void StartPage()
        {
            PageNumber++;
            _page = new Page(PageNumber);
            _pageHasBody = false;
            Top.Document.Pages.Add(_page);
            Top.RaisePageStart();
            PrintBands(SectionType.PageHeader);
        }

        private void EndPage()
        {
            PrintBands(SectionType.PageFooter);
            Top.RaisePageEnd();
        }

        private void PrintBands(SectionType type)
        {
            _bandDepth++;
            foreach (var section in Top.Sections.Where(s => s.Type == type).ToList())
            {
                section.Print(this, Top);
            }
            _bandDepth--;
        }
    }
}
