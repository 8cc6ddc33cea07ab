/*
 * Scheduled run lot criteria built on BaseModel, with each property backed by a private field.
 * Each setter returns early when the new value equals the stored one, and otherwise stores it and
 * calls NotifyPropertyChanged with the property's name. So assigning CropYear the value it already
 * holds raises no notification.
 */
using ZENLARIX.Models;

namespace ZENLARIX.Api
{
  public class ScheduledRunLotFilters : BaseModel
  {
    /// <summary>
    /// Backing fields start at 0 and false, and a setter call with those values on a new instance
    /// causes no notification.
    /// </summary>
    private int _CropYear;
    public int CropYear
		{
			get { return _CropYear; }
			set
			{
        // The equality guard keeps repeated assignments of an unchanged value from calling
        // NotifyPropertyChanged.
        if(_CropYear == value)
        { return; }

        _CropYear = value;
        // nameof keeps the name passed to NotifyPropertyChanged in step with the property name if
        // the property is renamed.
        NotifyPropertyChanged(nameof(CropYear));
			}
    }

    private bool _HideEmptyLots;
    public bool HideEmptyLots
    {
      get { return _HideEmptyLots; }
      set
      {
        if(_HideEmptyLots == value)
        { return; }

        _HideEmptyLots = value;
        NotifyPropertyChanged(nameof(HideEmptyLots));
      }
    }

    private bool _HideScheduledLots;
    public bool HideScheduledLots
    {
      get { return _HideScheduledLots; }
      set
      {
        if(_HideScheduledLots == value)
        { return; }

        _HideScheduledLots = value;
        NotifyPropertyChanged(nameof(HideScheduledLots));
      }
    }
  }
}
