/*
 * Plain holder for base, weight and lot data, with no change notification or validation.
 */
namespace ZENLARIX.Models.Write.Loads
{
	public class LoadDataWrapper
	{
		public LoadBaseData BaseData { get; set; }
		public LoadWeightData WeightData { get; set; }
		public LoadLotData LotData { get; set; }
	}
}
