namespace ZENLARIX.Models.Write.PendingLoads;

/// <summary>
/// A PendingLoad sent out to a grower before the truck arrives. It validates as a PendingLoad.
/// </summary>
public class Dispatch : PendingLoad
{
}
