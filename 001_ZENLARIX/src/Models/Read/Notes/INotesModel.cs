/*
 * Note-bearing entity: ID plus a byte code, as in TableConstants.
 */
namespace ZENLARIX.Models.Read.Notes;

public interface INotesModel
{
    int ID { get; set; }
    byte TableConstantID { get; set; }
    string EntityDescription { get; }
}
