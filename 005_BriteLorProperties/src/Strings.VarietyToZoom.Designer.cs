namespace BriteLor.Properties {
    using System;
    
    
    public partial class Strings {
        
        /// <summary>
        ///   Looks up a localized string similar to Variety.
        /// </summary>
        public static string Variety {
            get {
                return ResourceManager.GetString("Variety", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variety Abbreviation.
        /// </summary>
        public static string VarietyAbbreviation {
            get {
                return ResourceManager.GetString("VarietyAbbreviation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variety Group.
        /// </summary>
        public static string VarietyGroup {
            get {
                return ResourceManager.GetString("VarietyGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variety Group Maintenance.
        /// </summary>
        public static string VarietyGroupMaintenance {
            get {
                return ResourceManager.GetString("VarietyGroupMaintenance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variety Lookup.
        /// </summary>
        public static string VarietyLookup {
            get {
                return ResourceManager.GetString("VarietyLookup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variety Management.
        /// </summary>
        public static string VarietyManagement {
            get {
                return ResourceManager.GetString("VarietyManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variety or Group.
        /// </summary>
        public static string VarietyOrGroup {
            get {
                return ResourceManager.GetString("VarietyOrGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vehicle Identifier.
        /// </summary>
        public static string VehicleIdentifier {
            get {
                return ResourceManager.GetString("VehicleIdentifier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vehicle Owner.
        /// </summary>
        public static string VehicleOwner {
            get {
                return ResourceManager.GetString("VehicleOwner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vehicle Tare Maintenance.
        /// </summary>
        public static string VehicleTareMaintenance {
            get {
                return ResourceManager.GetString("VehicleTareMaintenance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vendor / Agent.
        /// </summary>
        public static string Vendor {
            get {
                return ResourceManager.GetString("Vendor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Verified Batches.
        /// </summary>
        public static string VerifiedBins {
            get {
                return ResourceManager.GetString("VerifiedBins", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Verify.
        /// </summary>
        public static string Verify {
            get {
                return ResourceManager.GetString("Verify", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Verify Inventory.
        /// </summary>
        public static string VerifyInventory {
            get {
                return ResourceManager.GetString("VerifyInventory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Verify Manifest.
        /// </summary>
        public static string VerifyManifest {
            get {
                return ResourceManager.GetString("VerifyManifest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Verify Shipment.
        /// </summary>
        public static string VerifyShipment {
            get {
                return ResourceManager.GetString("VerifyShipment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Verify Shipment ID.
        /// </summary>
        public static string VerifyShipmentID {
            get {
                return ResourceManager.GetString("VerifyShipmentID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Version.
        /// </summary>
        public static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vessel Name.
        /// </summary>
        public static string VesselName {
            get {
                return ResourceManager.GetString("VesselName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View.
        /// </summary>
        public static string View {
            get {
                return ResourceManager.GetString("View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Adjustments.
        /// </summary>
        public static string ViewAdjustments {
            get {
                return ResourceManager.GetString("ViewAdjustments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Amendments.
        /// </summary>
        public static string ViewAmendments {
            get {
                return ResourceManager.GetString("ViewAmendments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Contract.
        /// </summary>
        public static string ViewContract {
            get {
                return ResourceManager.GetString("ViewContract", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Details.
        /// </summary>
        public static string ViewDetails {
            get {
                return ResourceManager.GetString("ViewDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Documentation.
        /// </summary>
        public static string ViewDocumentation {
            get {
                return ResourceManager.GetString("ViewDocumentation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Entries.
        /// </summary>
        public static string ViewEntries {
            get {
                return ResourceManager.GetString("ViewEntries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Field Ticket.
        /// </summary>
        public static string ViewFieldTicket {
            get {
                return ResourceManager.GetString("ViewFieldTicket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View History.
        /// </summary>
        public static string ViewHistory {
            get {
                return ResourceManager.GetString("ViewHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Image.
        /// </summary>
        public static string ViewImage {
            get {
                return ResourceManager.GetString("ViewImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Viewing.
        /// </summary>
        public static string Viewing {
            get {
                return ResourceManager.GetString("Viewing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Inventory.
        /// </summary>
        public static string ViewInventory {
            get {
                return ResourceManager.GetString("ViewInventory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Licenses.
        /// </summary>
        public static string ViewLicenses {
            get {
                return ResourceManager.GetString("ViewLicenses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Loads.
        /// </summary>
        public static string ViewLoads {
            get {
                return ResourceManager.GetString("ViewLoads", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Manifest.
        /// </summary>
        public static string ViewManifest {
            get {
                return ResourceManager.GetString("ViewManifest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Notes.
        /// </summary>
        public static string ViewNotes {
            get {
                return ResourceManager.GetString("ViewNotes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Plantings.
        /// </summary>
        public static string ViewPlantings {
            get {
                return ResourceManager.GetString("ViewPlantings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Report.
        /// </summary>
        public static string ViewReport {
            get {
                return ResourceManager.GetString("ViewReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Reports.
        /// </summary>
        public static string ViewReports {
            get {
                return ResourceManager.GetString("ViewReports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Samples.
        /// </summary>
        public static string ViewSamples {
            get {
                return ResourceManager.GetString("ViewSamples", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Scan.
        /// </summary>
        public static string ViewScan {
            get {
                return ResourceManager.GetString("ViewScan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Summary.
        /// </summary>
        public static string ViewSummary {
            get {
                return ResourceManager.GetString("ViewSummary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View USDA.
        /// </summary>
        public static string ViewUSDA {
            get {
                return ResourceManager.GetString("ViewUSDA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Weight Cert.
        /// </summary>
        public static string ViewWeightCert {
            get {
                return ResourceManager.GetString("ViewWeightCert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VIN.
        /// </summary>
        public static string VIN {
            get {
                return ResourceManager.GetString("VIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Void.
        /// </summary>
        public static string Void {
            get {
                return ResourceManager.GetString("Void", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Void Carrier.
        /// </summary>
        public static string VoidCarrier {
            get {
                return ResourceManager.GetString("VoidCarrier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Void Conflict.
        /// </summary>
        public static string VoidConflict {
            get {
                return ResourceManager.GetString("VoidConflict", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Void Conflict / Load Location.
        /// </summary>
        public static string VoidConflictLoadLocation {
            get {
                return ResourceManager.GetString("VoidConflictLoadLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Void Conglomerate.
        /// </summary>
        public static string VoidConglomerate {
            get {
                return ResourceManager.GetString("VoidConglomerate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Void Contract.
        /// </summary>
        public static string VoidContract {
            get {
                return ResourceManager.GetString("VoidContract", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Void Driver.
        /// </summary>
        public static string VoidDriver {
            get {
                return ResourceManager.GetString("VoidDriver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Void Error - Advance Recouped on Settlement.
        /// </summary>
        public static string VoidErrorAdvanceRecoupedOnSettlement {
            get {
                return ResourceManager.GetString("VoidErrorAdvanceRecoupedOnSettlement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Void Field.
        /// </summary>
        public static string VoidField {
            get {
                return ResourceManager.GetString("VoidField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Void Field Manager.
        /// </summary>
        public static string VoidFieldManager {
            get {
                return ResourceManager.GetString("VoidFieldManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Void Function.
        /// </summary>
        public static string VoidFunction {
            get {
                return ResourceManager.GetString("VoidFunction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Void Grade Confirmation.
        /// </summary>
        public static string VoidGradeConfirmation {
            get {
                return ResourceManager.GetString("VoidGradeConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Void Grower.
        /// </summary>
        public static string VoidGrower {
            get {
                return ResourceManager.GetString("VoidGrower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Void Harvester.
        /// </summary>
        public static string VoidHarvester {
            get {
                return ResourceManager.GetString("VoidHarvester", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Void Huller.
        /// </summary>
        public static string VoidHuller {
            get {
                return ResourceManager.GetString("VoidHuller", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Void Irrigation.
        /// </summary>
        public static string VoidIrrigation {
            get {
                return ResourceManager.GetString("VoidIrrigation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Void Payment Schedule.
        /// </summary>
        public static string VoidPaymentSchedule {
            get {
                return ResourceManager.GetString("VoidPaymentSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Void Planting.
        /// </summary>
        public static string VoidPlanting {
            get {
                return ResourceManager.GetString("VoidPlanting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Void Pool.
        /// </summary>
        public static string VoidPool {
            get {
                return ResourceManager.GetString("VoidPool", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to void process - Completion .
        /// </summary>
        public static string VoidProcessCompletionMsg {
            get {
                return ResourceManager.GetString("VoidProcessCompletionMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Void Reason Maintenance.
        /// </summary>
        public static string VoidReasonMaintenance {
            get {
                return ResourceManager.GetString("VoidReasonMaintenance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Void Receiving .
        /// </summary>
        public static string VoidReceiving {
            get {
                return ResourceManager.GetString("VoidReceiving", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Void Spec Confirmation.
        /// </summary>
        public static string VoidSpecConfirmation {
            get {
                return ResourceManager.GetString("VoidSpecConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Void Sweeper.
        /// </summary>
        public static string VoidSweeper {
            get {
                return ResourceManager.GetString("VoidSweeper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Void Tare.
        /// </summary>
        public static string VoidTare {
            get {
                return ResourceManager.GetString("VoidTare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Void Trailer.
        /// </summary>
        public static string VoidTrailer {
            get {
                return ResourceManager.GetString("VoidTrailer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Void Truck.
        /// </summary>
        public static string VoidTruck {
            get {
                return ResourceManager.GetString("VoidTruck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Void User.
        /// </summary>
        public static string VoidUser {
            get {
                return ResourceManager.GetString("VoidUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Void Variety Group.
        /// </summary>
        public static string VoidVarietyGroup {
            get {
                return ResourceManager.GetString("VoidVarietyGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Void Weight Cert.
        /// </summary>
        public static string VoidWeightCert {
            get {
                return ResourceManager.GetString("VoidWeightCert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volume.
        /// </summary>
        public static string Volume {
            get {
                return ResourceManager.GetString("Volume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Voyage.
        /// </summary>
        public static string Voyage {
            get {
                return ResourceManager.GetString("Voyage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting.
        /// </summary>
        public static string Waiting {
            get {
                return ResourceManager.GetString("Waiting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting for GPS....
        /// </summary>
        public static string WaitingForGPS {
            get {
                return ResourceManager.GetString("WaitingForGPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning.
        /// </summary>
        public static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adding tags to over 50 items at a time is not recommended. Do you want to proceed?.
        /// </summary>
        public static string WarningAddingTagsToOverFiftyItems {
            get {
                return ResourceManager.GetString("WarningAddingTagsToOverFiftyItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adding a tank Assignment to a run will add additional tank assignments to that run. Do you want to continue?.
        /// </summary>
        public static string WarningAddingTankAssignmentToRunWillAddAdditionalTankAssignments {
            get {
                return ResourceManager.GetString("WarningAddingTankAssignmentToRunWillAddAdditionalTankAssignments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto calculation will recalculate USDA Meat Weights, which may overwrite any entries.
        ///
        ///Do you want to continue?.
        /// </summary>
        public static string WarningAutoCalculationWillRecalculateUSDAMeatWeights {
            get {
                return ResourceManager.GetString("WarningAutoCalculationWillRecalculateUSDAMeatWeights", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to End Fill with {0} lbs? .
        /// </summary>
        public static string WarningBulkTrailerCancelFilling {
            get {
                return ResourceManager.GetString("WarningBulkTrailerCancelFilling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This operation will close multiple tank assignments. Only proceed if you have already closed the intended tank assignments via other methods. Do you want to continue?.
        /// </summary>
        public static string WarningCompletingTankAssignmentWillCloseMultipleTankAssignments {
            get {
                return ResourceManager.GetString("WarningCompletingTankAssignmentWillCloseMultipleTankAssignments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting the tare will also delete the associated weight certificate. Do you want to proceed?.
        /// </summary>
        public static string WarningDeletingTareWillAlsoDeleteAssociatedWeightCert {
            get {
                return ResourceManager.GetString("WarningDeletingTareWillAlsoDeleteAssociatedWeightCert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End of Lot already received for grower/field/variety.
        ///
        ///Are you sure this load isn&apos;t part of the grower or grower/variety lot?.
        /// </summary>
        public static string WarningEndofLotReceivedForGrowerFieldVariety {
            get {
                return ResourceManager.GetString("WarningEndofLotReceivedForGrowerFieldVariety", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gross Weight of {0} lbs is over {1} lbs {2}
        ///Are you sure you want to continue?.
        /// </summary>
        public static string WarningGrossWeightOverLimit {
            get {
                return ResourceManager.GetString("WarningGrossWeightOverLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected Default Carrier is not the same as the Grower&apos;s Default Carrier {0}. Do you want to continue?.
        /// </summary>
        public static string WarningGrowerDefaultCarrierMismatch {
            get {
                return ResourceManager.GetString("WarningGrowerDefaultCarrierMismatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected Default Handler is not the same as the Grower&apos;s Default Handler {0}. Do you want to continue?.
        /// </summary>
        public static string WarningGrowerDefaultHandlerMismatch {
            get {
                return ResourceManager.GetString("WarningGrowerDefaultHandlerMismatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected Product is not the same as the Grower&apos;s Preferred Product {0}. Do you want to continue?.
        /// </summary>
        public static string WarningGrowerPreferredProductRunTypeMismatch {
            get {
                return ResourceManager.GetString("WarningGrowerPreferredProductRunTypeMismatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventories have not been verified and this message will not be printed until those inventories are verified.
        /// </summary>
        public static string WarningInventoriesNotValidated {
            get {
                return ResourceManager.GetString("WarningInventoriesNotValidated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load already has GPS information, do you want to overwrite?.
        /// </summary>
        public static string WarningLoadAlreadyHasGPS {
            get {
                return ResourceManager.GetString("WarningLoadAlreadyHasGPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load is assigned to a different plant staging area. Are you sure this movement should be received at the current selected location?.
        /// </summary>
        public static string WarningLoadAssignedToDifferentPlantStagingArea {
            get {
                return ResourceManager.GetString("WarningLoadAssignedToDifferentPlantStagingArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load is currently in stockpile.
        ///
        ///Confirm continuation of assignments on load of stockpile
        ///
        ///First Load information is added to the pre-assignment information below..
        /// </summary>
        public static string WarningLoadCurrentlyInStockpile {
            get {
                return ResourceManager.GetString("WarningLoadCurrentlyInStockpile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load marked End Of Lot has already been received.
        ///
        ///Are you sure this load isn&apos;t part of the grower or grower/variety lot?.
        /// </summary>
        public static string WarningLoadMarkedEndOfLotHasBeenReceived {
            get {
                return ResourceManager.GetString("WarningLoadMarkedEndOfLotHasBeenReceived", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pre-Assignment settings will override the current Load pre-assignment settings..
        /// </summary>
        public static string WarningLoadPreAssignmentOverride {
            get {
                return ResourceManager.GetString("WarningLoadPreAssignmentOverride", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Planting-specific farming type does not match default farming type for this variety.
        ///
        ///Do you want to continue?.
        /// </summary>
        public static string WarningMismatchFarmingType {
            get {
                return ResourceManager.GetString("WarningMismatchFarmingType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more runs this load contributes has inventory validation that has already been initiated and modifications to the load will only be saved locally within the user&apos;s current instance of inventory verification which will not be committed until the inventory has been validated.
        /// </summary>
        public static string WarningModifyingLoadWithValidatedRun {
            get {
                return ResourceManager.GetString("WarningModifyingLoadWithValidatedRun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more runs this shipment contributes has inventory validation that has already been initiated and modifications to the USDA will only be saved locally within the user&apos;s current instance of inventory verification which will not be committed until the inventory has been validated.
        /// </summary>
        public static string WarningModifyingUSDAWithValidatedRun {
            get {
                return ResourceManager.GetString("WarningModifyingUSDAWithValidatedRun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Estimated Net Weight is {0:0.00} lbs and the being entered Net Weight is outside of the estimated range. {1}
        ///Are you sure you want to continue?.
        /// </summary>
        public static string WarningNetWeightNotInEstimateRange {
            get {
                return ResourceManager.GetString("WarningNetWeightNotInEstimateRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning... The entered quantity exceeds the threshold {0} percent of the input quantity.
        /// </summary>
        public static string WarningOutputThresholdExceeded {
            get {
                return ResourceManager.GetString("WarningOutputThresholdExceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load is Pre-assigned to a Fumigation Contract.
        ///
        ///Do you want to continue?.
        /// </summary>
        public static string WarningPreassignmentFumigation {
            get {
                return ResourceManager.GetString("WarningPreassignmentFumigation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This preset is already in use by another user. They will need to manually reload this preset for any changes to take affect..
        /// </summary>
        public static string WarningPresetIsShared {
            get {
                return ResourceManager.GetString("WarningPresetIsShared", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load is tied to a certain product run type.  Do you want to continue and add products?.
        /// </summary>
        public static string WarningProductTiedToRunConfirmAddLoad {
            get {
                return ResourceManager.GetString("WarningProductTiedToRunConfirmAddLoad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Removing a process will subtract from the related inventories for the outputs. Do you want to proceed?.
        /// </summary>
        public static string WarningRemovingProcessOutputInventory {
            get {
                return ResourceManager.GetString("WarningRemovingProcessOutputInventory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selecting a pending load may change pre-assignment settings..
        /// </summary>
        public static string WarningSelectingPendingLoadForLoadReceiving {
            get {
                return ResourceManager.GetString("WarningSelectingPendingLoadForLoadReceiving", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shipping Instruction number is already in use by another location.
        ///
        ///Please assign a different Shipping Instruction number for this location.
        ///
        ///Shipping Instructions assigned to the load will be updated to match the form..
        /// </summary>
        public static string WarningShippingInstructionTermInUse {
            get {
                return ResourceManager.GetString("WarningShippingInstructionTermInUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load marked as an unconfirmed handler to handler move &quot;In&quot; leg of a bulk movement..
        /// </summary>
        public static string WarningUnconfirmedBulkMovementLoad {
            get {
                return ResourceManager.GetString("WarningUnconfirmedBulkMovementLoad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variety is assigned to grower and it has not been imported into their Grower-specific grade table yet by bin type. This may result in pay schedule not being available if it uses inspections..
        /// </summary>
        public static string WarningVarietyHasNotBeenImported {
            get {
                return ResourceManager.GetString("WarningVarietyHasNotBeenImported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your use of this website is subject to the &lt;a href=&quot;TOSLinkPlaceholder&quot; class=&quot;disclaimer-link&quot; target=&quot;_blank&quot;&gt;Terms of Use&lt;/a&gt;, the &lt;a href=&quot;PrivacyLinkPlaceholder&quot; class=&quot;disclaimer-link&quot; target=&quot;_blank&quot;&gt;Privacy Statement&lt;/a&gt;, and the &lt;a href=&quot;SecurityLinkPlaceholder&quot; class=&quot;disclaimer-link&quot; target=&quot;_blank&quot;&gt;Security Statement&lt;/a&gt;..
        /// </summary>
        public static string WebLinkDisclaimer {
            get {
                return ResourceManager.GetString("WebLinkDisclaimer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Users.
        /// </summary>
        public static string WebLinkUsers {
            get {
                return ResourceManager.GetString("WebLinkUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web User Data.
        /// </summary>
        public static string WebUserData {
            get {
                return ResourceManager.GetString("WebUserData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web User Management.
        /// </summary>
        public static string WebUserManagement {
            get {
                return ResourceManager.GetString("WebUserManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weigh Out.
        /// </summary>
        public static string WeighOut {
            get {
                return ResourceManager.GetString("WeighOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weight.
        /// </summary>
        public static string Weight {
            get {
                return ResourceManager.GetString("Weight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weight Cert.
        /// </summary>
        public static string WeightCert {
            get {
                return ResourceManager.GetString("WeightCert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weight Cert Number.
        /// </summary>
        public static string WeightCertNumber {
            get {
                return ResourceManager.GetString("WeightCertNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weight Difference.
        /// </summary>
        public static string WeightDifference {
            get {
                return ResourceManager.GetString("WeightDifference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weight Inputted into Process.
        /// </summary>
        public static string WeightInputtedIntoProcess {
            get {
                return ResourceManager.GetString("WeightInputtedIntoProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weight Outputted from Process.
        /// </summary>
        public static string WeightOutputtedFromProcess {
            get {
                return ResourceManager.GetString("WeightOutputtedFromProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weight Per Package.
        /// </summary>
        public static string WeightPerPackage {
            get {
                return ResourceManager.GetString("WeightPerPackage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weight Received.
        /// </summary>
        public static string WeightReceived {
            get {
                return ResourceManager.GetString("WeightReceived", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weight Record.
        /// </summary>
        public static string WeightRecord {
            get {
                return ResourceManager.GetString("WeightRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weight Shipped by Handler.
        /// </summary>
        public static string WeightShippedByHandler {
            get {
                return ResourceManager.GetString("WeightShippedByHandler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weight Type.
        /// </summary>
        public static string WeightType {
            get {
                return ResourceManager.GetString("WeightType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to What can be Tagged with this Tag Type?.
        /// </summary>
        public static string WhatCanBeTaggedWithTagType {
            get {
                return ResourceManager.GetString("WhatCanBeTaggedWithTagType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Where is Product Accepted From?.
        /// </summary>
        public static string WhereIsProductAcceptedFrom {
            get {
                return ResourceManager.GetString("WhereIsProductAcceptedFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Who Signs Contract.
        /// </summary>
        public static string WhoSignsContract {
            get {
                return ResourceManager.GetString("WhoSignsContract", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wire Info.
        /// </summary>
        public static string WireInfo {
            get {
                return ResourceManager.GetString("WireInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Within.
        /// </summary>
        public static string Within {
            get {
                return ResourceManager.GetString("Within", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Within How Many Days.
        /// </summary>
        public static string WithinHowManyDays {
            get {
                return ResourceManager.GetString("WithinHowManyDays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Photo Book.
        /// </summary>
        public static string Workbook {
            get {
                return ResourceManager.GetString("Workbook", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Photo Book Details.
        /// </summary>
        public static string WorkbookDetails {
            get {
                return ResourceManager.GetString("WorkbookDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Photo Book Maintenance.
        /// </summary>
        public static string WorkbookMaintenance {
            get {
                return ResourceManager.GetString("WorkbookMaintenance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Working....
        /// </summary>
        public static string WorkingEllipsis {
            get {
                return ResourceManager.GetString("WorkingEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yard.
        /// </summary>
        public static string Yard {
            get {
                return ResourceManager.GetString("Yard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Year.
        /// </summary>
        public static string Year {
            get {
                return ResourceManager.GetString("Year", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Year End Maintenance.
        /// </summary>
        public static string YearEndMaintenance {
            get {
                return ResourceManager.GetString("YearEndMaintenance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yes.
        /// </summary>
        public static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You do not have permission to perform this action..
        /// </summary>
        public static string YouDoNotHavePermissionToPerformThisAction {
            get {
                return ResourceManager.GetString("YouDoNotHavePermissionToPerformThisAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your Presets.
        /// </summary>
        public static string YourPresets {
            get {
                return ResourceManager.GetString("YourPresets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zip.
        /// </summary>
        public static string Zip {
            get {
                return ResourceManager.GetString("Zip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zip/Postal Code.
        /// </summary>
        public static string ZipPostalCode {
            get {
                return ResourceManager.GetString("ZipPostalCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom.
        /// </summary>
        public static string Zoom {
            get {
                return ResourceManager.GetString("Zoom", resourceCulture);
            }
        }
    }
}
