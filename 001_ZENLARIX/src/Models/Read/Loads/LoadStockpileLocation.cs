/*
 * Describes one stockpile grid cell: its area, its row and column with their descriptions and
 * sequence numbers, and whether it is occupied. Unlike LoadLocation, the row and column IDs are
 * non-nullable, so every instance names a cell, with 0 when unset. Each setter stores a differing
 * value and passes only its own property name to NotifyPropertyChanged. No property is derived
 * from another, so no extra names are raised.
 */
using System;

namespace ZENLARIX.Models.Read.Loads
{
    /// <summary>
    /// NotifyPropertyChanged is reached through BaseModel here, not through AuditableModel as in
    /// the load location and audit models.
    /// </summary>
    public class LoadStockpileLocation : BaseModel
    {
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
                // The comparison is ordinal and null-safe: setting the same text again raises
                // nothing, while null to an empty string does.
                if (!string.Equals(this._AreaDescription, value))
                {
                    this._AreaDescription = value;
                    NotifyPropertyChanged("AreaDescription");
                }
            }
        }
        private int _AreaRowID;
        /// <summary>
        /// Being a plain int, this cannot express "no row"; an unset instance reports row 0.
        /// </summary>
        public int AreaRowID
        {
            get { return this._AreaRowID; }
            set
            {
                if (this._AreaRowID != value)
                {
                    this._AreaRowID = value;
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
                if (!string.Equals(this._AreaRowDescription, value))
                {
                    this._AreaRowDescription = value;
                    NotifyPropertyChanged("AreaRowDescription");
                }
            }
        }
        private int _AreaRowSequenceNumber;
        /// <summary>
        /// Sequence numbers are stored separately from the IDs, and nothing in this class ties one
        /// to the other.
        /// </summary>
        public int AreaRowSequenceNumber
        {
            get { return this._AreaRowSequenceNumber; }
            set
            {
                if (this._AreaRowSequenceNumber != value)
                {
                    this._AreaRowSequenceNumber = value;
                    NotifyPropertyChanged("AreaRowSequenceNumber");
                }
            }
        }
        private int _AreaColumnID;
        public int AreaColumnID
        {
            get { return this._AreaColumnID; }
            set
            {
                if (this._AreaColumnID != value)
                {
                    this._AreaColumnID = value;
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
                if (!string.Equals(this._AreaColumnDescription, value))
                {
                    this._AreaColumnDescription = value;
                    NotifyPropertyChanged("AreaColumnDescription");
                }
            }
        }
        private int _AreaColumnSequenceNumber;
        public int AreaColumnSequenceNumber
        {
            get { return this._AreaColumnSequenceNumber; }
            set
            {
                if (this._AreaColumnSequenceNumber != value)
                {
                    this._AreaColumnSequenceNumber = value;
                    NotifyPropertyChanged("AreaColumnSequenceNumber");
                }
            }
        }
        private bool _IsOccupied;
        /// <summary>
        /// This is a stored flag set by the caller; the class does not compute it from any load.
        /// </summary>
        public bool IsOccupied
        {
            get { return this._IsOccupied; }
            set
            {
                if (this._IsOccupied != value)
                {
                    this._IsOccupied = value;
                    NotifyPropertyChanged("IsOccupied");
                }
            }
        }
    }

}
