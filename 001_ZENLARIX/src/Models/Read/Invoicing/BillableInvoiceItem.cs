/*
 * Carries one billable invoice line as a set of change-notifying properties. These cover who is
 * billed, which scheme and item type apply, and a labelled quantity, rate and amount, each paired
 * with a formula string and a .NET format string. Every setter compares the incoming value with
 * the stored one and returns with no side effect when they match. Otherwise it stores the value
 * and passes the property's name to NotifyPropertyChanged from AuditableModel. The three Formatted
 * properties are computed on each read from a value and its format, so both the value setter and
 * the format setter announce the formatted name. Formulas and labels are only stored; nothing here
 * evaluates them or checks that the amount equals quantity times rate.
 */
using ZENLARIX.Models.Read.Invoicing.InvoiceItemTypeDataSources;
using System;

namespace ZENLARIX.Models.Read.Invoicing
{
    public class BillableInvoiceItem : AuditableModel
    {
        #region CropYear (int)
        int _CropYear;
        public int CropYear
        {
            get { return _CropYear; }
            set
            {
                // Re-assigning the value already held is a no-op, so an unchanged assignment
                // produces no notification.
                if (_CropYear == value) { return; }
                _CropYear = value;
                // The name is a string literal, so renaming the property without updating it would
                // leave notifications going out under the old name.
                NotifyPropertyChanged("CropYear");
            }
        }
        #endregion

        #region EntityPK (int)
        /// <summary>
        /// Int fields start at 0, and the guard compares against that default, so assigning 0 on a
        /// fresh instance sends no notification.
        /// </summary>
        int _EntityPK;
        public int EntityPK
        {
            get { return _EntityPK; }
            set
            {
                if (_EntityPK == value) { return; }
                _EntityPK = value;
                NotifyPropertyChanged("EntityPK");
            }
        }
        #endregion

        #region EntityPK2 (int)
        int _EntityPK2;
        public int EntityPK2
        {
            get { return _EntityPK2; }
            set
            {
                if (_EntityPK2 == value) { return; }
                _EntityPK2 = value;
                NotifyPropertyChanged("EntityPK2");
            }
        }
        #endregion

        #region EntityTableConstantID (byte)
        byte _EntityTableConstantID;
        public byte EntityTableConstantID
        {
            get { return _EntityTableConstantID; }
            set
            {
                // This is a byte, so values run from 0 through 255. A wider integer must be cast
                // before assignment, and an unchecked cast wraps, so 256 becomes 0.
                if (_EntityTableConstantID == value) { return; }
                _EntityTableConstantID = value;
                NotifyPropertyChanged("EntityTableConstantID");
            }
        }
        #endregion

        #region InvoiceSchemeID (int)
        int _InvoiceSchemeID;
        public int InvoiceSchemeID
        {
            get { return _InvoiceSchemeID; }
            set
            {
                if (_InvoiceSchemeID == value) { return; }
                _InvoiceSchemeID = value;
                NotifyPropertyChanged("InvoiceSchemeID");
            }
        }
        #endregion

        #region InvoiceSchemeDescription (string)
        string _InvoiceSchemeDescription;
        public string InvoiceSchemeDescription
        {
            get { return _InvoiceSchemeDescription; }
            set
            {
                // Static string.Equals compares ordinally and accepts nulls. Null against null
                // skips the store, but null and an empty string differ, so switching between them
                // notifies.
                if (string.Equals(_InvoiceSchemeDescription, value)) { return; }
                _InvoiceSchemeDescription = value;
                NotifyPropertyChanged("InvoiceSchemeDescription");
            }
        }
        #endregion

        #region InvoiceItemTypeID (int)
        int _InvoiceItemTypeID;
        public int InvoiceItemTypeID
        {
            get { return _InvoiceItemTypeID; }
            set
            {
                if (_InvoiceItemTypeID == value) { return; }
                _InvoiceItemTypeID = value;
                NotifyPropertyChanged("InvoiceItemTypeID");
            }
        }
        #endregion

        #region DataSource (InvoiceItemTypeDataSource)
        InvoiceItemTypeDataSource _DataSource;
        public InvoiceItemTypeDataSource DataSource
        {
            get { return _DataSource; }
            set
            {
                // Change detection uses the == operator as InvoiceItemTypeDataSource defines it.
                // Assigning an object that compares equal keeps the instance already stored.
                if (_DataSource == value) { return; }
                _DataSource = value;
                NotifyPropertyChanged("DataSource");
            }
        }
        #endregion

        #region GrowerID (int)
        int _GrowerID;
        public int GrowerID
        {
            get { return _GrowerID; }
            set
            {
                if (_GrowerID == value) { return; }
                _GrowerID = value;
                NotifyPropertyChanged("GrowerID");
            }
        }
        #endregion

        #region GrowerInformationID (int)
        int _GrowerInformationID;
        public int GrowerInformationID
        {
            get { return _GrowerInformationID; }
            set
            {
                if (_GrowerInformationID == value) { return; }
                _GrowerInformationID = value;
                NotifyPropertyChanged("GrowerInformationID");
            }
        }
        #endregion

