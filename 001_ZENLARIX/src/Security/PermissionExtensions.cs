/*
 * Extension methods that turn a Permission value into display text and check a user's access to
 * it. A static table maps permissions to a category label and a description. GetDescription and
 * GetCategory look a permission up in that table, while GetName builds a label from the enum
 * member name alone. HasPermission searches the permissions granted by all of a user's roles.
 */
using System.Text.RegularExpressions;
using ZENLARIX.Models.Read.Users;

namespace ZENLARIX.Security;

public static class PermissionExtensions
{
    /// <summary>
    /// Lookup table keyed by Permission. A repeated key in this initializer would throw while the
    /// static field initializes, and every member of the class would then fail with
    /// TypeInitializationException. A permission missing from the table still gets a name from
    /// GetName, but an empty description and category. The categories are free-text strings, so two
    /// spellings of a category would count as separate groups.
    /// </summary>
    private static Dictionary<Permission, PermissionMetaData> PermissionDetails = new Dictionary<Permission, PermissionMetaData>()
    {
        { Permission.GrowerManagement, new PermissionMetaData("Data Maintenance", "Permission to create and manage growers, fields, and plantings.") },
        { Permission.ViewGrowers, new PermissionMetaData("Data Maintenance", "Permission to view growers and the grower summary, including fields and plantings.")},   
        { Permission.VarietyManagement, new PermissionMetaData("Data Maintenance", "Permission to import and remove varieties.")},
        { Permission.HandlerManagement, new PermissionMetaData("Data Maintenance", "Permission to create and manage handlers.")},
        { Permission.TruckingManagement, new PermissionMetaData("Data Maintenance", "Permission to create and manage carriers, drivers, trucks, and trailers.")}, 
        { Permission.VehicleTareManagement, new PermissionMetaData("Data Maintenance", "Permission to create and manage predetermined tares for trucks/trailers.")},
        { Permission.StockpileManagement, new PermissionMetaData("Data Maintenance", "Permission to create and manage stockpile lots.")},
        { Permission.OtherAreaManagement, new PermissionMetaData("Data Maintenance", "Permission to create and manage other areas.")},
        { Permission.UserManagement, new PermissionMetaData("Data Maintenance", "Permission to create and manage users.")},
        { Permission.UserRoleManagement, new PermissionMetaData("Data Maintenance", "Permission to create and manage user roles.")},
        { Permission.ApplicationDataManagement, new PermissionMetaData("Data Maintenance", "Permission manage application data such as: tags, delete reasons, and paper usage.")},
            
        { Permission.ReceiveLoads, new PermissionMetaData("Loads and Scale", "Permission to receive loads.")},
        { Permission.ViewLoads, new PermissionMetaData("Loads and Scale", "Permission to view and search for loads.")},
        { Permission.EditLoads, new PermissionMetaData("Loads and Scale", "Permission to edit loads.")},
        { Permission.DeleteLoads, new PermissionMetaData("Loads and Scale", "Permission to delete loads.")},
        { Permission.PreEntry, new PermissionMetaData("Loads and Scale", "Permission to create and manage Pre-entries.")},
        { Permission.Dispatch, new PermissionMetaData("Loads and Scale", "Permission to create and manage dispatches.")},
        { Permission.Bulk, new PermissionMetaData("Loads and Scale", "Permission to create and manage bulk loads.")},
        { Permission.EmptyManagement, new PermissionMetaData("Loads and Scale", "Permission to manage empty bin inventories.")},
        { Permission.SiteTransfer, new PermissionMetaData("Loads and Scale", "Permission to transfer loads between sites.")},
            
        { Permission.LoadMovement, new PermissionMetaData("Load Movement, Locations, and Stockpile", "Permission to move single loads into and out of stockpile and staging.")},
        { Permission.MultipleLoadMovement, new PermissionMetaData("Load Movement, Locations, and Stockpile", "Permission to move multiple loads at the same time.")},
        { Permission.ViewStockpile, new PermissionMetaData("Load Movement, Locations, and Stockpile", "Permission to view the entire stockpile.")},
        { Permission.StockpileFumigation, new PermissionMetaData("Load Movement, Locations, and Stockpile", "Permission to fumigate loads in stockpile.")},
        { Permission.StockpileFumigantManagement, new PermissionMetaData("Load Movement, Locations, and Stockpile", "Permission to manage stockpile fumigants.")},
            
        { Permission.RunManager, new PermissionMetaData("Plant", "Permission to access the run manager for the active run.")},
        { Permission.ViewRuns, new PermissionMetaData("Plant", "Permission to view historic runs and run details.")},
        { Permission.EditRuns, new PermissionMetaData("Plant", "Permission to modify closed runs.")},
        { Permission.RestructureRuns, new PermissionMetaData("Plant", "Permission to restructure runs.")},
        { Permission.RunValidation, new PermissionMetaData("Plant", "Permission to validate runs.")},
        { Permission.ScheduleRuns, new PermissionMetaData("Plant", "Permission to schedule runs.")},
        { Permission.ViewPrecleaner, new PermissionMetaData("Plant", "Permission to view the precleaner and tanks.")},
        { Permission.PrecleanLoads, new PermissionMetaData("Plant", "Permission preclean loads and perform tank assignments.")},
        { Permission.ViewTankAssignments, new PermissionMetaData("Plant", "Permission to view historic tank assignments.")},
        { Permission.DeleteTankAssignments, new PermissionMetaData("Plant", "Permission to delete tank assignments.")},
        { Permission.PlantShifts, new PermissionMetaData("Plant", "Permission to manage shifts for the plant crew.")},
        { Permission.PlantDowntimeManagement, new PermissionMetaData("Plant", "Permission to manage start, stop, and manage plant downtime.")},
        { Permission.ViewBins, new PermissionMetaData("Plant", "Permission to view and search for all bins.")},
        { Permission.EditBins, new PermissionMetaData("Plant", "Permission to directly edit a bin.")},
            
        { Permission.CreateShipments, new PermissionMetaData("Shipping", "Permission to create shipments.")},
        { Permission.ReceiveTrucks, new PermissionMetaData("Shipping", "Permission to receive trucks picking up shipments.")},
        { Permission.AttachShipmentsToTrucks, new PermissionMetaData("Shipping", "Permission to attach shipments to trucks or vice versa.")},
        { Permission.LoadShipments, new PermissionMetaData("Shipping", "Permission to load bins onto shipments.")},
        { Permission.WeighOutShipments, new PermissionMetaData("Shipping", "Permission to weigh out shipments.")},
        { Permission.ViewShipments, new PermissionMetaData("Shipping", "Permission to view all shipments.")},
        { Permission.ManageShipments, new PermissionMetaData("Shipping", "Permission to manage shipments, including the ability to edit, undo steps, and delete shipments.")},
            
        { Permission.InvoicingConfiguration, new PermissionMetaData("Invoicing", "Permission to configure invoice item types and invoicing schemes")},
        { Permission.InvoicingGeneration, new PermissionMetaData("Invoicing", "Permission to create invoices for billable items")},
        { Permission.ViewInvoices, new PermissionMetaData("Invoicing", "Permission to view invoices")},

        { Permission.BinToBulk, new PermissionMetaData("Processes", "Permission to carry out bin to bulk.")},
        
        { Permission.USDAManagement, new PermissionMetaData("Other", "Permission to create and manage USDAs")},
        { Permission.Reporting, new PermissionMetaData("Reporting", "Permission to all reports.") },
    };

