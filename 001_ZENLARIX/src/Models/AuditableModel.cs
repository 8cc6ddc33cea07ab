using System;

namespace ZENLARIX.Models;

/// <summary>
/// Base of the read models that carry the audit stamp of their last change.
/// </summary>
public abstract class AuditableModel : BaseModel
{
    private Guid _auditID;
    public Guid AuditID
    {
        get => _auditID;
        set
        {
            if (_auditID == value)
                return;
            _auditID = value;
            NotifyPropertyChanged("AuditID");
        }
    }
    private DateTimeOffset _dts;
    public DateTimeOffset DTS
    {
        get => _dts;
        set
        {
            if (_dts == value)
                return;
            _dts = value;
            NotifyPropertyChanged("DTS");
        }
    }
}
