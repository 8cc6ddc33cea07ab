/*
 * Holds only an ID, a tare weight and a QR code value.
 */
namespace ZENLARIX.Reporting.Models
{
    public class HashTareTagModel
    {
        public int ID { get; set; }
        public decimal TareWeightLbs { get; set; }
        public string QRCodeValue { get; set; }
    }
}
