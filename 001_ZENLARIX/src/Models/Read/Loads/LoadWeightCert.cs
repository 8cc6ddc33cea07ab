/*
 * Describes the weight certificate for one load. It holds identifiers tying it to a load, a site
 * and a crop year, a format version with an attached data object, and the gross, tare and net
 * weights in pounds. For both the gross and the tare weighing it also keeps the weighmaster's user
 * ID, signature bytes and signing time. Each property uses the compare, store and notify pattern
 * built on NotifyPropertyChanged from AuditableModel. The gross and tare fields are parallel but
 * independent, so filling one signature does not touch the other.
 */
using ZENLARIX.Models;
using System;

namespace ZENLARIX.Models.Read.Loads
{
    public class LoadWeightCert : AuditableModel
    {
        #region WeightCertNumber (string)
        string _WeightCertNumber;
        public string WeightCertNumber
        {
            get { return _WeightCertNumber; }
            set
            {
                // The certificate number is a string, so leading zeros and letters survive as
                // given; ordinal comparison means "07" and "7" differ.
                if (string.Equals(_WeightCertNumber, value)) { return; }
                _WeightCertNumber = value;
                NotifyPropertyChanged("WeightCertNumber");
            }
        }
        #endregion

        #region ID (int)
        int _ID;
        public int ID
        {
            get { return _ID; }
            set
            {
                if (_ID == value) { return; }
                _ID = value;
                NotifyPropertyChanged("ID");
            }
        }
        #endregion

        #region CropYear (int)
        int _CropYear;
        public int CropYear
        {
            get { return _CropYear; }
            set
            {
                if (_CropYear == value) { return; }
                _CropYear = value;
                NotifyPropertyChanged("CropYear");
            }
        }
        #endregion

        #region LoadID (int)
        int _LoadID;
        public int LoadID
        {
            get { return _LoadID; }
            set
            {
                if (_LoadID == value) { return; }
                _LoadID = value;
                NotifyPropertyChanged("LoadID");
            }
        }
        #endregion

        #region SiteID (int)
        int _SiteID;
        public int SiteID
        {
            get { return _SiteID; }
            set
            {
                if (_SiteID == value) { return; }
                _SiteID = value;
                NotifyPropertyChanged("SiteID");
            }
        }
        #endregion

        #region FormatVersion (int)
        int _FormatVersion;
        public int FormatVersion
        {
            get { return _FormatVersion; }
            set
            {
                // Stored as given; nothing here checks it against the contents of Data.
                if (_FormatVersion == value) { return; }
                _FormatVersion = value;
                NotifyPropertyChanged("FormatVersion");
            }
        }
        #endregion

        #region Data (LoadWeightCertData)
        LoadWeightCertData _Data;
        public LoadWeightCertData Data
        {
            get { return _Data; }
            set
            {
                // Change detection uses LoadWeightCertData's == operator; whether that compares
                // contents or references is up to that type.
                if (_Data == value) { return; }
                _Data = value;
                NotifyPropertyChanged("Data");
            }
        }
        #endregion

        #region GrossWeightLbs (decimal)
        decimal _GrossWeightLbs;
        public decimal GrossWeightLbs
        {
            get { return _GrossWeightLbs; }
            set
            {
                if (decimal.Equals(_GrossWeightLbs, value)) { return; }
                _GrossWeightLbs = value;
                NotifyPropertyChanged("GrossWeightLbs");
            }
        }
        #endregion

        #region TareWeightLbs (decimal)
        decimal _TareWeightLbs;
        public decimal TareWeightLbs
        {
            get { return _TareWeightLbs; }
            set
            {
                if (decimal.Equals(_TareWeightLbs, value)) { return; }
                _TareWeightLbs = value;
                NotifyPropertyChanged("TareWeightLbs");
            }
        }
        #endregion

