/*
 * Links a print job to a site with a copy count as an auditable model, notifying listeners only
 * when a setter receives a different value.
 */
namespace ZENLARIX.Models.Read.Print
{
    public class PrintJobBySite : AuditableModel
    {
        private int id;
        private PrintJob printJob;
        private int siteID;
        private int numberOfCopies;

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

        public PrintJob PrintJob
        {
            get => printJob;
            set
            {
                // Static object.Equals accepts null on either side and otherwise defers to
                // PrintJob's Equals, so unless that compares contents, assigning a new but
                // identical instance still notifies.
                if (Equals(printJob, value)) return;
                printJob = value;
                NotifyPropertyChanged();
            }
        }

        public int SiteID
        {
            get => siteID;
            set
            {
                if (siteID == value) return;
                siteID = value;
                NotifyPropertyChanged();
            }
        }

        public int NumberOfCopies
        {
            get => numberOfCopies;
            set
            {
                // No range check is made, so zero or a negative count is stored as given.
                if (numberOfCopies == value) return;
                numberOfCopies = value;
                NotifyPropertyChanged();
            }
        }
    }
}
