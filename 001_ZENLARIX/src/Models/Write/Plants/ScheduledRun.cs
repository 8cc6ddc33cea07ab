/*
 * Holds the values of one scheduled run for saving: the crop year, the site and optional plant,
 * the grower and field with their information records, the variety, the product and farming types,
 * and optional links to a previous scheduled run and a run. Each setter compares the new value
 * with its backing field and returns at once when they match. Otherwise it stores the value and
 * calls NotifyPropertyChanged with the property's name, so repeat assignments report nothing.
 */
using System;

namespace ZENLARIX.Models.Write.Plants;

/// <summary>
/// A scheduled run to save.
/// </summary>
public class ScheduledRun : EditableModel
{
    private int _iD;
    public int ID
    {
        get => _iD;
        set
        {
            // A repeat assignment returns here with no notification, for example setting ID to 5
            // when it is already 5.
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
    /// <summary>
    /// Nullable, so null is a valid value. The lifted == treats two nulls as equal, so clearing an
    /// already empty PlantID notifies nothing, while going from null to 3 counts as a change.
    /// </summary>
    private int? _plantID;
    public int? PlantID
    {
        get => _plantID;
        set
        {
            if (_plantID == value)
                return;
            _plantID = value;
            NotifyPropertyChanged("PlantID");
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
    private int _growerInformationID;
    public int GrowerInformationID
    {
        get => _growerInformationID;
        set
        {
            if (_growerInformationID == value)
                return;
            _growerInformationID = value;
            NotifyPropertyChanged("GrowerInformationID");
        }
    }
    private int _fieldID;
    public int FieldID
    {
        get => _fieldID;
        set
        {
            if (_fieldID == value)
                return;
            _fieldID = value;
            NotifyPropertyChanged("FieldID");
        }
    }
    private int _fieldInformationID;
    public int FieldInformationID
    {
        get => _fieldInformationID;
        set
        {
            if (_fieldInformationID == value)
                return;
            _fieldInformationID = value;
            NotifyPropertyChanged("FieldInformationID");
        }
    }
    private int _staticVarietyID;
    public int StaticVarietyID
    {
        get => _staticVarietyID;
        set
        {
            if (_staticVarietyID == value)
                return;
            _staticVarietyID = value;
            NotifyPropertyChanged("StaticVarietyID");
        }
    }
    /// <summary>
    /// This is a nullable enum compared by its value, and null leaves the preferred product type
    /// unset. Only a move between two different members, or between null and a member, reaches the
    /// store below.
    /// </summary>
    private ProductType? _preferredRunProductTypeID;
    public ProductType? PreferredRunProductTypeID
    {
        get => _preferredRunProductTypeID;
        set
        {
            if (_preferredRunProductTypeID == value)
                return;
            _preferredRunProductTypeID = value;
            NotifyPropertyChanged("PreferredRunProductTypeID");
        }
    }
    /// <summary>
    /// This is not nullable, so until it is set it holds the enum's zero value.
    /// </summary>
    private FarmingType _farmingTypeID;
    public FarmingType FarmingTypeID
    {
        get => _farmingTypeID;
        set
        {
            if (_farmingTypeID == value)
                return;
            _farmingTypeID = value;
            NotifyPropertyChanged("FarmingTypeID");
        }
    }
    /// <summary>
    /// Optional link to another scheduled run. As with the other nullable ids, moving from 7 to
    /// null or from null to 7 notifies, but null to null does not.
    /// </summary>
    private int? _previousScheduledRunID;
    public int? PreviousScheduledRunID
    {
        get => _previousScheduledRunID;
        set
        {
            if (_previousScheduledRunID == value)
                return;
            _previousScheduledRunID = value;
            NotifyPropertyChanged("PreviousScheduledRunID");
        }
    }
    /// <summary>
    /// Optional and set on its own; nothing in this class ties it to PreviousScheduledRunID.
    /// </summary>
    private int? _runID;
    public int? RunID
    {
        get => _runID;
        set
        {
            if (_runID == value)
                return;
            _runID = value;
            NotifyPropertyChanged("RunID");
        }
    }
}
