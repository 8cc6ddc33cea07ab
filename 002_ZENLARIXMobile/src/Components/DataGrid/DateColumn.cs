/*
 * Grid column that shows nullable date-time offsets as month/day/two-digit year.
 */
using MudBlazor;

namespace ZENLARIX.Mobile.Components.DataGrid
{
    public class DateColumn<T> : PropertyColumn<T, DateTimeOffset?>
    {
        protected override string ContentFormat => "MM/dd/yy";
    }
}
