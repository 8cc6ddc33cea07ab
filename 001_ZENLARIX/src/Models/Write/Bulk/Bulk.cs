/*
 * Holds the editable fields of a single bulk load: the truck and trailers it used, the handler,
 * its site, gross, tare and net weights in pounds, the tare records behind each vehicle, and
 * optional live-shipment details. Each setter passes the new value and the property's name to the
 * inherited SetPropertyValue. Validation checks the tare weight first, then the required trailer
 * and handler, then that the two trailers differ. It returns the first failure it finds before
 * deferring to the base model's checks.
 */
namespace ZENLARIX.Models.Write.Bulk;

public class Bulk : EditableModel
{
    private int id;
    public int ID
    {
        get => this.id;
        set => this.SetPropertyValue(ref this.id, value, "ID");
    }

    private int cropYear;
    public int CropYear
    {
        get => this.cropYear;
        set => this.SetPropertyValue(ref this.cropYear, value, "CropYear");
    }

    private int? truckID;
    public int? TruckID
    {
        get => this.truckID;
        set => this.SetPropertyValue(ref this.truckID, value, "TruckID");
    }

    /// <summary>
    /// Non-nullable and required, so validation treats 0 as unset and a new Bulk fails until a
    /// front trailer is chosen.
    /// </summary>
    private int frontTrailerID;
    public int FrontTrailerID
    {
        get => this.frontTrailerID;
        set => this.SetPropertyValue(ref this.frontTrailerID, value, "FrontTrailerID");
    }

    /// <summary>
    /// Optional; when null it can never conflict with the front trailer during validation.
    /// </summary>
    private int? rearTrailerID;
    public int? RearTrailerID
    {
        get => this.rearTrailerID;
        set => this.SetPropertyValue(ref this.rearTrailerID, value, "RearTrailerID");
    }

    private int handlerID;
    public int HandlerID
    {
        get => this.handlerID;
        set => this.SetPropertyValue(ref this.handlerID, value, "HandlerID");
    }

    private int handlerInformationID;
    public int HandlerInformationID
    {
        get => this.handlerInformationID;
        set => this.SetPropertyValue(ref this.handlerInformationID, value, "HandlerInformationID");
    }

    /// <summary>
    /// Gross and net weights are nullable, so they may stay empty while tare must be present and
    /// positive.
    /// </summary>
    private decimal? totalGrossWeightLbs;
    public decimal? TotalGrossWeightLbs
    {
        get => this.totalGrossWeightLbs;
        set => this.SetPropertyValue(ref this.totalGrossWeightLbs, value, "TotalGrossWeightLbs");
    }

    /// <summary>
    /// Must be greater than zero for the model to validate; the default of 0 is rejected with the
    /// missing-tare error.
    /// </summary>
    private decimal totalTareWeightLbs;
    public decimal TotalTareWeightLbs
    {
        get => this.totalTareWeightLbs;
        set => this.SetPropertyValue(ref this.totalTareWeightLbs, value, "TotalTareWeightLbs");
    }

    private decimal? totalNetWeightLbs;
    public decimal? TotalNetWeightLbs
    {
        get => this.totalNetWeightLbs;
        set => this.SetPropertyValue(ref this.totalNetWeightLbs, value, "TotalNetWeightLbs");
    }

    private int siteID;
    public int SiteID
    {
        get => this.siteID;
        set => this.SetPropertyValue(ref this.siteID, value, "SiteID");
    }

    private int? truckVehicleTareID;
    public int? TruckVehicleTareID
    {
        get => this.truckVehicleTareID;
        set => this.SetPropertyValue(ref this.truckVehicleTareID, value, "TruckVehicleTareID");
    }

    private int? frontTrailerVehicleTareID;
    public int? FrontTrailerVehicleTareID
    {
        get => this.frontTrailerVehicleTareID;
        set => this.SetPropertyValue(ref this.frontTrailerVehicleTareID, value, "FrontTrailerVehicleTareID");
    }

    private int? rearTrailerVehicleTareID;
    public int? RearTrailerVehicleTareID
    {
        get => this.rearTrailerVehicleTareID;
        set => this.SetPropertyValue(ref this.rearTrailerVehicleTareID, value, "RearTrailerVehicleTareID");
    }

    private bool isLiveBulkShipment;
    public bool IsLiveBulkShipment
    {
        get => this.isLiveBulkShipment;
        set => this.SetPropertyValue(ref this.isLiveBulkShipment, value, "IsLiveBulkShipment");
    }

    private bool isManualWeightEntry;
    public bool IsManualWeightEntry
    {
        get => this.isManualWeightEntry;
        set => this.SetPropertyValue(ref this.isManualWeightEntry, value, "IsManualWeightEntry");
    }

    /// <summary>
    /// Carrier, driver and weight certificate are nullable and are not checked by this model's
    /// validation, whether or not IsLiveBulkShipment is set.
    /// </summary>
    private int? liveShipmentCarrierID;
    public int? LiveShipmentCarrierID
    {
        get => this.liveShipmentCarrierID;
        set => this.SetPropertyValue(ref this.liveShipmentCarrierID, value, "LiveShipmentCarrierID");
    }

    private int? liveShipmentDriverID;
    public int? LiveShipmentDriverID
    {
        get => this.liveShipmentDriverID;
        set => this.SetPropertyValue(ref this.liveShipmentDriverID, value, "LiveShipmentDriverID");
    }

    private string? liveShipmentWeightCertNumber;
    public string? LiveShipmentWeightCertNumber
    {
        get => this.liveShipmentWeightCertNumber;
        set => this.SetPropertyValue(ref this.liveShipmentWeightCertNumber, value, "LiveShipmentWeightCertNumber");
    }

    /// <summary>
    /// The checks run in a fixed order and stop at the first failure, so a record missing both tare
    /// and handler reports only the tare error.
    /// </summary>
    protected override ValidationError? ValidateModelInternal()
    {
        if (this.TotalTareWeightLbs <= 0)
        {
            return new ValidationError(BriteLor.Properties.Strings.ErrorMissingRequiredTare);
        }
        if (this.FrontTrailerID == 0 || this.HandlerID == 0)
        {
            return new ValidationError(BriteLor.Properties.Strings.ErrorMissingRequiredInput);
        }
        // This compares an int with an int? by lifting, and a null rear trailer gives false.
        // FrontTrailerID 5 with RearTrailerID null passes, while 5 with 5 fails.
        if (this.FrontTrailerID == this.RearTrailerID)
        {
            return new ValidationError(BriteLor.Properties.Strings.ErrorFrontRearTrailerConflict);
        }
        return base.ValidateModelInternal();
    }
}
