/*
 * Holds one user's saved report for storage: its id, the owning user id, the handler type name,
 * the title, and the filters and parameters as text. Each setter skips the store and the
 * notification when the value is unchanged. Otherwise it assigns the field and calls
 * NotifyPropertyChanged with no argument, leaving the reported name to that method's default.
 */
namespace ZENLARIX.Models.Write.Reporting
{
    /// <summary>
    /// A report a user saves: the handler's type name, its title, and its filters and parameters
    /// as JSON text. Written by SavedReportModel.Serialize, which leaves ID at its default.
    /// </summary>
    public class SavedReport : EditableModel
    {
        private int id;
        private int zenlarixUserID;
        private string clrType;
        private string reportTitle;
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
                // The static string.Equals compares ordinally and accepts nulls. Two nulls are
                // equal, null against any text is a change, and "Sales" against "sales" is also a
                // change.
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
                // Filters and Parameters are compared as whole strings. JSON that is the same in
                // meaning but differs in spacing or key order still counts as a change.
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
