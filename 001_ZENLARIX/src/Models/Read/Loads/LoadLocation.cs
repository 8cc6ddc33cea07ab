/*
 * Holds one load's placement: crop year, area, optional row and column, stockpile and plant flags,
 * a GPS point and in and out times. It also builds a display Description from these values. Each
 * setter stores a value only when it differs from the current one, then passes property names to
 * NotifyPropertyChanged. Those names include the derived properties that read the value, so
 * bindings to Description and HasXYPosition refresh when their inputs change. No call order is
 * needed, because the derived getters read the current fields every time.
 */
using System;
using BriteLor;
using ZENLARIX.Models.Read.General;
using ZENLARIX.Models.Read.Plants;

namespace ZENLARIX.Models.Read.Loads
{
    /// <summary>
    /// NotifyPropertyChanged, used by every setter here, is reached through the AuditableModel
    /// base.
    /// </summary>
    public class LoadLocation : AuditableModel
    {
        private int _ID;
        public int ID
        {
            get { return this._ID; }
            set
            {
                if (this._ID != value)
                {
                    this._ID = value;
                    NotifyPropertyChanged("ID");
                }
            }
        }
        private int _CropYear;
        public int CropYear
        {
            get { return this._CropYear; }
            set
            {
                if (this._CropYear != value)
                {
                    this._CropYear = value;
                    NotifyPropertyChanged("CropYear");
                }
            }
        }
        private int _LoadID;
        public int LoadID
        {
            get { return this._LoadID; }
            set
            {
                if (this._LoadID != value)
                {
                    this._LoadID = value;
                    NotifyPropertyChanged("LoadID");
                }
            }
        }
        private int _AreaID;
        public int AreaID
        {
            get { return this._AreaID; }
            set
            {
                if (this._AreaID != value)
                {
                    this._AreaID = value;
                    NotifyPropertyChanged("AreaID");
                }
            }
        }
        private string _AreaDescription;
        public string AreaDescription
        {
            get { return this._AreaDescription; }
            set
            {
                // The static string.Equals is ordinal and null-safe: null to null is no change,
                // while null to an empty string is a change. Description is raised as well because
                // both of its branches print AreaDescription.
                if (!string.Equals(this._AreaDescription, value))
                {
                    this._AreaDescription = value;
                    NotifyPropertyChanged("Description");
                    NotifyPropertyChanged("AreaDescription");
                }
            }
        }
        private int? _AreaRowID;
        public int? AreaRowID
        {
            get { return this._AreaRowID; }
            set
            {
                // This is a lifted comparison, so null against null is equal and null against any
                // number is a change. HasXYPosition is raised because it tests this value against
                // null.
                if (this._AreaRowID != value)
                {
                    this._AreaRowID = value;
                    NotifyPropertyChanged("HasXYPosition");
                    NotifyPropertyChanged("AreaRowID");
                }
            }
        }
        private string _AreaRowDescription;
        public string AreaRowDescription
        {
            get { return this._AreaRowDescription; }
            set
            {
                // Description picks its branch from AreaRowDescription, not AreaRowID. A row
                // description with null IDs therefore still gives the grid format while
                // HasXYPosition is false.
                if (!string.Equals(this._AreaRowDescription, value))
                {
                    this._AreaRowDescription = value;
                    NotifyPropertyChanged("Description");
                    NotifyPropertyChanged("AreaRowDescription");
                }
            }
        }
        private int? _AreaColumnID;
        public int? AreaColumnID
        {
            get { return this._AreaColumnID; }
            set
            {
                // HasXYPosition needs both this value and AreaRowID to be non-null.
                if (this._AreaColumnID != value)
                {
                    this._AreaColumnID = value;
                    NotifyPropertyChanged("HasXYPosition");
                    NotifyPropertyChanged("AreaColumnID");
                }
            }
        }
        private string _AreaColumnDescription;
        public string AreaColumnDescription
        {
            get { return this._AreaColumnDescription; }
            set
            {
                // This is printed only in the grid branch of Description, yet every change still
                // raises Description.
                if (!string.Equals(this._AreaColumnDescription, value))
                {
                    this._AreaColumnDescription = value;
                    NotifyPropertyChanged("Description");
                    NotifyPropertyChanged("AreaColumnDescription");
                }
            }
        }
        private bool _AreaIsStockpile;
        public bool AreaIsStockpile
        {
            get { return this._AreaIsStockpile; }
            set
            {
                if (this._AreaIsStockpile != value)
                {
                    this._AreaIsStockpile = value;
                    NotifyPropertyChanged("AreaIsStockpile");
                }
            }
        }
        private bool _AreaIsPlant;
        public bool AreaIsPlant
        {
            get { return this._AreaIsPlant; }
            set
            {
                if (this._AreaIsPlant != value)
                {
                    this._AreaIsPlant = value;
                    NotifyPropertyChanged("AreaIsPlant");
                }
            }
        }
        /// <summary>
        /// This is true only when both row and column IDs are set; a row ID alone gives false.
        /// </summary>
        public bool HasXYPosition
        {
            get
            {
                return this.AreaRowID != null && this.AreaColumnID != null;
            }
        }

        private GPSLocation _GPSLocation;
        public GPSLocation GPSLocation
        {
            get { return this._GPSLocation; }
            set
            {
                // object.Equals is true for two nulls or the same reference; otherwise it defers
                // to the Equals that GPSLocation defines.
                if (object.Equals(this._GPSLocation, value))
                    return;
                this._GPSLocation = value;
                NotifyPropertyChanged("GPSLocation");
            }
        }

        private DateTimeOffset? _InDTS;
        public DateTimeOffset? InDTS
        {
            get { return this._InDTS; }
            set
            {
                // The nullable values are boxed and compared. Two nulls match, and two values
                // match when they mark the same instant. Setting the same moment under another
                // offset therefore keeps the stored value and raises nothing.
                if (object.Equals(this._InDTS, value))
                    return;
                this._InDTS = value;
                NotifyPropertyChanged("Description"); //For Pending text
                NotifyPropertyChanged("InDTS");
            }
        }

        private DateTimeOffset? _OutDTS;
        public DateTimeOffset? OutDTS
        {
            get { return this._OutDTS; }
            set
            {
                // No derived property reads OutDTS, so only its own name is raised.
                if (object.Equals(this._OutDTS, value))
                    return;
                this._OutDTS = value;
                NotifyPropertyChanged("OutDTS");
            }
        }

        public string Description
        {
            get
            {
                // With AreaDescription "North", row "3", column "B" and InDTS set, the result is
                // "North - 3 : B " with a trailing space. With InDTS null, the Pending text is
                // added after a second space and inside parentheses.
                string builder = string.Empty;
                // A null row description selects the staging form: AreaDescription, a space, then
                // the Staging string. A null AreaDescription prints as empty in either branch, and
                // a null column still prints its separator.
                if (this.AreaRowDescription != null)
                {
                    builder = $"{this.AreaDescription} - {this.AreaRowDescription} : {this.AreaColumnDescription} ";
                }
                else
                {
                    builder = this.AreaDescription + " " + BriteLor.Properties.Strings.Staging;
                }

                // Pending is appended only while InDTS is null, which is why the InDTS setter
                // raises Description.
                if (this.InDTS == null)
                {
                    builder = builder + " (" + BriteLor.Properties.Strings.Pending + ")";
                }

                return builder;
            }
        }

    }
}
