/*
 * Tank product states with implicit values, TankEmpty at zero.
 */
namespace ZENLARIX.Models.Read.Plants.TankControl;

public enum ProductState
{
    TankEmpty,
    ProductInTank,
    ProductMatches,
    ProductScanned,
    Running
}
