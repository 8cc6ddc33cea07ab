/*
 * Describes one selectable reason for deleting a record, with a flag telling whether extra detail
 * must accompany it. It derives from BaseModel rather than AuditableModel, and each setter raises
 * change notification only when the value differs.
 */
using ZENLARIX.Models;

namespace ZENLARIX.Models.Read.DeleteReasons;

public class DeleteReason : BaseModel
{
    private int _id;
    private string _description;
    private bool _requiresAdditionalDetails;

    public int ID
    {
        get { return _id; }
        set { if (_id != value) { _id = value; NotifyPropertyChanged(); } }
    }

    public string Description
    {
        get { return _description; }
        set { if (_description != value) { _description = value; NotifyPropertyChanged(); } }
    }

    public bool RequiresAdditionalDetails
    {
        get { return _requiresAdditionalDetails; }
        set { if (_requiresAdditionalDetails != value) { _requiresAdditionalDetails = value; NotifyPropertyChanged(); } }
    }
}
