/*
 * One audit snapshot of a load's movement for the load audit history report: the load's identity,
 * its precleaner, run and tank assignments with their timing, and who made the change and when.
 * Most tracked values have an Is...Changed flag alongside them, set by whoever fills the record,
 * so the report can mark which values changed in this entry. The record itself computes none of
 * these flags.
 */
namespace ZENLARIX.Reporting.Models.LoadAuditHistoryReport
{
    using System;

    public class LoadMovementAuditRecord
    {
        public int LoadID { get; set; }

        public int CropYear { get; set; }

        public string LoadIdentifier { get; set; }

        public int GrowerID { get; set; }

        public string GrowerName { get; set; }

        public int FieldID { get; set; }

        public string FieldName { get; set; }

        public int StaticVarietyID { get; set; }

        public string VarietyDescription { get; set; }

        public DateTimeOffset DeliveryDate { get; set; }

        public string CurrentLoadLocation { get; set; }

        public string LoadStatusDescription { get; set; }

        public string LoadStatusDetails { get; set; }

        /// <summary>
        /// Picks the first non-null of the run, precleaner and tank plant. With RunPlantDescription
        /// null and PrecleanerPlantDescription "Plant 2", it shows "Plant 2" even when a tank plant
        /// is set. All three null gives null, and an empty string counts as a value and stops the
        /// chain.
        /// </summary>
        public string PlantDescription => this.RunPlantDescription ?? this.PrecleanerPlantDescription ?? this.TankPlantDescription;

        public string CurrentLoadLocationDescription { get; set; }

        public string PreassignedLoadLocationDescription
        {
            get;
            set;
        }

        public string PrecleanerPlantDescription { get; set; }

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

        /// <summary>
        /// Set on its own; nothing here derives it from the run, precleaner or tank plant flags,
        /// even though PlantDescription is derived from those three values.
        /// </summary>
        public bool IsPlantDescriptionChanged { get; set; }

        public int? TankAssignmentID { get; set; }

        public string TankDescription { get; set; }

        public int? TankAssignmentRunID { get; set; }

        public string TankPlantDescription { get; set; }

        /// <summary>
        /// Nullable, so an audit entry can lack any of the four loading or unloading times; each
        /// pairs with an Is...Changed flag below.
        /// </summary>
        public DateTimeOffset? LoadingStartDTS { get; set; }

        public DateTimeOffset? LoadingEndDTS { get; set; }

        public DateTimeOffset? UnloadingStartDTS { get; set; }

        public DateTimeOffset? UnloadingEndDTS { get; set; }

        public bool TankAssignementDeleted { get; set; }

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