        #region GrowerIdentificationID (int)
        int _GrowerIdentificationID;
        public int GrowerIdentificationID
        {
            get { return _GrowerIdentificationID; }
            set
            {
                if (_GrowerIdentificationID == value) { return; }
                _GrowerIdentificationID = value;
                NotifyPropertyChanged("GrowerIdentificationID");
            }
        }
        #endregion

        #region GrowerName (string)
        string _GrowerName;
        public string GrowerName
        {
            get { return _GrowerName; }
            set
            {
                if (string.Equals(_GrowerName, value)) { return; }
                _GrowerName = value;
                NotifyPropertyChanged("GrowerName");
            }
        }
        #endregion

        #region BillableEntityIdentificationID (int)
        int _BillableEntityIdentificationID;
        public int BillableEntityIdentificationID
        {
            get { return _BillableEntityIdentificationID; }
            set
            {
                if (_BillableEntityIdentificationID == value) { return; }
                _BillableEntityIdentificationID = value;
                NotifyPropertyChanged("BillableEntityIdentificationID");
            }
        }
        #endregion

        #region DateLabel (string)
        string _DateLabel;
        public string DateLabel
        {
            get { return _DateLabel; }
            set
            {
                if (string.Equals(_DateLabel, value)) { return; }
                _DateLabel = value;
                NotifyPropertyChanged("DateLabel");
            }
        }
        #endregion

        #region Date (DateTime)
        DateTime _Date;
        public DateTime Date
        {
            get { return _Date; }
            set
            {
                // DateTime.Equals compares only the tick count. A value that differs only in Kind,
                // such as the same clock reading marked Utc instead of Unspecified, counts as
                // unchanged, and the stored Kind is kept.
                if (DateTime.Equals(_Date, value)) { return; }
                _Date = value;
                NotifyPropertyChanged("Date");
            }
        }
        #endregion

        #region QuantityLabel (string)
        string _QuantityLabel;
        public string QuantityLabel
        {
            get { return _QuantityLabel; }
            set
            {
                if (string.Equals(_QuantityLabel, value)) { return; }
                _QuantityLabel = value;
                NotifyPropertyChanged("QuantityLabel");
            }
        }
        #endregion

        #region QuantityFormula (string)
        string _QuantityFormula;
        public string QuantityFormula
        {
            get { return _QuantityFormula; }
            set
            {
                if (string.Equals(_QuantityFormula, value)) { return; }
                _QuantityFormula = value;
                NotifyPropertyChanged("QuantityFormula");
            }
        }
        #endregion

        #region QuantityFormat (string)
        string _QuantityFormat;
        public string QuantityFormat
        {
            get { return _QuantityFormat; }
            set
            {
                // A new format changes the rendered quantity without touching QuantityValue, so
                // FormattedQuantityValue is announced first and then QuantityFormat itself.
                if (string.Equals(_QuantityFormat, value)) { return; }
                _QuantityFormat = value;
                NotifyPropertyChanged("FormattedQuantityValue");
                NotifyPropertyChanged("QuantityFormat");
            }
        }
        #endregion

        #region QuantityValue (decimal)
        decimal _QuantityValue;
        public decimal QuantityValue
        {
            get { return _QuantityValue; }
            set
            {
                // decimal.Equals compares numeric value, not scale, so replacing 1.0m with 1.00m
                // is ignored. This shows when QuantityFormat is null or empty, because the default
                // rendering keeps the stored scale and would still show "1.0".
                if (decimal.Equals(_QuantityValue, value)) { return; }
                _QuantityValue = value;
                NotifyPropertyChanged("FormattedQuantityValue");
                NotifyPropertyChanged("QuantityValue");
            }
        }

        /// <summary>
        /// Recomputed on each read from the current value and format, using the current culture.
        /// For example, 1234.5m with "N2" gives "1,234.50" under a culture with comma grouping, and
        /// a null or empty format falls back to general formatting, giving "1234.5". An invalid
        /// format string throws FormatException here, not in the QuantityFormat setter.
        /// </summary>
        public string FormattedQuantityValue { get { return QuantityValue.ToString(QuantityFormat); } }
        #endregion

        #region RateLabel (string)
        string _RateLabel;
        public string RateLabel
        {
            get { return _RateLabel; }
            set
            {
                if (string.Equals(_RateLabel, value)) { return; }
                _RateLabel = value;
                NotifyPropertyChanged("RateLabel");
            }
        }
        #endregion

        #region RateFormula (string)
        string _RateFormula;
        public string RateFormula
        {
            get { return _RateFormula; }
            set
            {
                if (string.Equals(_RateFormula, value)) { return; }
                _RateFormula = value;
                NotifyPropertyChanged("RateFormula");
            }
        }
        #endregion

