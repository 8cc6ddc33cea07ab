using System;
using System.Collections.Generic;

namespace ZENLARIX.Api
{
  /// <summary>
  /// One grower and the IDs of the fields chosen for it.
  /// </summary>
  public class GrowerFieldOptionFilter
  {
    public int GrowerID { get; set; }
    public IEnumerable<int> FieldIDs { get; set; }
  }

  /// <summary>
  /// Exclude set leaves the matching records out of the result.
  /// </summary>
  public class InclusionOptionFilter
  {
    public bool Exclude { get; set; }
  }

  /// <summary>
  /// A tag criterion: the operator and value to compare the tag with, or, with IsExcluding set,
  /// the tag to leave out.
  /// </summary>
  public class TagOptionFilter
  {
    public string FilterOperator { get; set; }
    public string FilterValue { get; set; }
    public bool IsExcluding { get; set; }
  }

  /// <summary>
  /// A null Date means no date has been given.
  /// </summary>
  public class DateOptionFilter
  {
    public DateOptionFilter(DateTime? date)
    {
      Date = date;
    }

    public DateTime? Date { get; set; }
  }

  public class RangeOptionFilter
  {
  }

  public class TextInputOptionFilter
  {
  }

  public class DateRangeOptionFilter
  {
  }

  public class WeightRangeOptionFilter
  {
  }

  public class LoadLocationOptionFilter
  {
  }

  public class InventoryLocationOptionFilter
  {
  }
}
