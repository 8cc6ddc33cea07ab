/*
 * Plain data for one movement of a load in a crop year: the area's description and details, an
 * optional run, the movement time, and the start and end times of loading and unloading.
 */
using System;

namespace ZENLARIX.Models.Read.Loads
{
	public class LoadMovementRecord
	{
        public int LoadID { get; set; }
        public int CropYear { get; set; }

        public string MovementAreaDescription { get; set; }
        public string MovementAreaDetails { get; set; }
        public int? RunID { get; set; }
        public DateTimeOffset? MovementDTS { get; set; }

        public DateTimeOffset? LoadingStartDTS { get; set; }
        public DateTimeOffset? LoadingEndDTS { get; set; }

        public DateTimeOffset? UnloadingStartDTS { get; set; }
        public DateTimeOffset? UnloadingEndDTS { get; set; }
    }
}
