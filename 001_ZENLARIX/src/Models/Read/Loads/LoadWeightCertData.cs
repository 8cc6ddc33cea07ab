/*
 * Holds the descriptive strings for a load's weight certificate, with a completeness check and
 * value equality. Equality, the hash code and the eight-argument constructor cover the same eight
 * strings. WeighedAt is outside all three, so two records that differ only in WeighedAt compare
 * equal.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace ZENLARIX.Models.Read.Loads;

public class LoadWeightCertData
{
    public const int FORMAT_VERSION = 1;

    public string GrowerName { get; set; }
    public string FieldTicketNumber { get; set; }
    public string VarietyDescription { get; set; }
    public string CarrierName { get; set; }
    public string DriverName { get; set; }
    public string TruckPlate { get; set; }
    public string FTrailerPlate { get; set; }
    public string RTrailerPlate { get; set; }
    public string WeighedAt { get; set; }

    /// <summary>
    /// The parameterless constructor leaves every property null, so IsValid stays false until the
    /// required fields are set.
    /// </summary>
    public LoadWeightCertData() { }

    public LoadWeightCertData(
        string growerName,
        string fieldTicketNumber,
        string varietyDescription,
        string carrierName,
        string driverName,
        string truckPlate,
        string fTrailerPlate,
        string rTrailerPlate)
    {
        GrowerName = growerName;
        FieldTicketNumber = fieldTicketNumber;
        VarietyDescription = varietyDescription;
        CarrierName = carrierName;
        DriverName = driverName;
        TruckPlate = truckPlate;
        FTrailerPlate = fTrailerPlate;
        RTrailerPlate = rTrailerPlate;
    }

    /// <summary>
    /// True only when all seven listed strings are non-null and non-empty. RTrailerPlate and
    /// WeighedAt are not checked, so either may be null or empty on a valid record.
    /// </summary>
    public bool IsValid =>
        !string.IsNullOrEmpty(GrowerName)
        && !string.IsNullOrEmpty(FieldTicketNumber)
        && !string.IsNullOrEmpty(VarietyDescription)
        && !string.IsNullOrEmpty(CarrierName)
        && !string.IsNullOrEmpty(DriverName)
        && !string.IsNullOrEmpty(TruckPlate)
        && !string.IsNullOrEmpty(FTrailerPlate)
        ;

    #region Operators

    public static bool operator ==(LoadWeightCertData a, LoadWeightCertData b)
    {
        // A null left side equals only a null right side. A non-null left side with a null right
        // side goes to Equals, which returns false.
        if (a is null)
        {
            return b is null;
        }

        return a.Equals(b);
    }

    public static bool operator !=(LoadWeightCertData a, LoadWeightCertData b) => !(a == b);

    public override bool Equals(object obj)
    {
        if (obj != null)
        {
            // Strings compare by ordinal value, so any difference in case or whitespace makes two
            // records unequal. An object that is not a LoadWeightCertData is never equal.
            return obj is LoadWeightCertData a
                && this.GrowerName == a.GrowerName
                && this.FieldTicketNumber == a.FieldTicketNumber
                && this.VarietyDescription == a.VarietyDescription
                && this.CarrierName == a.CarrierName
                && this.DriverName == a.DriverName
                && this.TruckPlate == a.TruckPlate
                && this.FTrailerPlate == a.FTrailerPlate
                && this.RTrailerPlate == a.RTrailerPlate
                ;
        }

        return false;
    }

    /// <summary>
    /// Combines exactly the fields that Equals compares, so equal records always get equal hash
    /// codes.
    /// </summary>
    public override int GetHashCode() => HashCode.Combine(
        GrowerName,
        FieldTicketNumber,
        VarietyDescription,
        CarrierName,
        DriverName,
        TruckPlate,
        FTrailerPlate,
        RTrailerPlate
        );
    #endregion

}
