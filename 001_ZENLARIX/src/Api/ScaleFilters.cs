/*
 * Declares a filter type for scales that carries no criteria.
 */
using ZENLARIX.Models;

namespace ZENLARIX.Api
{
  public class ScaleFilters
  {
  }
}
