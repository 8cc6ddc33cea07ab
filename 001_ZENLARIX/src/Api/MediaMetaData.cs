/*
 * Holds a page number for media, starting at zero.
 */
namespace ZENLARIX.Api
{
  public class MediaMetaData
  {
    public int PageNumber { get; set; } = 0;
  }
}
