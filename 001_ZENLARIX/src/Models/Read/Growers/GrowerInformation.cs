/*
 * Holds a grower's information for one crop year: identification, default carrier, whether
 * uncommitted product is allowed, and optional invoice scheme and bill-to entity. Each setter
 * returns on an equal value; otherwise it stores the new one and calls NotifyPropertyChanged with
 * the property's name.
 */
using System;
using ZENLARIX.Models.Read.Identities;

namespace ZENLARIX.Models.Read.Growers;

/// <summary>
/// Yearly grower information.
/// </summary>
public class GrowerInformation : AuditableModel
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
    private int _growerID;
    public int GrowerID
    {
        get => _growerID;
        set
        {
            if (_growerID == value)
                return;
            _growerID = value;
            NotifyPropertyChanged("GrowerID");
        }
    }
    /// <summary>
    /// object.Equals treats two nulls as equal and otherwise defers to the stored Identification's
    /// Equals. Edits made inside the same Identification instance never pass through this setter,
    /// so they raise no notification here.
    /// </summary>
    private Identification _identification;
    public Identification Identification
    {
        get => _identification;
        set
        {
            if (object.Equals(_identification, value))
                return;
            _identification = value;
            NotifyPropertyChanged("Identification");
        }
    }
    private int? _defaultCarrierID;
    public int? DefaultCarrierID
    {
        get => _defaultCarrierID;
        set
        {
            if (_defaultCarrierID == value)
                return;
            _defaultCarrierID = value;
            NotifyPropertyChanged("DefaultCarrierID");
        }
    }
    /// <summary>
    /// Defaults to false, so a new instance reads false until this is set.
    /// </summary>
    private bool _allowsUncommittedProduct;
    public bool AllowsUncommittedProduct
    {
        get => _allowsUncommittedProduct;
        set
        {
            if (_allowsUncommittedProduct == value)
                return;
            _allowsUncommittedProduct = value;
            NotifyPropertyChanged("AllowsUncommittedProduct");
        }
    }
    private int? _invoiceSchemeID;
    public int? InvoiceSchemeID
    {
        get => _invoiceSchemeID;
        set
        {
            if (_invoiceSchemeID == value)
                return;
            _invoiceSchemeID = value;
            NotifyPropertyChanged("InvoiceSchemeID");
        }
    }
    /// <summary>
    /// Nullable enum: null never equals a value, so choosing an entity or clearing it notifies
    /// once.
    /// </summary>
    private InvoiceBillToEntityType? _billToEntity;
    public InvoiceBillToEntityType? BillToEntity
    {
        get => _billToEntity;
        set
        {
            if (_billToEntity == value)
                return;
            _billToEntity = value;
            NotifyPropertyChanged("BillToEntity");
        }
    }
}
