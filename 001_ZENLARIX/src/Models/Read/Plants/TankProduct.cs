/*
 * Holds settable lot values and derives display strings from them: collections are joined with ",
 * " and enum values pass through GetEnumDescription, recomputed on every read.
 */
using BriteLor.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENLARIX.Models.Read.Plants
{
    public class TankProduct : IIncomingLotModel
    {
        public int GrowerID { get; set; }

        public string GrowerName { get; set; }

        public int FieldID { get; set; }

        public string FieldName { get; set; }

        public IEnumerable<int?> HandlerIDs { get; set; }

        /// <summary>
        /// HandlerNames must be non-null or string.Join throws. An empty list gives "".
        /// </summary>
        public string HandlerName { get => string.Join(", ", HandlerNames); }

        public IEnumerable<string> HandlerNames { get; set; }

        public int StaticVarietyID { get; set; }

        public string VarietyDescription { get; set; }

        public IEnumerable<ProductType> PreferredRunProductTypeIDs { get; set; }

        /// <summary>
        /// Each product type is described in turn. A null PreferredRunProductTypeIDs makes Select
        /// throw.
        /// </summary>
        public string PreferredRunProductTypeDescription { get => string.Join(", ", PreferredRunProductTypeIDs.Select(x => x.GetEnumDescription())); }

        public FarmingType FarmingTypeID { get; set; }

        public string FarmingTypeDescription { get => FarmingTypeID.GetEnumDescription(); }

        public IEnumerable<int> LoadIDs { get; set; }

        /// <summary>
        /// LoadIDs {12, 15} gives "12, 15". Null throws as in the other joins.
        /// </summary>
        public string LoadIDDescription { get => string.Join(", ", LoadIDs); }

        public IEnumerable<int> TankAssignmentIDs { get; set; }

        public int CropYear { get; set; }

        public TimeSpan TimeInTank { get; set; }
    }
}
