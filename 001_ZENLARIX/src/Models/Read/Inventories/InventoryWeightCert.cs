/*
 * Carries a weight certificate of one inventory: crop year, inventory, site, certificate number, a
 * format version, the printed details in Data, and gross, tare and net weights. Each setter stores
 * a differing value and calls the inherited NotifyPropertyChanged with the property's name. Unlike
 * the inventory detail subset, these weights are non-nullable decimals, so an unset weight reads
 * as 0.
 */
using System;

namespace ZENLARIX.Models.Read.Inventories;

/// <summary>
/// A weight certificate of an inventory.
/// </summary>
public class InventoryWeightCert : AuditableModel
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
    private int _inventoryID;
    public int InventoryID
    {
        get => _inventoryID;
        set
        {
            if (_inventoryID == value)
                return;
            _inventoryID = value;
            NotifyPropertyChanged("InventoryID");
        }
    }
    private int _siteID;
    public int SiteID
    {
        get => _siteID;
        set
        {
            if (_siteID == value)
                return;
            _siteID = value;
            NotifyPropertyChanged("SiteID");
        }
    }
    private string _weightCertNumber;
    public string WeightCertNumber
    {
        get => _weightCertNumber;
        set
        {
            // Ordinal comparison means certificate numbers differing only in case count as
            // different values.
            if (string.Equals(_weightCertNumber, value, StringComparison.Ordinal))
                return;
            _weightCertNumber = value;
            NotifyPropertyChanged("WeightCertNumber");
        }
    }
    private int _formatVersion;
    public int FormatVersion
    {
        get => _formatVersion;
        set
        {
            // FormatVersion is stored as given; nothing here reads it to interpret Data.
            if (_formatVersion == value)
                return;
            _formatVersion = value;
            NotifyPropertyChanged("FormatVersion");
        }
    }
    private InventoryWeightCertData _data;
    public InventoryWeightCertData Data
    {
        get => _data;
        set
        {
            // object.Equals defers to the Data instance's Equals when neither side is null; edits
            // made to fields of the current Data raise notices on that object, not a Data notice
            // here.
            if (object.Equals(_data, value))
                return;
            _data = value;
            NotifyPropertyChanged("Data");
        }
    }
    private decimal _grossWeightLbs;
    public decimal GrossWeightLbs
    {
        get => _grossWeightLbs;
        set
        {
            // Decimal equality ignores scale, so 1200.0 replacing 1200.00 is no change and the old
            // scale stays.
            if (_grossWeightLbs == value)
                return;
            _grossWeightLbs = value;
            NotifyPropertyChanged("GrossWeightLbs");
        }
    }
    private decimal _tareWeightLbs;
    public decimal TareWeightLbs
    {
        get => _tareWeightLbs;
        set
        {
            if (_tareWeightLbs == value)
                return;
            _tareWeightLbs = value;
            NotifyPropertyChanged("TareWeightLbs");
        }
    }
    private decimal _netWeightLbs;
    public decimal NetWeightLbs
    {
        get => _netWeightLbs;
        set
        {
            if (_netWeightLbs == value)
                return;
            _netWeightLbs = value;
            NotifyPropertyChanged("NetWeightLbs");
        }
    }
}
