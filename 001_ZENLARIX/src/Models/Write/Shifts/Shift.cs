/*
 * Holds one plant shift to save: its crop year, plant, description and start and end times. Each
 * setter returns early when the value is unchanged and otherwise stores it and calls
 * NotifyPropertyChanged with the property name.
 */
using System;

namespace ZENLARIX.Models.Write.Shifts;

/// <summary>
/// A plant shift to save.
/// </summary>
public class Shift : EditableModel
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
    private int _plantID;
    public int PlantID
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
    private string _description;
    public string Description
    {
        get => _description;
        set
        {
            // The ordinal comparison is case-sensitive, so changing "Day" to "day" stores the new
            // text and notifies.
            if (string.Equals(_description, value, StringComparison.Ordinal))
                return;
            _description = value;
            NotifyPropertyChanged("Description");
        }
    }
    private DateTimeOffset _startDateTime;
    public DateTimeOffset StartDateTime
    {
        get => _startDateTime;
        set
        {
            // DateTimeOffset equality compares the instant, not the offset. For example, 08:00
            // +00:00 and 03:00 -05:00 are equal, so assigning the second over the first returns
            // here and the stored offset stays +00:00.
            if (_startDateTime == value)
                return;
            _startDateTime = value;
            NotifyPropertyChanged("StartDateTime");
        }
    }
    private DateTimeOffset _endDateTime;
    public DateTimeOffset EndDateTime
    {
        get => _endDateTime;
        set
        {
            // The end is set on its own and compared by instant in the same way; nothing here
            // requires it to fall after StartDateTime.
            if (_endDateTime == value)
                return;
            _endDateTime = value;
            NotifyPropertyChanged("EndDateTime");
        }
    }
}
