/*
 * Returns the weight unit as a string through an interface.
 */
namespace ZENLARIX.Services;

public interface IWeightUnitProvider
{
    string GetWeightUnit();
}
