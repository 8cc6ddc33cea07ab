/*
 * Records the outbound shipment of a bulk load: the carrier, driver and truck used, tare and gross
 * weights in pounds, the site and a weight certificate number. Validation requires carrier,
 * driver, truck and site, plus a tare weight within a fixed range, and it returns the first
 * failure found.
 */
namespace ZENLARIX.Models.Write.Bulk;

public class BulkShipment : EditableModel
{
    private int cropYear;
    public int CropYear
    {
        get => this.cropYear;
        set => this.SetPropertyValue(ref this.cropYear, value, "CropYear");
    }

    private int bulkID;
    public int BulkID
    {
        get => this.bulkID;
        set => this.SetPropertyValue(ref this.bulkID, value, "BulkID");
    }

    private int? carrierID;
    public int? CarrierID
    {
        get => this.carrierID;
        set => this.SetPropertyValue(ref this.carrierID, value, "CarrierID");
    }

    private int? driverID;
    public int? DriverID
    {
        get => this.driverID;
        set => this.SetPropertyValue(ref this.driverID, value, "DriverID");
    }

    private int? truckID;
    public int? TruckID
    {
        get => this.truckID;
        set => this.SetPropertyValue(ref this.truckID, value, "TruckID");
    }

    private decimal? tareWeightLbs;
    public decimal? TareWeightLbs
    {
        get => this.tareWeightLbs;
        set => this.SetPropertyValue(ref this.tareWeightLbs, value, "TareWeightLbs");
    }

    /// <summary>
    /// Gross weight is optional and is not range-checked by this model.
    /// </summary>
    private decimal? grossWeightLbs;
    public decimal? GrossWeightLbs
    {
        get => this.grossWeightLbs;
        set => this.SetPropertyValue(ref this.grossWeightLbs, value, "GrossWeightLbs");
    }

    private int siteID;
    public int SiteID
    {
        get => this.siteID;
        set => this.SetPropertyValue(ref this.siteID, value, "SiteID");
    }

    private string? weightCertNumber;
    public string? WeightCertNumber
    {
        get => this.weightCertNumber;
        set => this.SetPropertyValue(ref this.weightCertNumber, value, "WeightCertNumber");
    }

    protected override ValidationError? ValidateModelInternal()
    {
        // This is the upper bound in pounds for the tare check below; both ends of the range are
        // inclusive.
        int maxWeightLbs = 80000;
        if (this.CarrierID == null)
        {
            return new ValidationError(BriteLor.Properties.Strings.ErrorMissingRequiredInput);
        }
        if (this.DriverID == null)
        {
            return new ValidationError(BriteLor.Properties.Strings.ErrorMissingRequiredInput);
        }
        if (this.TruckID == null)
        {
            return new ValidationError(BriteLor.Properties.Strings.ErrorMissingRequiredInput);
        }
        // A null tare fails, as does any value outside 0 to 80000. Both 0 and 80000 pass, while -1
        // or 80000.5 fail with the weight error rather than the missing-input one.
        if (this.TareWeightLbs == null || this.TareWeightLbs < 0 || this.TareWeightLbs > maxWeightLbs)
        {
            return new ValidationError(BriteLor.Properties.Strings.ErrorInvalidWeight);
        }
        // SiteID is non-nullable, so 0 stands for unset here, unlike the null checks above.
        if (this.SiteID == 0)
        {
            return new ValidationError(BriteLor.Properties.Strings.ErrorMissingRequiredInput);
        }
        return base.ValidateModelInternal();
    }
}
