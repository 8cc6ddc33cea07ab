/*
 * Describes an invoice scheme for one crop year by ID, description and the IDs of its invoice item
 * types, raising a change notice when a property changes.
 */
using System;

namespace ZENLARIX.Models.Read.Invoicing;

/// <summary>
/// A set of invoice item types used for a crop year.
/// </summary>
public class InvoiceScheme : AuditableModel
{
    private int _iD;
    public int ID
    {
        get => _iD;
        set
        {
            if (_iD == value)
                return;
            _iD = value;
            NotifyPropertyChanged("ID");
        }
    }
    private int _cropYear;
    public int CropYear
    {
        get => _cropYear;
        set
        {
            if (_cropYear == value)
                return;
            _cropYear = value;
            NotifyPropertyChanged("CropYear");
        }
    }
    private string _description;
    public string Description
    {
        get => _description;
        set
        {
            if (string.Equals(_description, value, StringComparison.Ordinal))
                return;
            _description = value;
            NotifyPropertyChanged("Description");
        }
    }
    private IEnumerable<int> _invoiceItemTypeIDs;
    public IEnumerable<int> InvoiceItemTypeIDs
    {
        get => _invoiceItemTypeIDs;
        set
        {
            // For a List or an array object.Equals compares references, so assigning a new list
            // with the same IDs raises a notice, while adding to the current list in place raises
            // none.
            if (object.Equals(_invoiceItemTypeIDs, value))
                return;
            _invoiceItemTypeIDs = value;
            NotifyPropertyChanged("InvoiceItemTypeIDs");
        }
    }
}
