/*
 * Collects the options for producing a report: title, style, orientation, viewing mode, column and
 * group lists, and font size. It is a notifying model whose setters return early on equal values,
 * so bound views refresh only on a real change.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using BriteLor;

namespace ZENLARIX.Models.Read.Reporting
{
    public class ReportGenerationSettings : BaseModel
    {
        private string reportTitle;
        private ReportStyle reportStyle;
        private ReportOrientation reportOrientation;
        private ReportViewing reportViewing;
        private List<ReportColumn> reportColumns;
        private List<ReportGroup> reportGroups;
        /// <summary>
        /// A new settings object reports FontSize 8 until it is set; the other fields start as null
        /// or as their enum's zero value.
        /// </summary>
        private int fontSize = 8;

        public string ReportTitle
        {
            get => reportTitle;
            set
            {
                if (string.Equals(reportTitle, value)) return;
                reportTitle = value;
                NotifyPropertyChanged();
            }
        }

        public ReportStyle ReportStyle
        {
            get => reportStyle;
            set
            {
                if (reportStyle == value) return;
                reportStyle = value;
                NotifyPropertyChanged();
            }
        }

        public ReportOrientation ReportOrientation
        {
            get => reportOrientation;
            set
            {
                if (reportOrientation == value) return;
                reportOrientation = value;
                NotifyPropertyChanged();
            }
        }

        public ReportViewing ReportViewing
        {
            get => reportViewing;
            set
            {
                if (reportViewing == value) return;
                reportViewing = value;
                NotifyPropertyChanged();
            }
        }

        public List<ReportColumn> ReportColumns
        {
            get => reportColumns;
            set
            {
                // The comparison is by list reference, so adding, removing or reordering items in
                // the current list raises no notification; only assigning a different list object
                // does.
                if (Equals(reportColumns, value)) return;
                reportColumns = value;
                NotifyPropertyChanged();
            }
        }

        public List<ReportGroup> ReportGroups
        {
            get => reportGroups;
            set
            {
                // As with ReportColumns, the order of groups comes from each ReportGroup's OrderID
                // and not from its position in this list; this setter only notices when a
                // different list is assigned.
                if (Equals(reportGroups, value)) return;
                reportGroups = value;
                NotifyPropertyChanged();
            }
        }

        public int FontSize
        {
            get => this.fontSize;
            set
            {
                // Any int is accepted, including zero or negative sizes; no bound is enforced
                // here.
                if (this.fontSize == value)
                {
                    return;
                }

                this.fontSize = value;
                this.NotifyPropertyChanged();
            }
        }
    }
}
