/*
 * Holds raw data bytes and thumbnail bytes; nothing here checks or links the two.
 */
namespace ZENLARIX.Models.Read;

public class Media
{
    public byte[] Data { get; set; }

    public byte[] Thumb { get; set; }
}
