/*
 * Weight cert kinds by subject, numbered one to four, no zero.
 */
namespace ZENLARIX.Models;

public enum WeightCertTypePrefix : int
{
    Load = 1,
    Inventory = 2,
    Vehicle = 3,
    Shipment = 4
}
