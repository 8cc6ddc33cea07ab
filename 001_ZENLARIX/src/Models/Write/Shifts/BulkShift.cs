/*
 * Holds a batch of shifts for one plant and crop year, to be repeated over the days from StartDate
 * to EndDate. StartDate and EndDate are set independently, with no ordering check between them.
 * Each setter skips unchanged values and otherwise stores the value and notifies by property name.
 */
using System.Collections.Generic;
using System;

namespace ZENLARIX.Models.Write.Shifts;

/// <summary>
/// Shifts repeated over a range of days.
/// </summary>
public class BulkShift : EditableModel
{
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
    private DateOnly _startDate;
    public DateOnly StartDate
    {
        get => _startDate;
        set
        {
            if (_startDate == value)
                return;
            _startDate = value;
            NotifyPropertyChanged("StartDate");
        }
    }
    private DateOnly _endDate;
    public DateOnly EndDate
    {
        get => _endDate;
        set
        {
            if (_endDate == value)
                return;
            _endDate = value;
            NotifyPropertyChanged("EndDate");
        }
    }
    private List<Shift> _shifts;
    public List<Shift> Shifts
    {
        get => _shifts;
        set
        {
            // List<T> does not override Equals, so this is a reference check. Assigning the same
            // list object is ignored and a new list with identical shifts notifies, but adding or
            // removing items in the current list raises nothing.
            if (object.Equals(_shifts, value))
                return;
            _shifts = value;
            NotifyPropertyChanged("Shifts");
        }
    }
}
