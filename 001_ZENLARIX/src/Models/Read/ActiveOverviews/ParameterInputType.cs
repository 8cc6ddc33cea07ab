/*
 * Parameter input modes: site scopes, optional or required, plus IsPerDay.
 */
namespace ZENLARIX.Models.Read.ActiveOverviews;
public enum ParameterInputType : int
{
    SiteOptional = 0,
    SiteRequired = 1,
    SitePlantOptional = 2,
    SitePlantRequired = 3,
    SiteAreaOptional = 4,
    IsPerDay = 5
}
