namespace ZENLARIX.Models.Write.Loads
{
	/// <summary>
	/// The <see cref="SplitLoadWeights"/> class.
	/// </summary>
	public class SplitLoadWeights
	{
		/// <summary>
		/// Gets or sets the front trailer load.
		/// </summary>
		public LoadWeightData FrontTrailerLoad { get; set; }

		/// <summary>
		/// Gets or sets the rear trailer load.
		/// </summary>
		public LoadWeightData RearTrailerLoad { get; set; }
	}
}
