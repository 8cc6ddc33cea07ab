/*
 * Holds a code and four date and time format strings as bindable properties. Each setter compares
 * the incoming string with the stored one ordinally. Only when they differ does it store the value
 * and call NotifyPropertyChanged with the property's own name, so assigning an equal value raises
 * nothing.
 */
using System;

namespace ZENLARIX.Models.Read;

public class CustomCultureInfo : BaseModel
{
    private string _code;
    public string Code
    {
        get => _code;
        set
        {
            // The ordinal comparison is case-sensitive, so changing "d/M/yyyy" to "D/M/yyyy"
            // counts as a change and notifies. Setting null over null does not notify.
            if (string.Equals(_code, value, StringComparison.Ordinal))
                return;
            _code = value;
            NotifyPropertyChanged("Code");
        }
    }
    private string _shortDatePattern;
    public string ShortDatePattern
    {
        get => _shortDatePattern;
        set
        {
            if (string.Equals(_shortDatePattern, value, StringComparison.Ordinal))
                return;
            _shortDatePattern = value;
            NotifyPropertyChanged("ShortDatePattern");
        }
    }
    private string _longDatePattern;
    public string LongDatePattern
    {
        get => _longDatePattern;
        set
        {
            if (string.Equals(_longDatePattern, value, StringComparison.Ordinal))
                return;
            _longDatePattern = value;
            NotifyPropertyChanged("LongDatePattern");
        }
    }
    private string _shortTimePattern;
    public string ShortTimePattern
    {
        get => _shortTimePattern;
        set
        {
            if (string.Equals(_shortTimePattern, value, StringComparison.Ordinal))
                return;
            _shortTimePattern = value;
            NotifyPropertyChanged("ShortTimePattern");
        }
    }
    private string _longTimePattern;
    public string LongTimePattern
    {
        get => _longTimePattern;
        set
        {
            if (string.Equals(_longTimePattern, value, StringComparison.Ordinal))
                return;
            _longTimePattern = value;
            NotifyPropertyChanged("LongTimePattern");
        }
    }
}
