/*
 * Holds the header of one invoice (its identity, crop year, dates, grower, billed party, scheme
 * and total) together with the sequence of BillableInvoiceItem lines that belong to it. Each
 * setter follows the same compare, store and notify pattern built on NotifyPropertyChanged from
 * AuditableModel. Amount is an independent stored value; nothing here sums the line amounts into
 * it, so the two can disagree if only one is updated.
 */
using System;
using System.Collections.Generic;

namespace ZENLARIX.Models.Read.Invoicing
{
    public class Invoice : AuditableModel
    {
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

        #region InvoiceDate (DateOnly)
        DateOnly _InvoiceDate;
        public DateOnly InvoiceDate
        {
            get { return _InvoiceDate; }
            set
            {
                // DateOnly equality compares the calendar day, so re-assigning the same date is
                // ignored. An unassigned InvoiceDate holds default(DateOnly), the earliest
                // representable day, rather than null.
                if (_InvoiceDate == value) { return; }
                _InvoiceDate = value;
                NotifyPropertyChanged("InvoiceDate");
            }
        }
        #endregion

        #region InvoiceThroughDate (DateOnly?)
        DateOnly? _InvoiceThroughDate;
        public DateOnly? InvoiceThroughDate
        {
            get { return _InvoiceThroughDate; }
            set
            {
                // Unlike InvoiceDate, this one is nullable, so a missing through date can be
                // expressed. Nullable.Equals treats null against null as equal and null against
                // any date as a change.
                if (Nullable.Equals(_InvoiceThroughDate, value)) { return; }
                _InvoiceThroughDate = value;
                NotifyPropertyChanged("InvoiceThroughDate");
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

        #region Amount (decimal)
        decimal _Amount;
        public decimal Amount
        {
            get { return _Amount; }
            set
            {
                // decimal.Equals compares numeric value, so 100m and 100.00m count as the same
                // amount, and the second assignment keeps the first value's scale.
                if (decimal.Equals(_Amount, value)) { return; }
                _Amount = value;
                NotifyPropertyChanged("Amount");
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
                if (string.Equals(_InvoiceSchemeDescription, value)) { return; }
                _InvoiceSchemeDescription = value;
                NotifyPropertyChanged("InvoiceSchemeDescription");
            }
        }
        #endregion

        #region BillableInvoiceItems (IEnumerable<BillableInvoiceItem>)
        IEnumerable<BillableInvoiceItem> _BillableInvoiceItems;
        public IEnumerable<BillableInvoiceItem> BillableInvoiceItems
        {
            get { return _BillableInvoiceItems; }
            set
            {
                // object.Equals returns true for the same reference or two nulls and otherwise
                // defers to the current sequence's Equals, so re-assigning the same collection
                // instance is ignored. The sequence is stored as given, not copied or enumerated.
                // Adding lines to the underlying collection sends no notification from here, and a
                // deferred query is re-run on each enumeration.
                if (object.Equals(_BillableInvoiceItems, value)) { return; }
                _BillableInvoiceItems = value;
                NotifyPropertyChanged("BillableInvoiceItems");
            }
        }
        #endregion
    }
}
