/*
 * Holds a tare weight certificate for a vehicle, with its crop year, site key, certificate number,
 * a VehicleTareWeightCertData object and the tare weight. Every setter returns early on an equal
 * value and otherwise stores it and notifies by name.
 */
using System;

namespace ZENLARIX.Models.Read.Trucking;

/// <summary>
/// A weight certificate of a vehicle tare.
/// </summary>
public class VehicleTareWeightCert : AuditableModel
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
    /// <summary>
    /// The crop year is a plain int, and any value is accepted.
    /// </summary>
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
            if (string.Equals(_weightCertNumber, value, StringComparison.Ordinal))
                return;
            _weightCertNumber = value;
            NotifyPropertyChanged("WeightCertNumber");
        }
    }
    /// <summary>
    /// Changes made inside the Data object raise that object's own notifications, not "Data" here.
    /// This setter notifies only when a different object is assigned, as judged by object.Equals.
    /// </summary>
    private VehicleTareWeightCertData _data;
    public VehicleTareWeightCertData Data
    {
        get => _data;
        set
        {
            if (object.Equals(_data, value))
                return;
            _data = value;
            NotifyPropertyChanged("Data");
        }
    }
    /// <summary>
    /// This weight is held separately from Data, and nothing here keeps the two in step.
    /// </summary>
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
}
