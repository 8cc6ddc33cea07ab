/*
 * One load fed into a processing run, counting split loads as half and deriving clean weight by
 * removing dirt.
 */
namespace ZENLARIX.Reporting.Models.RunDetailReport
{
    using System;

    /// <summary>
    /// A model class added for Report Printing
    /// </summary>
    public class Load
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        public int RunID { get; set; }
        public DateTimeOffset DeliveryDateTime { get; set; }
        public string LoadIdentifier { get; set; }

        public decimal LoadCount
        {
            get
            {
                // A split load counts 0.5, so two split loads and one whole load add up to 2.0.
                if (!IsSplitLoad)
                {
                    return 1.0m;
                }
                else
                {
                    return 0.5m;
                }
            }
        }

        public bool IsSplitLoad { get; set; }


        public decimal GrossWeightLbs { get; set; }
        public decimal TareWeightLbs { get; set; }
        public decimal NetWeightLbs { get; set; }

        public decimal DirtWeightLbs { get; set; }

        public decimal CleanWeightLbs
        {
            get
            {
                // No floor at zero: 50000 lb net with 2000 lb dirt gives 48000, and dirt above net
                // gives a negative clean weight.
                return NetWeightLbs - DirtWeightLbs;
            }
        }
    }
}
