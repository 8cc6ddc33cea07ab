/*
 * Stores a report a user has saved: the owning user's ID, a type name held as text, the title, and
 * the filters and parameters kept as strings. It is an auditable model whose setters raise a
 * change notification only when the value actually differs.
 */
namespace ZENLARIX.Models.Read.Reporting
{
    public class SavedReport : AuditableModel
    {
        private int id;
        private int zenlarixUserID;
        private string clrType;
        private string reportTitle;
        /// <summary>
        /// Filters and Parameters are opaque text to this class: nothing here parses, validates or
        /// checks that they match CLRType.
        /// </summary>
        private string filters;
        private string parameters;

        public int ID
        {
            get => id;
            set
            {
                if (id == value) return;
                id = value;
                NotifyPropertyChanged();
            }
        }

        public int ZENLARIXUserID
        {
            get => zenlarixUserID;
            set
            {
                if (zenlarixUserID == value) return;
                zenlarixUserID = value;
                NotifyPropertyChanged();
            }
        }

        public string CLRType
        {
            get => clrType;
            set
            {
                // string.Equals on two strings is ordinal and case-sensitive, so changing only the
                // letter case counts as a change and notifies; two nulls compare equal and are
                // skipped.
                if (string.Equals(clrType, value)) return;
                clrType = value;
                NotifyPropertyChanged();
            }
        }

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

        public string Filters
        {
            get => filters;
            set
            {
                if (string.Equals(filters, value)) return;
                filters = value;
                NotifyPropertyChanged();
            }
        }

        public string Parameters
        {
            get => parameters;
            set
            {
                if (string.Equals(parameters, value)) return;
                parameters = value;
                NotifyPropertyChanged();
            }
        }
    }
}
