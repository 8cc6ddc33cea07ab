namespace BriteLor.Properties {
    public partial class Strings {

        public static string ErrorPleaseEnterAValidNumberOfCopies {
            get {
                return ResourceManager.GetString("ErrorPleaseEnterAValidNumberOfCopies", resourceCulture);
            }
        }
        
        public static string ErrorPleaseMakeSureAllColumnsHaveADescription {
            get {
                return ResourceManager.GetString("ErrorPleaseMakeSureAllColumnsHaveADescription", resourceCulture);
            }
        }
        
        public static string ErrorPleaseMakeSureAllRowsHaveADescription {
            get {
                return ResourceManager.GetString("ErrorPleaseMakeSureAllRowsHaveADescription", resourceCulture);
            }
        }
        
        public static string ErrorPleaseSelectAtLeastOneEntityThatCanBeTagged {
            get {
                return ResourceManager.GetString("ErrorPleaseSelectAtLeastOneEntityThatCanBeTagged", resourceCulture);
            }
        }
        
        public static string ErrorPleaseSelectAtLeastOneVarietyToAdd {
            get {
                return ResourceManager.GetString("ErrorPleaseSelectAtLeastOneVarietyToAdd", resourceCulture);
            }
        }
        
        public static string ErrorPleaseSelectAVarietyToRemove {
            get {
                return ResourceManager.GetString("ErrorPleaseSelectAVarietyToRemove", resourceCulture);
            }
        }
        
        public static string ErrorPleaseSelectSignatureImage {
            get {
                return ResourceManager.GetString("ErrorPleaseSelectSignatureImage", resourceCulture);
            }
        }
        
        public static string ErrorPrecleanerIsAlreadyInDowntime {
            get {
                return ResourceManager.GetString("ErrorPrecleanerIsAlreadyInDowntime", resourceCulture);
            }
        }
        
        public static string ErrorPrecleanerIsNotCurrentlyInDowntime {
            get {
                return ResourceManager.GetString("ErrorPrecleanerIsNotCurrentlyInDowntime", resourceCulture);
            }
        }
        
        public static string ErrorPriceGreaterThanZero {
            get {
                return ResourceManager.GetString("ErrorPriceGreaterThanZero", resourceCulture);
            }
        }
        
        public static string ErrorPrintingFormat {
            get {
                return ResourceManager.GetString("ErrorPrintingFormat", resourceCulture);
            }
        }
        
        public static string ErrorPrintingLoadTag {
            get {
                return ResourceManager.GetString("ErrorPrintingLoadTag", resourceCulture);
            }
        }
        
        public static string ErrorPrintingSplitInventoryTags {
            get {
                return ResourceManager.GetString("ErrorPrintingSplitInventoryTags", resourceCulture);
            }
        }
        
        public static string ErrorProcessHasBeenStarted {
            get {
                return ResourceManager.GetString("ErrorProcessHasBeenStarted", resourceCulture);
            }
        }
        
        public static string ErrorProcessOutputLinesUnique {
            get {
                return ResourceManager.GetString("ErrorProcessOutputLinesUnique", resourceCulture);
            }
        }
        
        public static string ErrorProfileLinkCount {
            get {
                return ResourceManager.GetString("ErrorProfileLinkCount", resourceCulture);
            }
        }
        
        public static string ErrorQCAdjustmentRangeOverlap {
            get {
                return ResourceManager.GetString("ErrorQCAdjustmentRangeOverlap", resourceCulture);
            }
        }
        
        public static string ErrorReceivingContainsDuplicateShipments {
            get {
                return ResourceManager.GetString("ErrorReceivingContainsDuplicateShipments", resourceCulture);
            }
        }
        
        public static string ErrorReceivingContainsDuplicateWeightCerts {
            get {
                return ResourceManager.GetString("ErrorReceivingContainsDuplicateWeightCerts", resourceCulture);
            }
        }
        
        public static string ErrorRemainingProductInRun {
            get {
                return ResourceManager.GetString("ErrorRemainingProductInRun", resourceCulture);
            }
        }
        
        public static string ErrorRequiresXYZ {
            get {
                return ResourceManager.GetString("ErrorRequiresXYZ", resourceCulture);
            }
        }
        
        public static string ErrorRestrictedPermission {
            get {
                return ResourceManager.GetString("ErrorRestrictedPermission", resourceCulture);
            }
        }
        
        public static string ErrorRetiredDriversLicenseNumber {
            get {
                return ResourceManager.GetString("ErrorRetiredDriversLicenseNumber", resourceCulture);
            }
        }
        
        public static string ErrorRetiredLicensePlateNumber {
            get {
                return ResourceManager.GetString("ErrorRetiredLicensePlateNumber", resourceCulture);
            }
        }
        
        public static string ErrorRetiredVehicleLicensePlateNumber {
            get {
                return ResourceManager.GetString("ErrorRetiredVehicleLicensePlateNumber", resourceCulture);
            }
        }
        
        public static string ErrorRunAtThisPlant {
            get {
                return ResourceManager.GetString("ErrorRunAtThisPlant", resourceCulture);
            }
        }
        
        public static string ErrorRunDefaultHandlerMismatch {
            get {
                return ResourceManager.GetString("ErrorRunDefaultHandlerMismatch", resourceCulture);
            }
        }
        
        public static string ErrorRunHasNotProducedBins {
            get {
                return ResourceManager.GetString("ErrorRunHasNotProducedBins", resourceCulture);
            }
        }
        
        public static string ErrorRunQueuedAtThisPlant {
            get {
                return ResourceManager.GetString("ErrorRunQueuedAtThisPlant", resourceCulture);
            }
        }
        
        public static string ErrorRunRestructureFarmingType {
            get {
                return ResourceManager.GetString("ErrorRunRestructureFarmingType", resourceCulture);
            }
        }
        
        public static string ErrorRunRestructureGrowerContracts {
            get {
                return ResourceManager.GetString("ErrorRunRestructureGrowerContracts", resourceCulture);
            }
        }
        
        public static string ErrorRunRestructureManifestsDeparted {
            get {
                return ResourceManager.GetString("ErrorRunRestructureManifestsDeparted", resourceCulture);
            }
        }
        
        public static string ErrorRunRestructureMixedProductOnManifests {
            get {
                return ResourceManager.GetString("ErrorRunRestructureMixedProductOnManifests", resourceCulture);
            }
        }
        
        public static string ErrorRunRestructurePleaseSelectNewLot {
            get {
                return ResourceManager.GetString("ErrorRunRestructurePleaseSelectNewLot", resourceCulture);
            }
        }
        
        public static string ErrorRunValidated {
            get {
                return ResourceManager.GetString("ErrorRunValidated", resourceCulture);
            }
        }
        
        public static string ErrorSameGrower {
            get {
                return ResourceManager.GetString("ErrorSameGrower", resourceCulture);
            }
        }
        
        public static string ErrorSameProcessDesignDescription {
            get {
                return ResourceManager.GetString("ErrorSameProcessDesignDescription", resourceCulture);
            }
        }
        
        public static string ErrorSameTrailer {
            get {
                return ResourceManager.GetString("ErrorSameTrailer", resourceCulture);
            }
        }
        
        public static string ErrorSavingFailed {
            get {
                return ResourceManager.GetString("ErrorSavingFailed", resourceCulture);
            }
        }
        
        public static string ErrorScaleIsNotTiedToAPlantOutput {
            get {
                return ResourceManager.GetString("ErrorScaleIsNotTiedToAPlantOutput", resourceCulture);
            }
        }
        
        public static string ErrorScannedBulkLoadNotFound {
            get {
                return ResourceManager.GetString("ErrorScannedBulkLoadNotFound", resourceCulture);
            }
        }
        
        public static string ErrorScannedInventoryNotInShipment {
            get {
                return ResourceManager.GetString("ErrorScannedInventoryNotInShipment", resourceCulture);
            }
        }
        
        public static string ErrorScannedShipmentDoesNotExist {
            get {
                return ResourceManager.GetString("ErrorScannedShipmentDoesNotExist", resourceCulture);
            }
        }
        
        public static string ErrorScannedShipmentNotFound {
            get {
                return ResourceManager.GetString("ErrorScannedShipmentNotFound", resourceCulture);
            }
        }
        
        public static string ErrorScheduledRunAssignedToRun {
            get {
                return ResourceManager.GetString("ErrorScheduledRunAssignedToRun", resourceCulture);
            }
        }
        
        public static string ErrorSelectContainer {
            get {
                return ResourceManager.GetString("ErrorSelectContainer", resourceCulture);
            }
        }
        
        public static string ErrorSelectedContractMismatch {
            get {
                return ResourceManager.GetString("ErrorSelectedContractMismatch", resourceCulture);
            }
        }
        
        public static string ErrorSelectedInventoryCountDoesNotMatchUSDABinCount {
            get {
                return ResourceManager.GetString("ErrorSelectedInventoryCountDoesNotMatchUSDABinCount", resourceCulture);
            }
        }
        
        public static string ErrorSelectInventoryItemForUSDA {
            get {
                return ResourceManager.GetString("ErrorSelectInventoryItemForUSDA", resourceCulture);
            }
        }
        
        public static string ErrorSelectProcess {
            get {
                return ResourceManager.GetString("ErrorSelectProcess", resourceCulture);
            }
        }
        
        public static string ErrorSendingActivationEmail {
            get {
                return ResourceManager.GetString("ErrorSendingActivationEmail", resourceCulture);
            }
        }
        
        public static string ErrorShipmentAlreadyAssigned {
            get {
                return ResourceManager.GetString("ErrorShipmentAlreadyAssigned", resourceCulture);
            }
        }
        
        public static string ErrorShipmentAlreadyLoaded {
            get {
                return ResourceManager.GetString("ErrorShipmentAlreadyLoaded", resourceCulture);
            }
        }
        
        public static string ErrorShipmentIsNotInVerificationStage {
            get {
                return ResourceManager.GetString("ErrorShipmentIsNotInVerificationStage", resourceCulture);
            }
        }
        
        public static string ErrorShipmentIsNotReadyToDepart {
            get {
                return ResourceManager.GetString("ErrorShipmentIsNotReadyToDepart", resourceCulture);
            }
        }
        
        public static string ErrorShipmentNotAssignedToATruck {
            get {
                return ResourceManager.GetString("ErrorShipmentNotAssignedToATruck", resourceCulture);
            }
        }
        
        public static string ErrorShipmentWithoutInventory {
            get {
                return ResourceManager.GetString("ErrorShipmentWithoutInventory", resourceCulture);
            }
        }
        
        public static string ErrorShippingInstructionUnique {
            get {
                return ResourceManager.GetString("ErrorShippingInstructionUnique", resourceCulture);
            }
        }
        
        public static string ErrorSigneeDoesntHaveSignature {
            get {
                return ResourceManager.GetString("ErrorSigneeDoesntHaveSignature", resourceCulture);
            }
        }
        
        public static string ErrorSiteNotFound {
            get {
                return ResourceManager.GetString("ErrorSiteNotFound", resourceCulture);
            }
        }
        
        public static string ErrorSizeMinMaxMismatch {
            get {
                return ResourceManager.GetString("ErrorSizeMinMaxMismatch", resourceCulture);
            }
        }
        
        public static string ErrorStockpileAreaRowColumnEntityDuplicateDescription {
            get {
                return ResourceManager.GetString("ErrorStockpileAreaRowColumnEntityDuplicateDescription", resourceCulture);
            }
        }
        
        public static string ErrorTagDefinitionAssignedToTag {
            get {
                return ResourceManager.GetString("ErrorTagDefinitionAssignedToTag", resourceCulture);
            }
        }
        
        public static string ErrorTagDoesNotAllowMultiple {
            get {
                return ResourceManager.GetString("ErrorTagDoesNotAllowMultiple", resourceCulture);
            }
        }
        
        public static string ErrorTagRequiresUniqueValues {
            get {
                return ResourceManager.GetString("ErrorTagRequiresUniqueValues", resourceCulture);
            }
        }
        
        public static string ErrorTankAssignmentAtWrongPlant {
            get {
                return ResourceManager.GetString("ErrorTankAssignmentAtWrongPlant", resourceCulture);
            }
        }
        
        public static string ErrorTankAssignmentNotFound {
            get {
                return ResourceManager.GetString("ErrorTankAssignmentNotFound", resourceCulture);
            }
        }
        
        public static string ErrorTankAssignmentRemoval {
            get {
                return ResourceManager.GetString("ErrorTankAssignmentRemoval", resourceCulture);
            }
        }
        
        public static string ErrorTermAdjustmentTotals {
            get {
                return ResourceManager.GetString("ErrorTermAdjustmentTotals", resourceCulture);
            }
        }
        
        public static string ErrorTermNeedsPayment {
            get {
                return ResourceManager.GetString("ErrorTermNeedsPayment", resourceCulture);
            }
        }
        
        public static string ErrorTermWeightTotals {
            get {
                return ResourceManager.GetString("ErrorTermWeightTotals", resourceCulture);
            }
        }
        
        public static string ErrorTheScannedTagIsNotValid {
            get {
                return ResourceManager.GetString("ErrorTheScannedTagIsNotValid", resourceCulture);
            }
        }
        
        public static string ErrorTheScannedTankAssignmentIsAlreadyInARun {
            get {
                return ResourceManager.GetString("ErrorTheScannedTankAssignmentIsAlreadyInARun", resourceCulture);
            }
        }
        
        public static string ErrorTrailersMustBeUnique {
            get {
                return ResourceManager.GetString("ErrorTrailersMustBeUnique", resourceCulture);
            }
        }
        
        public static string ErrorTruckAlreadyAssigned {
            get {
                return ResourceManager.GetString("ErrorTruckAlreadyAssigned", resourceCulture);
            }
        }
        
        public static string ErrorUnableToMoveLoad {
            get {
                return ResourceManager.GetString("ErrorUnableToMoveLoad", resourceCulture);
            }
        }
        
        public static string ErrorUnableToMoveWrongSite {
            get {
                return ResourceManager.GetString("ErrorUnableToMoveWrongSite", resourceCulture);
            }
        }
        
        public static string ErrorUnconfirmedLocationLoadMovement {
            get {
                return ResourceManager.GetString("ErrorUnconfirmedLocationLoadMovement", resourceCulture);
            }
        }
        
        public static string ErrorUnfinishedBulkInventory {
            get {
                return ResourceManager.GetString("ErrorUnfinishedBulkInventory", resourceCulture);
            }
        }
        
        public static string ErrorUnvalidatedInventory {
            get {
                return ResourceManager.GetString("ErrorUnvalidatedInventory", resourceCulture);
            }
        }
        
        public static string ErrorUSDADoesNotHaveImage {
            get {
                return ResourceManager.GetString("ErrorUSDADoesNotHaveImage", resourceCulture);
            }
        }
        
        public static string ErrorUSDAGrossWeightMismatch {
            get {
                return ResourceManager.GetString("ErrorUSDAGrossWeightMismatch", resourceCulture);
            }
        }
        
        public static string ErrorUSDAInventorySampleNoManifest {
            get {
                return ResourceManager.GetString("ErrorUSDAInventorySampleNoManifest", resourceCulture);
            }
        }
        
        public static string ErrorUsernameTooShort {
            get {
                return ResourceManager.GetString("ErrorUsernameTooShort", resourceCulture);
            }
        }

        public static string ErrorValidatingRunContainingBinsMarkedForCorrection {
            get {
                return ResourceManager.GetString("ErrorValidatingRunContainingBinsMarkedForCorrection", resourceCulture);
            }
        }
        
        public static string ErrorVarietyGroupLinksLength {
            get {
                return ResourceManager.GetString("ErrorVarietyGroupLinksLength", resourceCulture);
            }
        }
        
        public static string ErrorVarietyInUse {
            get {
                return ResourceManager.GetString("ErrorVarietyInUse", resourceCulture);
            }
        }
        
        public static string ErrorVehicleTareMissingWeightCert {
            get {
                return ResourceManager.GetString("ErrorVehicleTareMissingWeightCert", resourceCulture);
            }
        }
        
        public static string ErrorVehicleTareWeightCertNotFound {
            get {
                return ResourceManager.GetString("ErrorVehicleTareWeightCertNotFound", resourceCulture);
            }
        }
        
        public static string ErrorVoidFailed {
            get {
                return ResourceManager.GetString("ErrorVoidFailed", resourceCulture);
            }
        }
        
        public static string ErrorVoidInventoryTiedToShippingInstructionTerm {
            get {
                return ResourceManager.GetString("ErrorVoidInventoryTiedToShippingInstructionTerm", resourceCulture);
            }
        }
        
        public static string ErrorVoidInventoryTiedToUSDA {
            get {
                return ResourceManager.GetString("ErrorVoidInventoryTiedToUSDA", resourceCulture);
            }
        }
        
        public static string ErrorVoidManifestInventoryTiedToUSDA {
            get {
                return ResourceManager.GetString("ErrorVoidManifestInventoryTiedToUSDA", resourceCulture);
            }
        }
        
        public static string ErrorVoidReceivingInventoryTiedToUSDA {
            get {
                return ResourceManager.GetString("ErrorVoidReceivingInventoryTiedToUSDA", resourceCulture);
            }
        }
        
        public static string ErrorVoidShipmentInventoryTiedToUSDA {
            get {
                return ResourceManager.GetString("ErrorVoidShipmentInventoryTiedToUSDA", resourceCulture);
            }
        }
        
        public static string ErrorWebConnection {
            get {
                return ResourceManager.GetString("ErrorWebConnection", resourceCulture);
            }
        }
        
        public static string ErrorWeightCertDataCannotBeEdited {
            get {
                return ResourceManager.GetString("ErrorWeightCertDataCannotBeEdited", resourceCulture);
            }
        }
        
        public static string ErrorWeightCertDataChanged {
            get {
                return ResourceManager.GetString("ErrorWeightCertDataChanged", resourceCulture);
            }
        }
        
        public static string ErrorWeightCertNeedForShipment {
            get {
                return ResourceManager.GetString("ErrorWeightCertNeedForShipment", resourceCulture);
            }
        }
        
        public static string ErrorWeightMinMaxMismatch {
            get {
                return ResourceManager.GetString("ErrorWeightMinMaxMismatch", resourceCulture);
            }
        }
        
        public static string ErrorWeightNotAvailable {
            get {
                return ResourceManager.GetString("ErrorWeightNotAvailable", resourceCulture);
            }
        }
        
        public static string ErrorWeightNotInRange {
            get {
                return ResourceManager.GetString("ErrorWeightNotInRange", resourceCulture);
            }
        }
        
        public static string ErrorWithScanSave {
            get {
                return ResourceManager.GetString("ErrorWithScanSave", resourceCulture);
            }
        }
        
        public static string ErrorYieldsMustBeNumeric {
            get {
                return ResourceManager.GetString("ErrorYieldsMustBeNumeric", resourceCulture);
            }
        }
        
        public static string ErrorZeroCharge {
            get {
                return ResourceManager.GetString("ErrorZeroCharge", resourceCulture);
            }
        }
        
        public static string ErrorZeroDefaultCharge {
            get {
                return ResourceManager.GetString("ErrorZeroDefaultCharge", resourceCulture);
            }
        }
        
        public static string EstCleanWeightTurnout {
            get {
                return ResourceManager.GetString("EstCleanWeightTurnout", resourceCulture);
            }
        }
        
        public static string EstimatedCrackoutPercentage {
            get {
                return ResourceManager.GetString("EstimatedCrackoutPercentage", resourceCulture);
            }
        }
        
        public static string EstimatedEndAbbreviated {
            get {
                return ResourceManager.GetString("EstimatedEndAbbreviated", resourceCulture);
            }
        }
        
        public static string EstimatedEndAbbreviated_Duplicate_1_ {
            get {
                return ResourceManager.GetString("EstimatedEndAbbreviated_Duplicate[1]", resourceCulture);
            }
        }
        
        public static string EstimatedGrossShipmentWeight {
            get {
                return ResourceManager.GetString("EstimatedGrossShipmentWeight", resourceCulture);
            }
        }
        
        public static string EstimatedInshellKernels {
            get {
                return ResourceManager.GetString("EstimatedInshellKernels", resourceCulture);
            }
        }
        
        public static string EstimatedKernelWeight {
            get {
                return ResourceManager.GetString("EstimatedKernelWeight", resourceCulture);
            }
        }
        
        public static string EstimatedPounds {
            get {
                return ResourceManager.GetString("EstimatedPounds", resourceCulture);
            }
        }
        
        public static string EstimatedProductionDateTime {
            get {
                return ResourceManager.GetString("EstimatedProductionDateTime", resourceCulture);
            }
        }
        
        public static string EstimatedProductionRuntime {
            get {
                return ResourceManager.GetString("EstimatedProductionRuntime", resourceCulture);
            }
        }
        
        public static string EstimatedProductionRuntimeHours {
            get {
                return ResourceManager.GetString("EstimatedProductionRuntimeHours", resourceCulture);
            }
        }
        
        public static string EstimatedProductionTurnoutPercentage {
            get {
                return ResourceManager.GetString("EstimatedProductionTurnoutPercentage", resourceCulture);
            }
        }
        
        public static string EstimatedRuntimeAbbreviated {
            get {
                return ResourceManager.GetString("EstimatedRuntimeAbbreviated", resourceCulture);
            }
        }
        
        public static string EstimatedRuntimeAbbreviated_Duplicate_1_ {
            get {
                return ResourceManager.GetString("EstimatedRuntimeAbbreviated_Duplicate[1]", resourceCulture);
            }
        }
        
        public static string EstimatedSeasonEnd {
            get {
                return ResourceManager.GetString("EstimatedSeasonEnd", resourceCulture);
            }
        }
        
        public static string EstimatedStartAbbreviated {
            get {
                return ResourceManager.GetString("EstimatedStartAbbreviated", resourceCulture);
            }
        }
        
        public static string EstimatedStartAbbreviated_Duplicate_1_ {
            get {
                return ResourceManager.GetString("EstimatedStartAbbreviated_Duplicate[1]", resourceCulture);
            }
        }
        
        public static string EstimatedTurnoutPercentage {
            get {
                return ResourceManager.GetString("EstimatedTurnoutPercentage", resourceCulture);
            }
        }
        
        public static string EstimatedWeightDifference {
            get {
                return ResourceManager.GetString("EstimatedWeightDifference", resourceCulture);
            }
        }
        
        public static string EstimatedYield {
            get {
                return ResourceManager.GetString("EstimatedYield", resourceCulture);
            }
        }
        
        public static string Estimates {
            get {
                return ResourceManager.GetString("Estimates", resourceCulture);
            }
        }
        
        public static string EstKernelWeight {
            get {
                return ResourceManager.GetString("EstKernelWeight", resourceCulture);
            }
        }
        
        public static string EstTurnout {
            get {
                return ResourceManager.GetString("EstTurnout", resourceCulture);
            }
        }
        
        public static string EstWeight {
            get {
                return ResourceManager.GetString("EstWeight", resourceCulture);
            }
        }
        
        public static string ETA {
            get {
                return ResourceManager.GetString("ETA", resourceCulture);
            }
        }
        
        public static string ETD {
            get {
                return ResourceManager.GetString("ETD", resourceCulture);
            }
        }
        
        public static string EventExtension {
            get {
                return ResourceManager.GetString("EventExtension", resourceCulture);
            }
        }
        
        public static string EventExtensions {
            get {
                return ResourceManager.GetString("EventExtensions", resourceCulture);
            }
        }
        
        public static string Exactly {
            get {
                return ResourceManager.GetString("Exactly", resourceCulture);
            }
        }
        
        public static string ExcessiveMoisture {
            get {
                return ResourceManager.GetString("ExcessiveMoisture", resourceCulture);
            }
        }
        
        public static string ExcessiveMoisturePercent {
            get {
                return ResourceManager.GetString("ExcessiveMoisturePercent", resourceCulture);
            }
        }
        
        public static string ExcessiveRuntimeWarning {
            get {
                return ResourceManager.GetString("ExcessiveRuntimeWarning", resourceCulture);
            }
        }
        
        public static string ExcessiveRuntimeWarningMinutes {
            get {
                return ResourceManager.GetString("ExcessiveRuntimeWarningMinutes", resourceCulture);
            }
        }
        
        public static string Exclude {
            get {
                return ResourceManager.GetString("Exclude", resourceCulture);
            }
        }
        
        public static string Excluded {
            get {
                return ResourceManager.GetString("Excluded", resourceCulture);
            }
        }
        
        public static string ExcludeDeduction {
            get {
                return ResourceManager.GetString("ExcludeDeduction", resourceCulture);
            }
        }
        
        public static string ExcludeStaging {
            get {
                return ResourceManager.GetString("ExcludeStaging", resourceCulture);
            }
        }
        
        public static string Excluding {
            get {
                return ResourceManager.GetString("Excluding", resourceCulture);
            }
        }
        
        public static string Exit {
            get {
                return ResourceManager.GetString("Exit", resourceCulture);
            }
        }
        
        public static string ExitApplication {
            get {
                return ResourceManager.GetString("ExitApplication", resourceCulture);
            }
        }
        
        public static string ExpectedShipDate {
            get {
                return ResourceManager.GetString("ExpectedShipDate", resourceCulture);
            }
        }
        
        public static string ExpectedShipDateAbbr {
            get {
                return ResourceManager.GetString("ExpectedShipDateAbbr", resourceCulture);
            }
        }
        
        public static string ExpirationDate {
            get {
                return ResourceManager.GetString("ExpirationDate", resourceCulture);
            }
        }
        
        public static string Exporter {
            get {
                return ResourceManager.GetString("Exporter", resourceCulture);
            }
        }
        
        public static string ExportPDF {
            get {
                return ResourceManager.GetString("ExportPDF", resourceCulture);
            }
        }
        
        public static string External {
            get {
                return ResourceManager.GetString("External", resourceCulture);
            }
        }
        
        public static string ExternalBinID {
            get {
                return ResourceManager.GetString("ExternalBinID", resourceCulture);
            }
        }
        
        public static string ExternalContractNumber {
            get {
                return ResourceManager.GetString("ExternalContractNumber", resourceCulture);
            }
        }
        
        public static string FailedToCreateNewWeightCert {
            get {
                return ResourceManager.GetString("FailedToCreateNewWeightCert", resourceCulture);
            }
        }
        
        public static string FailedToDownloadAndInstallUpdate {
            get {
                return ResourceManager.GetString("FailedToDownloadAndInstallUpdate", resourceCulture);
            }
        }
        
        public static string FarmingPractice {
            get {
                return ResourceManager.GetString("FarmingPractice", resourceCulture);
            }
        }
        
        public static string FarmingType {
            get {
                return ResourceManager.GetString("FarmingType", resourceCulture);
            }
        }
        
        public static string FarmingTypes {
            get {
                return ResourceManager.GetString("FarmingTypes", resourceCulture);
            }
        }
        
        public static string FarmingTypesSystemSettingToolTip {
            get {
                return ResourceManager.GetString("FarmingTypesSystemSettingToolTip", resourceCulture);
            }
        }
        
        public static string FeatureDownloadRequired {
            get {
                return ResourceManager.GetString("FeatureDownloadRequired", resourceCulture);
            }
        }
        
        public static string FeatureDownloadRequiredConfirmation {
            get {
                return ResourceManager.GetString("FeatureDownloadRequiredConfirmation", resourceCulture);
            }
        }
        
        public static string FeatureUpdateAvailable {
            get {
                return ResourceManager.GetString("FeatureUpdateAvailable", resourceCulture);
            }
        }
        
        public static string FeatureUpdateAvailableConfirmation {
            get {
                return ResourceManager.GetString("FeatureUpdateAvailableConfirmation", resourceCulture);
            }
        }
        
        public static string Fee {
            get {
                return ResourceManager.GetString("Fee", resourceCulture);
            }
        }
        
        public static string Field {
            get {
                return ResourceManager.GetString("Field", resourceCulture);
            }
        }
        
        public static string FieldDescription {
            get {
                return ResourceManager.GetString("FieldDescription", resourceCulture);
            }
        }
        
        public static string FieldLocation {
            get {
                return ResourceManager.GetString("FieldLocation", resourceCulture);
            }
        }
        
        public static string FieldLookup {
            get {
                return ResourceManager.GetString("FieldLookup", resourceCulture);
            }
        }
        
        public static string FieldManager {
            get {
                return ResourceManager.GetString("FieldManager", resourceCulture);
            }
        }
        
        public static string FieldManagerMaintenance {
            get {
                return ResourceManager.GetString("FieldManagerMaintenance", resourceCulture);
            }
        }
        
        public static string FieldMeatWeightHuller {
            get {
                return ResourceManager.GetString("FieldMeatWeightHuller", resourceCulture);
            }
        }
        
        public static string Fields {
            get {
                return ResourceManager.GetString("Fields", resourceCulture);
            }
        }
        
        public static string FieldsAndPlantings {
            get {
                return ResourceManager.GetString("FieldsAndPlantings", resourceCulture);
            }
        }
        
        public static string FieldsForGrower {
            get {
                return ResourceManager.GetString("FieldsForGrower", resourceCulture);
            }
        }
        
        public static string FieldTicket {
            get {
                return ResourceManager.GetString("FieldTicket", resourceCulture);
            }
        }
        
        public static string FieldTicketNumber {
            get {
                return ResourceManager.GetString("FieldTicketNumber", resourceCulture);
            }
        }
        
        public static string FieldWeight {
            get {
                return ResourceManager.GetString("FieldWeight", resourceCulture);
            }
        }
        
        public static string FieldWeightHuller {
            get {
                return ResourceManager.GetString("FieldWeightHuller", resourceCulture);
            }
        }
        
        public static string FileNotAcceptedImageFormat {
            get {
                return ResourceManager.GetString("FileNotAcceptedImageFormat", resourceCulture);
            }
        }
        
        public static string FilesRequiredForFeature {
            get {
                return ResourceManager.GetString("FilesRequiredForFeature", resourceCulture);
            }
        }
        
        public static string Filled {
            get {
                return ResourceManager.GetString("Filled", resourceCulture);
            }
        }
        
        public static string Filling {
            get {
                return ResourceManager.GetString("Filling", resourceCulture);
            }
        }
        
        public static string Filter {
            get {
                return ResourceManager.GetString("Filter", resourceCulture);
            }
        }
        
        public static string FilterByCropYear {
            get {
                return ResourceManager.GetString("FilterByCropYear", resourceCulture);
            }
        }
        
        public static string FilterInventory {
            get {
                return ResourceManager.GetString("FilterInventory", resourceCulture);
            }
        }
        
        public static string FilterOptions {
            get {
                return ResourceManager.GetString("FilterOptions", resourceCulture);
            }
        }
        
        public static string Filters {
            get {
                return ResourceManager.GetString("Filters", resourceCulture);
            }
        }
        
        public static string FiltersAndOptions {
            get {
                return ResourceManager.GetString("FiltersAndOptions", resourceCulture);
            }
        }
        
        public static string FiltersColon {
            get {
                return ResourceManager.GetString("FiltersColon", resourceCulture);
            }
        }
        
        public static string FindColumn {
            get {
                return ResourceManager.GetString("FindColumn", resourceCulture);
            }
        }
        
        public static string Finish {
            get {
                return ResourceManager.GetString("Finish", resourceCulture);
            }
        }
        
        public static string FinishFilling {
            get {
                return ResourceManager.GetString("FinishFilling", resourceCulture);
            }
        }
        
        public static string FinishReceiving {
            get {
                return ResourceManager.GetString("FinishReceiving", resourceCulture);
            }
        }
        
        public static string FinishValidation {
            get {
                return ResourceManager.GetString("FinishValidation", resourceCulture);
            }
        }
        
        public static string FirstName {
            get {
                return ResourceManager.GetString("FirstName", resourceCulture);
            }
        }
        
        public static string Fixed {
            get {
                return ResourceManager.GetString("Fixed", resourceCulture);
            }
        }
        
        public static string FixedContract {
            get {
                return ResourceManager.GetString("FixedContract", resourceCulture);
            }
        }
        
        public static string FixedContractTerm {
            get {
                return ResourceManager.GetString("FixedContractTerm", resourceCulture);
            }
        }
        
        public static string FixedContractTermExactWeight {
            get {
                return ResourceManager.GetString("FixedContractTermExactWeight", resourceCulture);
            }
        }
        
        public static string FixedContractTermExactWeightGrower {
            get {
                return ResourceManager.GetString("FixedContractTermExactWeightGrower", resourceCulture);
            }
        }
        
        public static string FixedContractTermPrice {
            get {
                return ResourceManager.GetString("FixedContractTermPrice", resourceCulture);
            }
        }
        
        public static string FixedContractTermSize {
            get {
                return ResourceManager.GetString("FixedContractTermSize", resourceCulture);
            }
        }
        
        public static string FixedContractTermWeightRange {
            get {
                return ResourceManager.GetString("FixedContractTermWeightRange", resourceCulture);
            }
        }
        
        public static string FixedContractTermWeightRangeGrower {
            get {
                return ResourceManager.GetString("FixedContractTermWeightRangeGrower", resourceCulture);
            }
        }

        public static string Front {
            get {
                return ResourceManager.GetString("Front", resourceCulture);
            }
        }
        
        public static string FrontTrailer {
            get {
                return ResourceManager.GetString("FrontTrailer", resourceCulture);
            }
        }
        
        public static string FrontTrailerSplitLoad {
            get {
                return ResourceManager.GetString("FrontTrailerSplitLoad", resourceCulture);
            }
        }
        
        public static string FullLoad {
            get {
                return ResourceManager.GetString("FullLoad", resourceCulture);
            }
        }
        
        public static string GPSLocation {
            get {
                return ResourceManager.GetString("GPSLocation", resourceCulture);
            }
        }
        
        public static string Gross {
            get {
                return ResourceManager.GetString("Gross", resourceCulture);
            }
        }
        
        public static string GrossWeight {
            get {
                return ResourceManager.GetString("GrossWeight", resourceCulture);
            }
        }
        
        public static string Grower {
            get {
                return ResourceManager.GetString("Grower", resourceCulture);
            }
        }
        
        public static string Handler {
            get {
                return ResourceManager.GetString("Handler", resourceCulture);
            }
        }
        
        public static string HandlerBinID {
            get {
                return ResourceManager.GetString("HandlerBinID", resourceCulture);
            }
        }
        
        public static string HarvestDate {
            get {
                return ResourceManager.GetString("HarvestDate", resourceCulture);
            }
        }
        
        public static string Hash {
            get {
                return ResourceManager.GetString("Hash", resourceCulture);
            }
        }
        
        public static string ID {
            get {
                return ResourceManager.GetString("ID", resourceCulture);
            }
        }
        
        public static string IncomingLoads {
            get {
                return ResourceManager.GetString("IncomingLoads", resourceCulture);
            }
        }
        
        public static string Inshell {
            get {
                return ResourceManager.GetString("Inshell", resourceCulture);
            }
        }
        
        public static string Internal {
            get {
                return ResourceManager.GetString("Internal", resourceCulture);
            }
        }
        
        public static string InvalidDaysUntilExpiration {
            get {
                return ResourceManager.GetString("InvalidDaysUntilExpiration", resourceCulture);
            }
        }
        
        public static string InvalidPassword {
            get {
                return ResourceManager.GetString("InvalidPassword", resourceCulture);
            }
        }
        
        public static string InventoryContainerType {
            get {
                return ResourceManager.GetString("InventoryContainerType", resourceCulture);
            }
        }
        
        public static string Last24Hours {
            get {
                return ResourceManager.GetString("Last24Hours", resourceCulture);
            }
        }
        
        public static string Last25Assignments {
            get {
                return ResourceManager.GetString("Last25Assignments", resourceCulture);
            }
        }
        
        public static string Latitude {
            get {
                return ResourceManager.GetString("Latitude", resourceCulture);
            }
        }
        
        public static string Live {
            get {
                return ResourceManager.GetString("Live", resourceCulture);
            }
        }
        
        public static string Load {
            get {
                return ResourceManager.GetString("Load", resourceCulture);
            }
        }
        
        public static string LoadCount {
            get {
                return ResourceManager.GetString("LoadCount", resourceCulture);
            }
        }
        
        public static string LoadDetails {
            get {
                return ResourceManager.GetString("LoadDetails", resourceCulture);
            }
        }
        
        public static string LoadID {
            get {
                return ResourceManager.GetString("LoadID", resourceCulture);
            }
        }
        
        public static string LoadIDNotes {
            get {
                return ResourceManager.GetString("LoadIDNotes", resourceCulture);
            }
        }
        
        public static string LoadIDs {
            get {
                return ResourceManager.GetString("LoadIDs", resourceCulture);
            }
        }
        
        public static string LoadingEllipsis {
            get {
                return ResourceManager.GetString("LoadingEllipsis", resourceCulture);
            }
        }
        
        public static string LoadLookup {
            get {
                return ResourceManager.GetString("LoadLookup", resourceCulture);
            }
        }
        
        public static string Loads {
            get {
                return ResourceManager.GetString("Loads", resourceCulture);
            }
        }
        
        public static string LoadsInStaging {
            get {
                return ResourceManager.GetString("LoadsInStaging", resourceCulture);
            }
        }
        
        public static string LoadWeight {
            get {
                return ResourceManager.GetString("LoadWeight", resourceCulture);
            }
        }
        
        public static string LocateLoad {
            get {
                return ResourceManager.GetString("LocateLoad", resourceCulture);
            }
        }
        
        public static string LocateLoadByGrower {
            get {
                return ResourceManager.GetString("LocateLoadByGrower", resourceCulture);
            }
        }
        
        public static string Location {
            get {
                return ResourceManager.GetString("Location", resourceCulture);
            }
        }
        
        public static string LogOut {
            get {
                return ResourceManager.GetString("LogOut", resourceCulture);
            }
        }
        
        public static string LogoutOfThisDevice {
            get {
                return ResourceManager.GetString("LogoutOfThisDevice", resourceCulture);
            }
        }
        
        public static string Longitude {
            get {
                return ResourceManager.GetString("Longitude", resourceCulture);
            }
        }
        
        public static string LowAccuracy {
            get {
                return ResourceManager.GetString("LowAccuracy", resourceCulture);
            }
        }
        
        public static string Meat {
            get {
                return ResourceManager.GetString("Meat", resourceCulture);
            }
        }
        
        public static string ModifyShipment {
            get {
                return ResourceManager.GetString("ModifyShipment", resourceCulture);
            }
        }
        
        public static string Net {
            get {
                return ResourceManager.GetString("Net", resourceCulture);
            }
        }
        
        public static string NetWeight {
            get {
                return ResourceManager.GetString("NetWeight", resourceCulture);
            }
        }
        
        public static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        public static string NoActiveRun {
            get {
                return ResourceManager.GetString("NoActiveRun", resourceCulture);
            }
        }
        
        public static string Notes {
            get {
                return ResourceManager.GetString("Notes", resourceCulture);
            }
        }
        
        public static string NumberOfBins {
            get {
                return ResourceManager.GetString("NumberOfBins", resourceCulture);
            }
        }
        
        public static string NumberOfLoads {
            get {
                return ResourceManager.GetString("NumberOfLoads", resourceCulture);
            }
        }
        
        public static string NumberOfManifests {
            get {
                return ResourceManager.GetString("NumberOfManifests", resourceCulture);
            }
        }
        
        public static string Options {
            get {
                return ResourceManager.GetString("Options", resourceCulture);
            }
        }
        
        public static string OutgoingShipments {
            get {
                return ResourceManager.GetString("OutgoingShipments", resourceCulture);
            }
        }
        
        public static string PC {
            get {
                return ResourceManager.GetString("PC", resourceCulture);
            }
        }
        
        public static string Pending {
            get {
                return ResourceManager.GetString("Pending", resourceCulture);
            }
        }
        
        public static string PendingShipments {
            get {
                return ResourceManager.GetString("PendingShipments", resourceCulture);
            }
        }
        
        public static string PickupDate {
            get {
                return ResourceManager.GetString("PickupDate", resourceCulture);
            }
        }
        
        public static string Pile {
            get {
                return ResourceManager.GetString("Pile", resourceCulture);
            }
        }
        
        public static string Plant {
            get {
                return ResourceManager.GetString("Plant", resourceCulture);
            }
        }
        
        public static string PlantStatus {
            get {
                return ResourceManager.GetString("PlantStatus", resourceCulture);
            }
        }
        
        public static string PleaseEnterAValidEmailAddress {
            get {
                return ResourceManager.GetString("PleaseEnterAValidEmailAddress", resourceCulture);
            }
        }
        
        public static string PleaseEnterAValidEmailType {
            get {
                return ResourceManager.GetString("PleaseEnterAValidEmailType", resourceCulture);
            }
        }
        
        public static string PleaseEnterAValidName {
            get {
                return ResourceManager.GetString("PleaseEnterAValidName", resourceCulture);
            }
        }
        
        public static string PleaseEnterAValidPhoneNumber {
            get {
                return ResourceManager.GetString("PleaseEnterAValidPhoneNumber", resourceCulture);
            }
        }
        
        public static string PleaseEnterAValidPhoneType {
            get {
                return ResourceManager.GetString("PleaseEnterAValidPhoneType", resourceCulture);
            }
        }
        
        public static string PotentialSensorIssue {
            get {
                return ResourceManager.GetString("PotentialSensorIssue", resourceCulture);
            }
        }
        
        public static string PreferredRunType {
            get {
                return ResourceManager.GetString("PreferredRunType", resourceCulture);
            }
        }
        
        public static string PrivacyPolicy {
            get {
                return ResourceManager.GetString("PrivacyPolicy", resourceCulture);
            }
        }
        
        public static string Product {
            get {
                return ResourceManager.GetString("Product", resourceCulture);
            }
        }
        
        public static string ProductInformation {
            get {
                return ResourceManager.GetString("ProductInformation", resourceCulture);
            }
        }
        
        public static string ProductionDate {
            get {
                return ResourceManager.GetString("ProductionDate", resourceCulture);
            }
        }
        
        public static string ProductType {
            get {
                return ResourceManager.GetString("ProductType", resourceCulture);
            }
        }
        
        public static string ProductWeight {
            get {
                return ResourceManager.GetString("ProductWeight", resourceCulture);
            }
        }
        
        public static string Rear {
            get {
                return ResourceManager.GetString("Rear", resourceCulture);
            }
        }
        
        public static string RearTrailer {
            get {
                return ResourceManager.GetString("RearTrailer", resourceCulture);
            }
        }
        
        public static string RearTrailerSplitLoad {
            get {
                return ResourceManager.GetString("RearTrailerSplitLoad", resourceCulture);
            }
        }
        
        public static string Reason {
            get {
                return ResourceManager.GetString("Reason", resourceCulture);
            }
        }
        
        public static string Remove {
            get {
                return ResourceManager.GetString("Remove", resourceCulture);
            }
        }
        
        public static string Retry {
            get {
                return ResourceManager.GetString("Retry", resourceCulture);
            }
        }
        
        public static string Row {
            get {
                return ResourceManager.GetString("Row", resourceCulture);
            }
        }
        
        public static string Run {
            get {
                return ResourceManager.GetString("Run", resourceCulture);
            }
        }
        
        public static string RunDetails {
            get {
                return ResourceManager.GetString("RunDetails", resourceCulture);
            }
        }
        
        public static string RunIDDetails {
            get {
                return ResourceManager.GetString("RunIDDetails", resourceCulture);
            }
        }
        
        public static string RunIDNotes {
            get {
                return ResourceManager.GetString("RunIDNotes", resourceCulture);
            }
        }
        
        public static string Runs {
            get {
                return ResourceManager.GetString("Runs", resourceCulture);
            }
        }
        
        public static string RunType {
            get {
                return ResourceManager.GetString("RunType", resourceCulture);
            }
        }
        
        public static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        public static string ScanBarcodeNow {
            get {
                return ResourceManager.GetString("ScanBarcodeNow", resourceCulture);
            }
        }
        
        public static string ScanBinTag {
            get {
                return ResourceManager.GetString("ScanBinTag", resourceCulture);
            }
        }
        
        public static string ScanBulkTag {
            get {
                return ResourceManager.GetString("ScanBulkTag", resourceCulture);
            }
        }
        
        public static string ScanCode {
            get {
                return ResourceManager.GetString("ScanCode", resourceCulture);
            }
        }
        
        public static string ScanLoadTag {
            get {
                return ResourceManager.GetString("ScanLoadTag", resourceCulture);
            }
        }
        
        public static string ScanShipment {
            get {
                return ResourceManager.GetString("ScanShipment", resourceCulture);
            }
        }
        
        public static string Select {
            get {
                return ResourceManager.GetString("Select", resourceCulture);
            }
        }
        
        public static string SendLoadToPlant {
            get {
                return ResourceManager.GetString("SendLoadToPlant", resourceCulture);
            }
        }
        
        public static string SendToPlant {
            get {
                return ResourceManager.GetString("SendToPlant", resourceCulture);
            }
        }
        
        public static string Settings {
            get {
                return ResourceManager.GetString("Settings", resourceCulture);
            }
        }
        
        public static string ShipmentDetails {
            get {
                return ResourceManager.GetString("ShipmentDetails", resourceCulture);
            }
        }
        
        public static string ShipmentID {
            get {
                return ResourceManager.GetString("ShipmentID", resourceCulture);
            }
        }
        
        public static string Shipments {
            get {
                return ResourceManager.GetString("Shipments", resourceCulture);
            }
        }
        
        public static string ShipmentSuccessfullySubmitted {
            get {
                return ResourceManager.GetString("ShipmentSuccessfullySubmitted", resourceCulture);
            }
        }
        
        public static string ShipmentSuccessfullyValidated {
            get {
                return ResourceManager.GetString("ShipmentSuccessfullyValidated", resourceCulture);
            }
        }
        
        public static string ShippingManifests {
            get {
                return ResourceManager.GetString("ShippingManifests", resourceCulture);
            }
        }
        
        public static string SingleTrailerLoad {
            get {
                return ResourceManager.GetString("SingleTrailerLoad", resourceCulture);
            }
        }
        
        public static string StackLocation {
            get {
                return ResourceManager.GetString("StackLocation", resourceCulture);
            }
        }
        
        public static string Staging {
            get {
                return ResourceManager.GetString("Staging", resourceCulture);
            }
        }
        
        public static string StartDate {
            get {
                return ResourceManager.GetString("StartDate", resourceCulture);
            }
        }
        
        public static string StateProvinceRegion {
            get {
                return ResourceManager.GetString("StateProvinceRegion", resourceCulture);
            }
        }
        
        public static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        
        public static string Stockpile {
            get {
                return ResourceManager.GetString("Stockpile", resourceCulture);
            }
        }
        
        public static string StockpileAssignments {
            get {
                return ResourceManager.GetString("StockpileAssignments", resourceCulture);
            }
        }
        
        public static string StockpileDetails {
            get {
                return ResourceManager.GetString("StockpileDetails", resourceCulture);
            }
        }
        
        public static string StockpileLot {
            get {
                return ResourceManager.GetString("StockpileLot", resourceCulture);
            }
        }
        
        public static string StockpileMap {
            get {
                return ResourceManager.GetString("StockpileMap", resourceCulture);
            }
        }
        
        public static string Submit {
            get {
                return ResourceManager.GetString("Submit", resourceCulture);
            }
        }
        
        public static string Success {
            get {
                return ResourceManager.GetString("Success", resourceCulture);
            }
        }
        
        public static string SuccessfullyAssignedShipmentToTruck {
            get {
                return ResourceManager.GetString("SuccessfullyAssignedShipmentToTruck", resourceCulture);
            }
        }
        
        public static string SuccessfullyCreatedBulkBin {
            get {
                return ResourceManager.GetString("SuccessfullyCreatedBulkBin", resourceCulture);
            }
        }
        
        public static string TakePhoto {
            get {
                return ResourceManager.GetString("TakePhoto", resourceCulture);
            }
        }
        
        public static string Tank {
            get {
                return ResourceManager.GetString("Tank", resourceCulture);
            }
        }
        
        public static string TankControlDisabledDueTo {
            get {
                return ResourceManager.GetString("TankControlDisabledDueTo", resourceCulture);
            }
        }
        
        public static string Tanks {
            get {
                return ResourceManager.GetString("Tanks", resourceCulture);
            }
        }
        
        public static string Tare {
            get {
                return ResourceManager.GetString("Tare", resourceCulture);
            }
        }
        
        public static string TareWeight {
            get {
                return ResourceManager.GetString("TareWeight", resourceCulture);
            }
        }
        
        public static string Temp {
            get {
                return ResourceManager.GetString("Temp", resourceCulture);
            }
        }
        
        public static string TemperatureLogs {
            get {
                return ResourceManager.GetString("TemperatureLogs", resourceCulture);
            }
        }
        
        public static string ThisFeatureIsNotEnabledOnThisDevice {
            get {
                return ResourceManager.GetString("ThisFeatureIsNotEnabledOnThisDevice", resourceCulture);
            }
        }
        
        public static string ThisFeatureIsNotSupportedOnThisDevice {
            get {
                return ResourceManager.GetString("ThisFeatureIsNotSupportedOnThisDevice", resourceCulture);
            }
        }
        
        public static string ThisFeatureRequiresLocationPermissionsToFunction {
            get {
                return ResourceManager.GetString("ThisFeatureRequiresLocationPermissionsToFunction", resourceCulture);
            }
        }
        
        public static string TopDoor {
            get {
                return ResourceManager.GetString("TopDoor", resourceCulture);
            }
        }
        
        public static string Total {
            get {
                return ResourceManager.GetString("Total", resourceCulture);
            }
        }
        
        public static string TotalLoadWt {
            get {
                return ResourceManager.GetString("TotalLoadWt", resourceCulture);
            }
        }
        
        public static string TotalMeatWt {
            get {
                return ResourceManager.GetString("TotalMeatWt", resourceCulture);
            }
        }
        
        public static string TotalWeight {
            get {
                return ResourceManager.GetString("TotalWeight", resourceCulture);
            }
        }
        
        public static string Trailer {
            get {
                return ResourceManager.GetString("Trailer", resourceCulture);
            }
        }
        
        public static string Truck {
            get {
                return ResourceManager.GetString("Truck", resourceCulture);
            }
        }
        
        public static string TruckingInformation {
            get {
                return ResourceManager.GetString("TruckingInformation", resourceCulture);
            }
        }
        
        public static string TruckPlate {
            get {
                return ResourceManager.GetString("TruckPlate", resourceCulture);
            }
        }
        
        public static string TruckWeight {
            get {
                return ResourceManager.GetString("TruckWeight", resourceCulture);
            }
        }
        
        public static string TurnoutPercentage {
            get {
                return ResourceManager.GetString("TurnoutPercentage", resourceCulture);
            }
        }
        
        public static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        public static string UnableToLoginUnauthorized {
            get {
                return ResourceManager.GetString("UnableToLoginUnauthorized", resourceCulture);
            }
        }
        
        public static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }
        
        public static string Unshipped {
            get {
                return ResourceManager.GetString("Unshipped", resourceCulture);
            }
        }
        
        public static string UploadFile {
            get {
                return ResourceManager.GetString("UploadFile", resourceCulture);
            }
        }
        
        public static string UploadMedia {
            get {
                return ResourceManager.GetString("UploadMedia", resourceCulture);
            }
        }
        
        public static string Use {
            get {
                return ResourceManager.GetString("Use", resourceCulture);
            }
        }
        
        public static string Username {
            get {
                return ResourceManager.GetString("Username", resourceCulture);
            }
        }
        
        public static string Varieties {
            get {
                return ResourceManager.GetString("Varieties", resourceCulture);
            }
        }
    }
}