    /// <summary>
    /// Immutable category and description pair; it is private, so only this class creates and reads
    /// it.
    /// </summary>
    private class PermissionMetaData
    {
        public PermissionMetaData(string category, string description)
        {
            Category = category;
            Description = description;
        }

        public string Description { get; }
        public string Category { get; }
    }
    
    public static string GetName(this Permission permission)
    {
        // The pattern matches each capital letter that is not at a word boundary and puts a space
        // before it. For example, VehicleTareManagement becomes "Vehicle Tare Management", and
        // USDAManagement becomes "U S D A Management" because every capital after the first
        // follows a word character. For a numeric value with no defined member, Enum.GetName
        // returns null and Regex.Replace throws ArgumentNullException.
        return Regex.Replace(Enum.GetName(typeof(Permission), permission)!, "(\\B[A-Z])", " $1");
    }

    public static string GetDescription(this Permission permission)
    {
        // An absent key returns an empty string rather than throwing, so callers can display the
        // result directly.
        if (!PermissionDetails.ContainsKey(permission)) 
            return "";
        
        return PermissionDetails[permission].Description;
    }
    
    public static string GetCategory(this Permission permission)
    {
        // Same fallback as GetDescription: a permission missing from the table gets an empty
        // category.
        if (!PermissionDetails.ContainsKey(permission)) 
            return "";
        
        return PermissionDetails[permission].Category;
    }

    public static bool HasPermission(this Permission permission, User user)
    {
        // Flattens the permissions of all the user's roles. A user with no roles, or with roles
        // that grant nothing, gets false. Distinct does not change the outcome of Any.
        return user.UserRoles.SelectMany(f => f.Permissions).Distinct().Any(f => f == permission);
    }
}
