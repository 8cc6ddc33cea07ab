/*
 * Holds one audit row for a load's movement. It records the current and preassigned location
 * descriptions, when the load was added to a precleaner and that plant's description, and the run
 * with its time and plant. It also records the audit key, timestamp, acting user and a deleted
 * flag. There is no logic beyond change-checked setters. Each setter stores a differing value and
 * passes only its own property name to NotifyPropertyChanged, since no property here is derived
 * from another. LoadMovementAuditRecord carries the same core fields as plain auto-properties,
 * along with change flags and tank data.
 */
using System;
using BriteLor;

namespace ZENLARIX.Models.Read.Loads
{
	/// <summary>
	/// NotifyPropertyChanged is reached through the AuditableModel base.
	/// </summary>
	public class LoadMovementAudit : AuditableModel
	{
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
        private string _CurrentLoadLocationDescription;
        public string CurrentLoadLocationDescription
        {
            get { return this._CurrentLoadLocationDescription; }
            set
            {
                // The comparison is ordinal and null-safe, so null and the empty string count as
                // different values and the switch is stored.
                if (!string.Equals(this._CurrentLoadLocationDescription, value))
                {
                    this._CurrentLoadLocationDescription = value;
                    NotifyPropertyChanged("CurrentLoadLocationDescription");
                }
            }
        }
        private string _PreassignedLoadLocationDescription;
        public string PreassignedLoadLocationDescription
        {
            get { return this._PreassignedLoadLocationDescription; }
            set
            {
                if (!string.Equals(this._PreassignedLoadLocationDescription, value))
                {
                    this._PreassignedLoadLocationDescription = value;
                    NotifyPropertyChanged("PreassignedLoadLocationDescription");
                }
            }
        }
        private DateTimeOffset? _AddedToPrecleanerDTS;
        public DateTimeOffset? AddedToPrecleanerDTS
        {
            get { return this._AddedToPrecleanerDTS; }
            set
            {
                // This is a lifted != on DateTimeOffset?, so null to null is no change. Two values
                // are equal when they mark the same UTC instant, so the same moment under another
                // offset is not stored or raised.
                if (this._AddedToPrecleanerDTS != value)
                {
                    this._AddedToPrecleanerDTS = value;
                    NotifyPropertyChanged("AddedToPrecleanerDTS");
                }
            }
        }
        private string _PrecleanerPlantDescription;
        public string PrecleanerPlantDescription
        {
            get { return this._PrecleanerPlantDescription; }
            set
            {
                if (!string.Equals(this._PrecleanerPlantDescription, value))
                {
                    this._PrecleanerPlantDescription = value;
                    NotifyPropertyChanged("PrecleanerPlantDescription");
                }
            }
        }
        private int? _RunID;
        public int? RunID
        {
            get { return this._RunID; }
            set
            {
                // Null to a number and a number to null both count as changes; null to null does
                // not.
                if (this._RunID != value)
                {
                    this._RunID = value;
                    NotifyPropertyChanged("RunID");
                }
            }
        }
        private DateTimeOffset? _ToRunDTS;
        public DateTimeOffset? ToRunDTS
        {
            get { return this._ToRunDTS; }
            set
            {
                if (this._ToRunDTS != value)
                {
                    this._ToRunDTS = value;
                    NotifyPropertyChanged("ToRunDTS");
                }
            }
        }
        private string _RunPlantDescription;
        public string RunPlantDescription
        {
            get { return this._RunPlantDescription; }
            set
            {
                if (!string.Equals(this._RunPlantDescription, value))
                {
                    this._RunPlantDescription = value;
                    NotifyPropertyChanged("RunPlantDescription");
                }
            }
        }
        private int? _PK;
        public int? PK
        {
            get { return this._PK; }
            set
            {
                // PK is nullable, unlike AuditDTS and UserID. Those are value types, so they read
                // as their defaults (DateTimeOffset's minimum and 0) until set.
                if (this._PK != value)
                {
                    this._PK = value;
                    NotifyPropertyChanged("PK");
                }
            }
        }
        private DateTimeOffset _AuditDTS;
        public DateTimeOffset AuditDTS
        {
            get { return this._AuditDTS; }
            set
            {
                // DateTimeOffset.Equals compares instants and ignores the offset, the same rule as
                // the nullable time setters above.
                if (!DateTimeOffset.Equals(this._AuditDTS, value))
                {
                    this._AuditDTS = value;
                    NotifyPropertyChanged("AuditDTS");
                }
            }
        }
        private int _UserID;
        public int UserID
        {
            get { return this._UserID; }
            set
            {
                if (this._UserID != value)
                {
                    this._UserID = value;
                    NotifyPropertyChanged("UserID");
                }
            }
        }
        private string _UserFullName;
        public string UserFullName
        {
            get { return this._UserFullName; }
            set
            {
                if (!string.Equals(this._UserFullName, value))
                {
                    this._UserFullName = value;
                    NotifyPropertyChanged("UserFullName");
                }
            }
        }
        private bool _Deleted;
        public bool Deleted
        {
            get { return this._Deleted; }
            set
            {
                // This is a stored flag only; nothing in this class filters or hides a row when it
                // is true.
                if (this._Deleted != value)
                {
                    this._Deleted = value;
                    NotifyPropertyChanged("Deleted");
                }
            }
        }
    }
}
