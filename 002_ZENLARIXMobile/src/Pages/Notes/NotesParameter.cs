/*
 * Bundles a byte table constant with one integer key and an optional second key, all set by the
 * constructor.
 */
namespace ZENLARIX.Mobile.Pages.Notes;

public class NotesParameter
{
    public NotesParameter(byte tableConstant, int entityPK1, int? entityPK2 = null)
    {
        EntityTableConstantID = tableConstant;
        EntityPK1 = entityPK1;
        EntityPK2 = entityPK2;
    }

    public byte EntityTableConstantID { get; set; }

    public int EntityPK1 { get; set; }

    public int? EntityPK2 { get; set; }
}
