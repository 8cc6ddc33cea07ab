/*
 * Links one load to one fumigation batch for a crop year. It holds only these IDs and adds no
 * validation beyond what the base EditableModel does.
 */
namespace ZENLARIX.Models.Write.Fumigation;

public class FumigationBatchAssignment : EditableModel
{
    private int id;
    public int ID
    {
        get => this.id;
        set => this.SetPropertyValue(ref this.id, value, "ID");
    }

    private int cropYear;
    public int CropYear
    {
        get => this.cropYear;
        set => this.SetPropertyValue(ref this.cropYear, value, "CropYear");
    }

    private int loadID;
    public int LoadID
    {
        get => this.loadID;
        set => this.SetPropertyValue(ref this.loadID, value, "LoadID");
    }

    private int fumigationBatchID;
    public int FumigationBatchID
    {
        get => this.fumigationBatchID;
        set => this.SetPropertyValue(ref this.fumigationBatchID, value, "FumigationBatchID");
    }
}
