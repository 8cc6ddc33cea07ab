/*
 * Holds a print job's identity, description, paper type and whether its copy count may be changed.
 * Each setter compares the new value with the stored one and raises a property-change notification
 * through the base model only when they differ, so assigning the same value again is silent.
 */
using BriteLor;

namespace ZENLARIX.Models.Read.Print
{
    public class PrintJob : BaseModel
    {
        /// <summary>
        /// The type Models.PrintJob comes from the enclosing namespace and is not this class, even
        /// though the name is the same; the ID setter compares it with ==.
        /// </summary>
        private Models.PrintJob id;
        private string description;
        private string paperType;
        private bool canChangeNumberOfCopies;

        public Models.PrintJob ID
        {
            get => id;
            set
            {
                if (id == value) return;
                id = value;
                NotifyPropertyChanged();
            }
        }

        public string Description
        {
            get => description;
            set
            {
                if (string.Equals(description, value)) return;
                description = value;
                NotifyPropertyChanged();
            }
        }

        public string PaperType
        {
            get => paperType;
            set
            {
                if (string.Equals(paperType, value)) return;
                paperType = value;
                NotifyPropertyChanged();
            }
        }

        public bool CanChangeNumberOfCopies
        {
            get => canChangeNumberOfCopies;
            set
            {
                if (this.canChangeNumberOfCopies == value) return;
                this.canChangeNumberOfCopies = value;
                this.NotifyPropertyChanged();
            }
        }
    }
}
