/*
 * Plain data holder for an inventory's USDA meat weight for a given crop year.
 */
namespace ZENLARIX.Models.Write.Inventories
{
    public class USDAInventory
    {
        public int ID { get; set; }
        public int CropYear { get; set; }
        public decimal USDAMeatWeightLbs { get; set; }
    }
}
