/*
 * Enumerates invoice bill-to entities with the explicit values two and four; any other number,
 * zero included, matches no member.
 */
namespace ZENLARIX.Models
{
    public enum InvoiceBillToEntityType
    {
        Grower = 2,
        Handler = 4
    }
}
