
/*
 * Data types a tag value can hold, numbered one to seven.
 */
namespace ZENLARIX.Models;

public enum TagDataTypes : int
{ 
    Boolean = 1,
    Enum = 2,
    Text = 3,
    Integral = 4,
    Decimal = 5,
    Date = 6,
    DateTime = 7
}