        #region TieredRateInformationValue (decimal?)
        decimal? _TieredRateInformationValue;
        public decimal? TieredRateInformationValue
        {
            get { return _TieredRateInformationValue; }
            set
            {
                // Nullable.Equals treats two nulls as equal but null against any number, including
                // 0, as different, so moving between null and 0 notifies.
                if (Nullable.Equals(_TieredRateInformationValue, value)) { return; }
                _TieredRateInformationValue = value;
                // This value is stored apart from RateValue; setting it changes neither RateValue
                // nor FormattedRateValue.
                NotifyPropertyChanged("TieredRateInformationValue");
            }
        }
        #endregion

        #region RateFormat (string)
        string _RateFormat;
        public string RateFormat
        {
            get { return _RateFormat; }
            set
            {
                if (string.Equals(_RateFormat, value)) { return; }
                _RateFormat = value;
                NotifyPropertyChanged("FormattedRateValue");
                NotifyPropertyChanged("RateFormat");
            }
        }
        #endregion

        #region RateValue (decimal)
        decimal _RateValue;
        public decimal RateValue
        {
            get { return _RateValue; }
            set
            {
                // As with the quantity, FormattedRateValue is announced before RateValue, and a
                // value equal in amount but different in scale leaves the old one in place.
                if (decimal.Equals(_RateValue, value)) { return; }
                _RateValue = value;
                NotifyPropertyChanged("FormattedRateValue");
                NotifyPropertyChanged("RateValue");
            }
        }

        /// <summary>
        /// Rendered the same way as FormattedQuantityValue, so 12.3m with "F3" gives "12.300", with
        /// the decimal separator taken from the current culture.
        /// </summary>
        public string FormattedRateValue { get { return RateValue.ToString(RateFormat); } }
        #endregion

        #region AmountLabel (string)
        string _AmountLabel;
        public string AmountLabel
        {
            get { return _AmountLabel; }
            set
            {
                if (string.Equals(_AmountLabel, value)) { return; }
                _AmountLabel = value;
                NotifyPropertyChanged("AmountLabel");
            }
        }
        #endregion

        #region AmountFormula (string)
        string _AmountFormula;
        public string AmountFormula
        {
            get { return _AmountFormula; }
            set
            {
                if (string.Equals(_AmountFormula, value)) { return; }
                _AmountFormula = value;
                NotifyPropertyChanged("AmountFormula");
            }
        }
        #endregion

        #region AmountFormat (string)
        string _AmountFormat;
        public string AmountFormat
        {
            get { return _AmountFormat; }
            set
            {
                if (string.Equals(_AmountFormat, value)) { return; }
                _AmountFormat = value;
                NotifyPropertyChanged("FormattedAmountValue");
                NotifyPropertyChanged("AmountFormat");
            }
        }
        #endregion

        #region AmountValue (decimal)
        decimal _AmountValue;
        public decimal AmountValue
        {
            get { return _AmountValue; }
            set
            {
                if (decimal.Equals(_AmountValue, value)) { return; }
                _AmountValue = value;
                NotifyPropertyChanged("FormattedAmountValue");
                NotifyPropertyChanged("AmountValue");
            }
        }

        /// <summary>
        /// Reads AmountValue at call time, so it reflects whatever amount was last assigned. For
        /// example, -15m with "C" renders as a negative currency string whose shape depends on the
        /// current culture.
        /// </summary>
        public string FormattedAmountValue { get { return AmountValue.ToString(AmountFormat); } }
        #endregion

        #region InvoiceItemTypeTitle (string)
        string _InvoiceItemTypeTitle;
        public string InvoiceItemTypeTitle
        {
            get { return _InvoiceItemTypeTitle; }
            set
            {
                if (string.Equals(_InvoiceItemTypeTitle, value)) { return; }
                _InvoiceItemTypeTitle = value;
                NotifyPropertyChanged("InvoiceItemTypeTitle");
            }
        }
        #endregion

        #region EntityIdentifierLabel (string)
        string _EntityIdentifierLabel;
        public string EntityIdentifierLabel
        {
            get { return _EntityIdentifierLabel; }
            set
            {
                if (string.Equals(_EntityIdentifierLabel, value)) { return; }
                _EntityIdentifierLabel = value;
                NotifyPropertyChanged("EntityIdentifierLabel");
            }
        }
        #endregion

        #region EntityIdentifier (string)
        string _EntityIdentifier;
        public string EntityIdentifier
        {
            get { return _EntityIdentifier; }
            set
            {
                if (string.Equals(_EntityIdentifier, value)) { return; }
                _EntityIdentifier = value;
                NotifyPropertyChanged("EntityIdentifier");
            }
        }
        #endregion

        #region BillableEntityName (string)
        string _BillableEntityName;
        public string BillableEntityName
        {
            get { return _BillableEntityName; }
            set
            {
                if (string.Equals(_BillableEntityName, value)) { return; }
                _BillableEntityName = value;
                NotifyPropertyChanged("BillableEntityName");
            }
        }
        #endregion
    }
}
