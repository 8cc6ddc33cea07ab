/*
 * Holds a collection of location IDs, null until assigned.
 */
using System.Collections.Generic;

namespace ZENLARIX.Api
{
  public class LocationFilters
  {
    public ICollection<int> LocationIDs { get; set; }
  }
}
