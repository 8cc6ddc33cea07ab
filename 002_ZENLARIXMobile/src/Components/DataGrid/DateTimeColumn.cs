/*
 * Grid column that shows nullable date-time offsets as a date plus 12-hour time with AM/PM.
 */
using MudBlazor;

namespace ZENLARIX.Mobile.Components.DataGrid
{
    public class DateTimeColumn<T> : PropertyColumn<T, DateTimeOffset?>
    {
        protected override string ContentFormat => "MM/dd/yy hh:mm tt";
    }
}