        #region NetWeightLbs (decimal)
        decimal _NetWeightLbs;
        public decimal NetWeightLbs
        {
            get { return _NetWeightLbs; }
            set
            {
                // NetWeightLbs is stored, not derived. Setting GrossWeightLbs to 80000 and
                // TareWeightLbs to 30000 leaves net at whatever was last assigned rather than
                // 50000.
                if (decimal.Equals(_NetWeightLbs, value)) { return; }
                _NetWeightLbs = value;
                NotifyPropertyChanged("NetWeightLbs");
            }
        }
        #endregion

        #region LoopNumber (string)
        string _LoopNumber;
        public string LoopNumber
        {
            get { return _LoopNumber; }
            set
            {
                if (string.Equals(_LoopNumber, value)) { return; }
                _LoopNumber = value;
                NotifyPropertyChanged("LoopNumber");
            }
        }
        #endregion

        #region GrossWeighmasterUserID (int?)
        int? _GrossWeighmasterUserID;
        public int? GrossWeighmasterUserID
        {
            get { return _GrossWeighmasterUserID; }
            set
            {
                // Null and 0 are distinct here: Nullable.Equals treats them as different, so
                // setting 0 after null notifies.
                if (Nullable.Equals(_GrossWeighmasterUserID, value)) { return; }
                _GrossWeighmasterUserID = value;
                NotifyPropertyChanged("GrossWeighmasterUserID");
            }
        }
        #endregion

        #region GrossWightmasterSignature (byte[])
        byte[] _GrossWightmasterSignature;
        public byte[] GrossWightmasterSignature
        {
            get { return _GrossWightmasterSignature; }
            set
            {
                // Arrays compare by reference, so a new array with identical bytes counts as a
                // change and notifies. Writing into the stored array in place changes the
                // signature without any notification. The array is kept as passed, so the caller
                // and this object share it.
                if (object.Equals(_GrossWightmasterSignature, value)) { return; }
                _GrossWightmasterSignature = value;
                NotifyPropertyChanged("GrossWightmasterSignature");
            }
        }
        #endregion

        #region GrossWeightmasterSignatureDTS (DateTime?)
        DateTime? _GrossWeightmasterSignatureDTS;
        public DateTime? GrossWeightmasterSignatureDTS
        {
            get { return _GrossWeightmasterSignatureDTS; }
            set
            {
                // The signing time is stored separately from the signature bytes, so clearing one
                // does not clear the other. The DateTime comparison inside Nullable.Equals ignores
                // Kind.
                if (Nullable.Equals(_GrossWeightmasterSignatureDTS, value)) { return; }
                _GrossWeightmasterSignatureDTS = value;
                NotifyPropertyChanged("GrossWeightmasterSignatureDTS");
            }
        }
        #endregion

        #region TareWeighmasterUserID (int?)
        int? _TareWeighmasterUserID;
        public int? TareWeighmasterUserID
        {
            get { return _TareWeighmasterUserID; }
            set
            {
                if (Nullable.Equals(_TareWeighmasterUserID, value)) { return; }
                _TareWeighmasterUserID = value;
                NotifyPropertyChanged("TareWeighmasterUserID");
            }
        }
        #endregion

        #region TareWightmasterSignature (byte[])
        byte[] _TareWightmasterSignature;
        public byte[] TareWightmasterSignature
        {
            get { return _TareWightmasterSignature; }
            set
            {
                // Uses the same reference comparison as the gross signature, so in-place changes
                // to the array go unnotified here too.
                if (object.Equals(_TareWightmasterSignature, value)) { return; }
                _TareWightmasterSignature = value;
                NotifyPropertyChanged("TareWightmasterSignature");
            }
        }
        #endregion

        #region TareWeightmasterSignatureDTS (DateTime?)
        DateTime? _TareWeightmasterSignatureDTS;
        public DateTime? TareWeightmasterSignatureDTS
        {
            get { return _TareWeightmasterSignatureDTS; }
            set
            {
                if (Nullable.Equals(_TareWeightmasterSignatureDTS, value)) { return; }
                _TareWeightmasterSignatureDTS = value;
                NotifyPropertyChanged("TareWeightmasterSignatureDTS");
            }
        }
        #endregion
    }
}
