/*
 * Byte codes for entity tables, one to thirteen, matching TagEntityTypes name for name and value
 * for value. As byte constants, not an enum, they compare with byte fields such as
 * INotesModel.TableConstantID without a cast.
 */
namespace ZENLARIX.Models;

public static class TableConstants
{
    public const byte User = 1;
    public const byte Grower = 2;

    public const byte Field = 3;
    public const byte Handler = 4;
    public const byte Truck = 5;
    public const byte Trailer = 6;
    public const byte Carrier = 7;
    public const byte Driver = 8;
    public const byte Load = 9;
    public const byte Run = 10;
    public const byte PendingLoad = 11;

    public const byte Contract = 12;

    public const byte Inventory = 13;
}
