/*
 * Holds one print job's delivery to a site for saving: the job itself, the target site and the
 * number of copies. Each setter reports only real changes through NotifyPropertyChanged.
 */
using System;

namespace ZENLARIX.Models.Write.Print;

/// <summary>
/// A print job sent to a site.
/// </summary>
public class PrintJobBySite : EditableModel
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
    private PrintJob _printJob;
    public PrintJob PrintJob
    {
        get => _printJob;
        set
        {
            // PrintJob is compared with ==. If PrintJob has no operator of its own, that is
            // reference equality, so a new instance with identical contents still notifies.
            if (_printJob == value)
                return;
            _printJob = value;
            NotifyPropertyChanged("PrintJob");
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
    /// This is a plain int with no range check, so zero or a negative count is stored as given.
    /// </summary>
    private int _numberOfCopies;
    public int NumberOfCopies
    {
        get => _numberOfCopies;
        set
        {
            if (_numberOfCopies == value)
                return;
            _numberOfCopies = value;
            NotifyPropertyChanged("NumberOfCopies");
        }
    }
}
