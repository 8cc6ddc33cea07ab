namespace ZENLARIX.Models;

/// <summary>
/// One choice in a picker: an ID and the text shown for it (a carrier, handler, variety, license
/// plate or vehicle owner). License plates and owners have no ID of their own, so their filters
/// read Description.
/// </summary>
public class SimpleOption
{
    public int ID { get; set; }

    public string Description { get; set; }
}
