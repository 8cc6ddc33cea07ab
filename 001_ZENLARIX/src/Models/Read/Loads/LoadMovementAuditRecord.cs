/*
 * Flattened audit row that adds tank assignment details and an Is...Changed flag per field to the
 * load movement data. Every value is a plain auto-property with no change notification. Two
 * getters derive display text: one picks a plant description from whichever source is set, and the
 * other gives a deleted label for the tank assignment. Nothing here sets the change flags, so they
 * stay false unless a caller assigns them.
 */
using System;
using BriteLor;

namespace ZENLARIX.Models.Read.Loads
{
    public class LoadMovementAuditRecord
    {
        public int LoadID { get; set; }
        public int CropYear { get; set; }

        public string PlantDescription
        {
            get
            {
                // The first non-null value wins, in order run plant, precleaner plant, tank plant.
                // For example, a null run plant and a precleaner plant of "P1" give "P1". An empty
                // string is non-null and stops the search.
                return this.RunPlantDescription ?? this.PrecleanerPlantDescription?? this.TankPlantDescription;
            }
        }

        public string CurrentLoadLocationDescription { get; set; }
        public string PreassignedLoadLocationDescription { get; set; }
        public string PrecleanerPlantDescription { get; set; }
        /// <summary>
        /// The matching property in LoadMovementAudit is named AddedToPrecleanerDTS.
        /// </summary>
        public DateTimeOffset? AddedToPrecleaner { get; set; }

        public int? RunID { get; set; }
        public DateTimeOffset? ToRunDTS { get; set; }
        public string RunPlantDescription { get; set; }

        public bool IsCurrentLoadLocationDescriptionChanged { get; set; }
        public bool IsPreassignedLoadLocationDescriptionChanged { get; set; }
        public bool IsAddedToPrecleanerChanged { get; set; }
        public bool IsPrecleanerPlantDescriptionChanged { get; set; }
        public bool IsRunIDChanged { get; set; }
        public bool IsToRunDTSChanged { get; set; }
        public bool IsRunPlantDescriptionChanged { get; set; }
        public bool IsPlantDescriptionChanged { get; set; }

        public int? TankAssignmentID { get; set; }
        public string TankDescription { get; set; }
        public int? TankAssignmentRunID { get; set; }
        public string TankPlantDescription { get; set; }
        public DateTimeOffset? LoadingStartDTS { get; set; }
        public DateTimeOffset? LoadingEndDTS { get; set; }
        public DateTimeOffset? UnloadingStartDTS { get; set; }
        public DateTimeOffset? UnloadingEndDTS { get; set; }
        public bool TankAssignementDeleted { get; set; }

        public string TankAssignmentDeletedText
        {
            get
            {
				// Returns the Deleted text from BriteLor.Properties.Strings when
				// TankAssignementDeleted is true, otherwise an empty string.
				return TankAssignementDeleted ? BriteLor.Properties.Strings.Deleted : string.Empty;
            }
        }

        public bool IsTankDescriptionChanged { get; set; }
        public bool IsTankAssignmentRunIDChanged { get; set; }
        public bool IsLoadingStartDTSChanged { get; set; }
        public bool IsLoadingEndDTSChanged { get; set; }
        public bool IsUnloadingStartDTSChanged { get; set; }
        public bool IsUnloadingEndDTSChanged { get; set; }
        public bool IsTankAssignmentDeletedChanged { get; set; }
        public bool IsTankPlantDescriptionChanged { get; set; }

        public int? PK { get; set; }
        public DateTimeOffset AuditDTS { get; set; }

        public int UserID { get; set; }

        public string UserFullName { get; set; }

    }
}
