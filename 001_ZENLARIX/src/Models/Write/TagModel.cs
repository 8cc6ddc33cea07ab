/*
 * Provides the shared fields of tagged models: ids, crop year, creation and modification stamps,
 * and the list of tag values. Each setter skips unchanged values. Validation is sealed here:
 * ValidateModelInternal always forwards to ValidateTagModelInternal, which returns null unless a
 * subclass overrides it.
 */
using System;
using System.Collections.Generic;
using ZENLARIX.Models.Write.Tagging;

namespace ZENLARIX.Models.Write;

/// <summary>
/// Base of the editable models that carry tags. Subclasses validate through ValidateTagModelInternal.
/// </summary>
public abstract class TagModel : EditableModel
{
    int _ID;
    public int ID
    {
        get { return _ID; }
        set
        {
            if (_ID == value) return;
            _ID = value;
            NotifyPropertyChanged("ID");
        }
    }

    int _OriginalID;
    public int OriginalID
    {
        get { return _OriginalID; }
        set
        {
            if (_OriginalID == value) return;
            _OriginalID = value;
            NotifyPropertyChanged("OriginalID");
        }
    }

    int _CropYear;
    public int CropYear
    {
        get { return _CropYear; }
        set
        {
            if (_CropYear == value) return;
            _CropYear = value;
            NotifyPropertyChanged("CropYear");
        }
    }

    DateTimeOffset _CreateDatestamp;
    public DateTimeOffset CreateDatestamp
    {
        get { return _CreateDatestamp; }
        set
        {
            // DateTimeOffset equality is by instant, so restamping the same moment in another
            // offset is neither stored nor reported.
            if (_CreateDatestamp == value) return;
            _CreateDatestamp = value;
            NotifyPropertyChanged("CreateDatestamp");
        }
    }

    DateTimeOffset _ModifiedDatestamp;
    public DateTimeOffset ModifiedDatestamp
    {
        get { return _ModifiedDatestamp; }
        set
        {
            if (_ModifiedDatestamp == value) return;
            _ModifiedDatestamp = value;
            NotifyPropertyChanged("ModifiedDatestamp");
        }
    }

    List<Tag> _TagValues;
    public List<Tag> TagValues
    {
        get { return _TagValues; }
        set
        {
            // This resolves to the static object.Equals, which is a reference check for List<Tag>.
            // Replacing the list with a new one notifies; editing the current list does not.
            if (Equals(_TagValues, value)) return;
            _TagValues = value;
            NotifyPropertyChanged("TagValues");
        }
    }

    /// <summary>
    /// Sealed, so subclasses cannot replace this routing and must put their checks in
    /// ValidateTagModelInternal.
    /// </summary>
    protected sealed override ValidationError ValidateModelInternal() => ValidateTagModelInternal();

    /// <summary>
    /// Returns null, the same result Vehicle gives when its check passes, so a subclass that adds
    /// nothing always validates.
    /// </summary>
    protected virtual ValidationError ValidateTagModelInternal() => null;
}
