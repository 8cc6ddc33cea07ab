/*
 * Records the assignment of a load, named by its identifier, to a fumigation batch within a crop
 * year, together with the fumigant's description. Every property follows the same pattern: the
 * setter compares the new value against the backing field and calls the inherited
 * NotifyPropertyChanged only on a real change. Assigning an equal value therefore raises no event.
 */
using ZENLARIX.Models;

namespace ZENLARIX.Models.Read.Fumigation;

public class FumigationBatchAssignment : AuditableModel
{
    private int _id;
    private int _cropYear;
    private int _fumigationBatchID;
    private string _fumigantDescription;
    private string _loadIdentifier;

    public int ID
    {
        get { return _id; }
        set { if (_id != value) { _id = value; NotifyPropertyChanged(); } }
    }

    public int CropYear
    {
        get { return _cropYear; }
        set { if (_cropYear != value) { _cropYear = value; NotifyPropertyChanged(); } }
    }

    public int FumigationBatchID
    {
        get { return _fumigationBatchID; }
        set { if (_fumigationBatchID != value) { _fumigationBatchID = value; NotifyPropertyChanged(); } }
    }

    public string FumigantDescription
    {
        get { return _fumigantDescription; }
        set { if (_fumigantDescription != value) { _fumigantDescription = value; NotifyPropertyChanged(); } }
    }

    public string LoadIdentifier
    {
        get { return _loadIdentifier; }
        set { if (_loadIdentifier != value) { _loadIdentifier = value; NotifyPropertyChanged(); } }
    }
}
