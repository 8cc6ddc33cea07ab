using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ZENLARIX.Models;

/// <summary>
/// Root of every model: raises PropertyChanged so that bound views refresh. Setters compare first,
/// assign, then raise.
/// </summary>
public abstract class BaseModel : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// When no name is passed, the caller's member name is used.
    /// </summary>
    protected void NotifyPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    protected void OnPropertyChanged(params string[] propertyNames)
    {
        foreach (var propertyName in propertyNames)
            NotifyPropertyChanged(propertyName);
    }

    /// <summary>
    /// Assigns and notifies only when the value differs; returns whether it changed.
    /// </summary>
    protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value))
            return false;
        field = value;
        NotifyPropertyChanged(propertyName);
        return true;
    }

    protected bool SetPropertyValue<T>(ref T field, T value, string propertyName) => SetProperty(ref field, value, propertyName);
}
