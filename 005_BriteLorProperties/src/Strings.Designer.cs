namespace BriteLor.Properties {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BriteLor.Properties.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AbbreviatedFieldTicketNumber {
            get {
                return ResourceManager.GetString("AbbreviatedFieldTicketNumber", resourceCulture);
            }
        }
        
        public static string About {
            get {
                return ResourceManager.GetString("About", resourceCulture);
            }
        }
        
        public static string Accuracy {
            get {
                return ResourceManager.GetString("Accuracy", resourceCulture);
            }
        }
        
        public static string ActiveOverview {
            get {
                return ResourceManager.GetString("ActiveOverview", resourceCulture);
            }
        }
        
        public static string AddedToPrecleaner {
            get {
                return ResourceManager.GetString("AddedToPrecleaner", resourceCulture);
            }
        }
        
        public static string AddNote {
            get {
                return ResourceManager.GetString("AddNote", resourceCulture);
            }
        }
        
        public static string AddressLine1 {
            get {
                return ResourceManager.GetString("AddressLine1", resourceCulture);
            }
        }
        
        public static string Append {
            get {
                return ResourceManager.GetString("Append", resourceCulture);
            }
        }
        
        public static string AppendGPS {
            get {
                return ResourceManager.GetString("AppendGPS", resourceCulture);
            }
        }
        
        public static string AppendGPSToLoad {
            get {
                return ResourceManager.GetString("AppendGPSToLoad", resourceCulture);
            }
        }
        
        public static string Area {
            get {
                return ResourceManager.GetString("Area", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToCancel {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToCancel", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToDeleteThisNote {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteThisNote", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToRemoveThisBin {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToRemoveThisBin", resourceCulture);
            }
        }
        
        public static string AsOf {
            get {
                return ResourceManager.GetString("AsOf", resourceCulture);
            }
        }
        
        public static string Assign {
            get {
                return ResourceManager.GetString("Assign", resourceCulture);
            }
        }
        
        public static string AssignLoadToStockpile {
            get {
                return ResourceManager.GetString("AssignLoadToStockpile", resourceCulture);
            }
        }
        
        public static string Assignment {
            get {
                return ResourceManager.GetString("Assignment", resourceCulture);
            }
        }
        
        public static string AssignShipmentIDToTruck {
            get {
                return ResourceManager.GetString("AssignShipmentIDToTruck", resourceCulture);
            }
        }
        
        public static string AssignShipmentToTruck {
            get {
                return ResourceManager.GetString("AssignShipmentToTruck", resourceCulture);
            }
        }
        
        public static string AssignTruck {
            get {
                return ResourceManager.GetString("AssignTruck", resourceCulture);
            }
        }
        
        public static string AttachedInventory {
            get {
                return ResourceManager.GetString("AttachedInventory", resourceCulture);
            }
        }
        
        public static string AttachTruck {
            get {
                return ResourceManager.GetString("AttachTruck", resourceCulture);
            }
        }
        
        public static string AvailableBins {
            get {
                return ResourceManager.GetString("AvailableBins", resourceCulture);
            }
        }
        
        public static string AwaitingGross {
            get {
                return ResourceManager.GetString("AwaitingGross", resourceCulture);
            }
        }
        
        public static string AwaitingLoading {
            get {
                return ResourceManager.GetString("AwaitingLoading", resourceCulture);
            }
        }
        
        public static string AwaitingTruck {
            get {
                return ResourceManager.GetString("AwaitingTruck", resourceCulture);
            }
        }
        
        public static string Back {
            get {
                return ResourceManager.GetString("Back", resourceCulture);
            }
        }
        
        public static string BarcodeScanner {
            get {
                return ResourceManager.GetString("BarcodeScanner", resourceCulture);
            }
        }
        
        public static string BillManagement {
            get {
                return ResourceManager.GetString("BillManagement", resourceCulture);
            }
        }
        
        public static string BillOfLadingNumber {
            get {
                return ResourceManager.GetString("BillOfLadingNumber", resourceCulture);
            }
        }
        
        public static string BillTo {
            get {
                return ResourceManager.GetString("BillTo", resourceCulture);
            }
        }
        
        public static string Bin {
            get {
                return ResourceManager.GetString("Bin", resourceCulture);
            }
        }
        
        public static string BinCount {
            get {
                return ResourceManager.GetString("BinCount", resourceCulture);
            }
        }
        
        public static string BinDetails {
            get {
                return ResourceManager.GetString("BinDetails", resourceCulture);
            }
        }
        
        public static string BinID {
            get {
                return ResourceManager.GetString("BinID", resourceCulture);
            }
        }
        
        public static string BinIDNotes {
            get {
                return ResourceManager.GetString("BinIDNotes", resourceCulture);
            }
        }
        
        public static string BinLookup {
            get {
                return ResourceManager.GetString("BinLookup", resourceCulture);
            }
        }
        
        public static string BinNetWeight {
            get {
                return ResourceManager.GetString("BinNetWeight", resourceCulture);
            }
        }
        
        public static string BinNumber {
            get {
                return ResourceManager.GetString("BinNumber", resourceCulture);
            }
        }
        
        public static string Bins {
            get {
                return ResourceManager.GetString("Bins", resourceCulture);
            }
        }
        
        public static string BinsByPlant {
            get {
                return ResourceManager.GetString("BinsByPlant", resourceCulture);
            }
        }
        
        public static string BinsHuller {
            get {
                return ResourceManager.GetString("BinsHuller", resourceCulture);
            }
        }
        
        public static string BinsManuallyEntered {
            get {
                return ResourceManager.GetString("BinsManuallyEntered", resourceCulture);
            }
        }
        
        public static string BinsMarkedForCorrection {
            get {
                return ResourceManager.GetString("BinsMarkedForCorrection", resourceCulture);
            }
        }
        
        public static string BinsMissingUSDAs {
            get {
                return ResourceManager.GetString("BinsMissingUSDAs", resourceCulture);
            }
        }
        
        public static string BinsPending {
            get {
                return ResourceManager.GetString("BinsPending", resourceCulture);
            }
        }
        
        public static string BinsPendingShipment {
            get {
                return ResourceManager.GetString("BinsPendingShipment", resourceCulture);
            }
        }
        
        public static string BinsProduced {
            get {
                return ResourceManager.GetString("BinsProduced", resourceCulture);
            }
        }
        
        public static string BinsScanned {
            get {
                return ResourceManager.GetString("BinsScanned", resourceCulture);
            }
        }
        
        public static string BinsShipped {
            get {
                return ResourceManager.GetString("BinsShipped", resourceCulture);
            }
        }
        
        public static string BinTag {
            get {
                return ResourceManager.GetString("BinTag", resourceCulture);
            }
        }
        
        public static string BinTiedToThisRun {
            get {
                return ResourceManager.GetString("BinTiedToThisRun", resourceCulture);
            }
        }
        
        public static string BinToBulk {
            get {
                return ResourceManager.GetString("BinToBulk", resourceCulture);
            }
        }
        
        public static string BinType {
            get {
                return ResourceManager.GetString("BinType", resourceCulture);
            }
        }
        
        public static string BinWeight {
            get {
                return ResourceManager.GetString("BinWeight", resourceCulture);
            }
        }
        
        public static string BinWeightRecordNumber {
            get {
                return ResourceManager.GetString("BinWeightRecordNumber", resourceCulture);
            }
        }
        
        public static string Bold {
            get {
                return ResourceManager.GetString("Bold", resourceCulture);
            }
        }
        
        public static string Bonus {
            get {
                return ResourceManager.GetString("Bonus", resourceCulture);
            }
        }
        
        public static string BonusOf {
            get {
                return ResourceManager.GetString("BonusOf", resourceCulture);
            }
        }
        
        public static string BookingNumber {
            get {
                return ResourceManager.GetString("BookingNumber", resourceCulture);
            }
        }
        
        public static string Both {
            get {
                return ResourceManager.GetString("Both", resourceCulture);
            }
        }
        
        public static string BottomDoor {
            get {
                return ResourceManager.GetString("BottomDoor", resourceCulture);
            }
        }
        
        public static string BriteLorContainerID {
            get {
                return ResourceManager.GetString("BriteLorContainerID", resourceCulture);
            }
        }
        
        public static string BriteLorReportingConfidential {
            get {
                return ResourceManager.GetString("BriteLorReportingConfidential", resourceCulture);
            }
        }
        
        public static string BriteLorReportingDisclaimer {
            get {
                return ResourceManager.GetString("BriteLorReportingDisclaimer", resourceCulture);
            }
        }
        
        public static string Broker {
            get {
                return ResourceManager.GetString("Broker", resourceCulture);
            }
        }
        
        public static string BrokerReferenceNumber {
            get {
                return ResourceManager.GetString("BrokerReferenceNumber", resourceCulture);
            }
        }
        
        public static string BrownSpot {
            get {
                return ResourceManager.GetString("BrownSpot", resourceCulture);
            }
        }
        
        public static string BrownSpotMaxPercent {
            get {
                return ResourceManager.GetString("BrownSpotMaxPercent", resourceCulture);
            }
        }
        
        public static string BrownSpotPercent {
            get {
                return ResourceManager.GetString("BrownSpotPercent", resourceCulture);
            }
        }
        
        public static string Browse {
            get {
                return ResourceManager.GetString("Browse", resourceCulture);
            }
        }
        
        public static string BrushType {
            get {
                return ResourceManager.GetString("BrushType", resourceCulture);
            }
        }
        
        public static string BSDLicense {
            get {
                return ResourceManager.GetString("BSDLicense", resourceCulture);
            }
        }
        
        public static string Bulk {
            get {
                return ResourceManager.GetString("Bulk", resourceCulture);
            }
        }
        
        public static string BulkAcquireTare {
            get {
                return ResourceManager.GetString("BulkAcquireTare", resourceCulture);
            }
        }
        
        public static string BulkAwaitingGross {
            get {
                return ResourceManager.GetString("BulkAwaitingGross", resourceCulture);
            }
        }
        
        public static string BulkAwaitingShipment {
            get {
                return ResourceManager.GetString("BulkAwaitingShipment", resourceCulture);
            }
        }
        
        public static string BulkCreate {
            get {
                return ResourceManager.GetString("BulkCreate", resourceCulture);
            }
        }
        
        public static string BulkCreateStockpileAreaTooltip {
            get {
                return ResourceManager.GetString("BulkCreateStockpileAreaTooltip", resourceCulture);
            }
        }
        
        public static string BulkDelete {
            get {
                return ResourceManager.GetString("BulkDelete", resourceCulture);
            }
        }
        
        public static string BulkGross {
            get {
                return ResourceManager.GetString("BulkGross", resourceCulture);
            }
        }
        
        public static string BulkID {
            get {
                return ResourceManager.GetString("BulkID", resourceCulture);
            }
        }
        
        public static string BulkImport {
            get {
                return ResourceManager.GetString("BulkImport", resourceCulture);
            }
        }
        
        public static string BulkInventory {
            get {
                return ResourceManager.GetString("BulkInventory", resourceCulture);
            }
        }
        
        public static string BulkLoad {
            get {
                return ResourceManager.GetString("BulkLoad", resourceCulture);
            }
        }
        
        public static string BulkLookup {
            get {
                return ResourceManager.GetString("BulkLookup", resourceCulture);
            }
        }
        
        public static string BulkMove {
            get {
                return ResourceManager.GetString("BulkMove", resourceCulture);
            }
        }
        
        public static string BulkMovement {
            get {
                return ResourceManager.GetString("BulkMovement", resourceCulture);
            }
        }
        
        public static string BulkNet {
            get {
                return ResourceManager.GetString("BulkNet", resourceCulture);
            }
        }
        
        public static string BulkPrint {
            get {
                return ResourceManager.GetString("BulkPrint", resourceCulture);
            }
        }
        
        public static string BulkPrintToPDFDisclaimer {
            get {
                return ResourceManager.GetString("BulkPrintToPDFDisclaimer", resourceCulture);
            }
        }
        
        public static string BulkPrintToPDFTooltip {
            get {
                return ResourceManager.GetString("BulkPrintToPDFTooltip", resourceCulture);
            }
        }
        
        public static string Bulks {
            get {
                return ResourceManager.GetString("Bulks", resourceCulture);
            }
        }
        
        public static string BulkSaveToPDFCompleteWithFailCount {
            get {
                return ResourceManager.GetString("BulkSaveToPDFCompleteWithFailCount", resourceCulture);
            }
        }
        
        public static string BulkSaveToPDFSuccessMessage {
            get {
                return ResourceManager.GetString("BulkSaveToPDFSuccessMessage", resourceCulture);
            }
        }
        
        public static string BulkScanInDetails {
            get {
                return ResourceManager.GetString("BulkScanInDetails", resourceCulture);
            }
        }
        
        public static string BulkShiftActionDisclaimer {
            get {
                return ResourceManager.GetString("BulkShiftActionDisclaimer", resourceCulture);
            }
        }
        
        public static string BulkShiftActionDisclaimerDetails {
            get {
                return ResourceManager.GetString("BulkShiftActionDisclaimerDetails", resourceCulture);
            }
        }
        
        public static string BulkShiftUpdate {
            get {
                return ResourceManager.GetString("BulkShiftUpdate", resourceCulture);
            }
        }
        
        public static string BulkStockpileMovement {
            get {
                return ResourceManager.GetString("BulkStockpileMovement", resourceCulture);
            }
        }
        
        public static string BulkTag {
            get {
                return ResourceManager.GetString("BulkTag", resourceCulture);
            }
        }
        
        public static string BulkTare {
            get {
                return ResourceManager.GetString("BulkTare", resourceCulture);
            }
        }
        
        public static string BusinessPhone {
            get {
                return ResourceManager.GetString("BusinessPhone", resourceCulture);
            }
        }
        
        public static string BuyerSignature {
            get {
                return ResourceManager.GetString("BuyerSignature", resourceCulture);
            }
        }
        
        public static string CalculatedValues {
            get {
                return ResourceManager.GetString("CalculatedValues", resourceCulture);
            }
        }
        
        public static string Camera {
            get {
                return ResourceManager.GetString("Camera", resourceCulture);
            }
        }
        
        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        public static string CancelConfirmation {
            get {
                return ResourceManager.GetString("CancelConfirmation", resourceCulture);
            }
        }
        
        public static string CancelCrop {
            get {
                return ResourceManager.GetString("CancelCrop", resourceCulture);
            }
        }
        
        public static string CancelFilling {
            get {
                return ResourceManager.GetString("CancelFilling", resourceCulture);
            }
        }
        
        public static string CanCellsGrow {
            get {
                return ResourceManager.GetString("CanCellsGrow", resourceCulture);
            }
        }
        
        public static string CancelPrecleaner {
            get {
                return ResourceManager.GetString("CancelPrecleaner", resourceCulture);
            }
        }
        
        public static string CanMoveDuringTreatment {
            get {
                return ResourceManager.GetString("CanMoveDuringTreatment", resourceCulture);
            }
        }
        
        public static string CannotAssignLoadToFumigationBatch {
            get {
                return ResourceManager.GetString("CannotAssignLoadToFumigationBatch", resourceCulture);
            }
        }
        
        public static string CannotChangeProductTypeOnQCTests {
            get {
                return ResourceManager.GetString("CannotChangeProductTypeOnQCTests", resourceCulture);
            }
        }
        
        public static string CannotEditOrVoidInventoryInAProcessOrDisposed {
            get {
                return ResourceManager.GetString("CannotEditOrVoidInventoryInAProcessOrDisposed", resourceCulture);
            }
        }
        
        public static string CannotRemoveVariety {
            get {
                return ResourceManager.GetString("CannotRemoveVariety", resourceCulture);
            }
        }
        
        public static string CannotReopenTankQueuedRun {
            get {
                return ResourceManager.GetString("CannotReopenTankQueuedRun", resourceCulture);
            }
        }
        
        public static string CannotSelectForBulkImport {
            get {
                return ResourceManager.GetString("CannotSelectForBulkImport", resourceCulture);
            }
        }
        
        public static string CannotUseRecommendedDosageAmount {
            get {
                return ResourceManager.GetString("CannotUseRecommendedDosageAmount", resourceCulture);
            }
        }
        
        public static string Capture {
            get {
                return ResourceManager.GetString("Capture", resourceCulture);
            }
        }
        
        public static string CaptureDriverImage {
            get {
                return ResourceManager.GetString("CaptureDriverImage", resourceCulture);
            }
        }
        
        public static string CaptureNewTare {
            get {
                return ResourceManager.GetString("CaptureNewTare", resourceCulture);
            }
        }
        
        public static string CaptureScale {
            get {
                return ResourceManager.GetString("CaptureScale", resourceCulture);
            }
        }
        
        public static string Carrier {
            get {
                return ResourceManager.GetString("Carrier", resourceCulture);
            }
        }
        
        public static string CarrierLookup {
            get {
                return ResourceManager.GetString("CarrierLookup", resourceCulture);
            }
        }
        
        public static string CarrierMaintenance {
            get {
                return ResourceManager.GetString("CarrierMaintenance", resourceCulture);
            }
        }
        
        public static string CarrierNotFound {
            get {
                return ResourceManager.GetString("CarrierNotFound", resourceCulture);
            }
        }
        
        public static string Carriers {
            get {
                return ResourceManager.GetString("Carriers", resourceCulture);
            }
        }
        
        public static string CellPhone {
            get {
                return ResourceManager.GetString("CellPhone", resourceCulture);
            }
        }
        
        public static string CertificateNumber {
            get {
                return ResourceManager.GetString("CertificateNumber", resourceCulture);
            }
        }
        
        public static string Change {
            get {
                return ResourceManager.GetString("Change", resourceCulture);
            }
        }
        
        public static string ChangeContainerID {
            get {
                return ResourceManager.GetString("ChangeContainerID", resourceCulture);
            }
        }
        
        public static string ChangeFilters {
            get {
                return ResourceManager.GetString("ChangeFilters", resourceCulture);
            }
        }
        
        public static string ChangeInventory {
            get {
                return ResourceManager.GetString("ChangeInventory", resourceCulture);
            }
        }
        
        public static string ChangeLog {
            get {
                return ResourceManager.GetString("ChangeLog", resourceCulture);
            }
        }
        
        public static string ChangeManifest {
            get {
                return ResourceManager.GetString("ChangeManifest", resourceCulture);
            }
        }
        
        public static string ChangePassword {
            get {
                return ResourceManager.GetString("ChangePassword", resourceCulture);
            }
        }
        
        public static string ChangeProduct {
            get {
                return ResourceManager.GetString("ChangeProduct", resourceCulture);
            }
        }
        
        public static string ChangingUserRoleDisclaimer {
            get {
                return ResourceManager.GetString("ChangingUserRoleDisclaimer", resourceCulture);
            }
        }
        
        public static string ChargeType {
            get {
                return ResourceManager.GetString("ChargeType", resourceCulture);
            }
        }
        
        public static string ChargeTypeMaintenance {
            get {
                return ResourceManager.GetString("ChargeTypeMaintenance", resourceCulture);
            }
        }
        
        public static string CheckDate {
            get {
                return ResourceManager.GetString("CheckDate", resourceCulture);
            }
        }
        
        public static string CheckingForUpdates {
            get {
                return ResourceManager.GetString("CheckingForUpdates", resourceCulture);
            }
        }
        
        public static string CheckNumber {
            get {
                return ResourceManager.GetString("CheckNumber", resourceCulture);
            }
        }
        
        public static string ChipAndScratchMaxPercent {
            get {
                return ResourceManager.GetString("ChipAndScratchMaxPercent", resourceCulture);
            }
        }
        
        public static string ChippedAndBroken {
            get {
                return ResourceManager.GetString("ChippedAndBroken", resourceCulture);
            }
        }
        
        public static string ChippedAndScratched {
            get {
                return ResourceManager.GetString("ChippedAndScratched", resourceCulture);
            }
        }
        
        public static string ChippedBroken {
            get {
                return ResourceManager.GetString("ChippedBroken", resourceCulture);
            }
        }
        
        public static string ChippedScratchedPercent {
            get {
                return ResourceManager.GetString("ChippedScratchedPercent", resourceCulture);
            }
        }
        
        public static string City {
            get {
                return ResourceManager.GetString("City", resourceCulture);
            }
        }
        
        public static string CityState {
            get {
                return ResourceManager.GetString("CityState", resourceCulture);
            }
        }
        
        public static string CityStateZip {
            get {
                return ResourceManager.GetString("CityStateZip", resourceCulture);
            }
        }
        
        public static string CityTown {
            get {
                return ResourceManager.GetString("CityTown", resourceCulture);
            }
        }
        
        public static string Class {
            get {
                return ResourceManager.GetString("Class", resourceCulture);
            }
        }
        
        public static string CleanTurnout {
            get {
                return ResourceManager.GetString("CleanTurnout", resourceCulture);
            }
        }
        
        public static string CleanWeight {
            get {
                return ResourceManager.GetString("CleanWeight", resourceCulture);
            }
        }
        
        public static string Clear {
            get {
                return ResourceManager.GetString("Clear", resourceCulture);
            }
        }
        
        public static string ClearPendingLoadData {
            get {
                return ResourceManager.GetString("ClearPendingLoadData", resourceCulture);
            }
        }
        
        public static string ClickToAssign {
            get {
                return ResourceManager.GetString("ClickToAssign", resourceCulture);
            }
        }
        
        public static string ClickToScan {
            get {
                return ResourceManager.GetString("ClickToScan", resourceCulture);
            }
        }
        
        public static string Client {
            get {
                return ResourceManager.GetString("Client", resourceCulture);
            }
        }
        
        public static string ClientContracting {
            get {
                return ResourceManager.GetString("ClientContracting", resourceCulture);
            }
        }
        
        public static string ClientCustomFieldMaintenance {
            get {
                return ResourceManager.GetString("ClientCustomFieldMaintenance", resourceCulture);
            }
        }
        
        public static string ClientLabelMaintenance {
            get {
                return ResourceManager.GetString("ClientLabelMaintenance", resourceCulture);
            }
        }
        
        public static string ClientMaintenance {
            get {
                return ResourceManager.GetString("ClientMaintenance", resourceCulture);
            }
        }
        
        public static string ClientType {
            get {
                return ResourceManager.GetString("ClientType", resourceCulture);
            }
        }
        
        public static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        public static string CloseCurrentRun {
            get {
                return ResourceManager.GetString("CloseCurrentRun", resourceCulture);
            }
        }
        
        public static string CloseCurrentRunMatchingProductMessage {
            get {
                return ResourceManager.GetString("CloseCurrentRunMatchingProductMessage", resourceCulture);
            }
        }
        
        public static string Closed {
            get {
                return ResourceManager.GetString("Closed", resourceCulture);
            }
        }
        
        public static string CloseRun {
            get {
                return ResourceManager.GetString("CloseRun", resourceCulture);
            }
        }
        
        public static string Color {
            get {
                return ResourceManager.GetString("Color", resourceCulture);
            }
        }
        
        public static string Column {
            get {
                return ResourceManager.GetString("Column", resourceCulture);
            }
        }
        
        public static string Columns {
            get {
                return ResourceManager.GetString("Columns", resourceCulture);
            }
        }
        
        public static string ColumnWidth {
            get {
                return ResourceManager.GetString("ColumnWidth", resourceCulture);
            }
        }
        
        public static string CommissionAmount {
            get {
                return ResourceManager.GetString("CommissionAmount", resourceCulture);
            }
        }
        
        public static string CommissionType {
            get {
                return ResourceManager.GetString("CommissionType", resourceCulture);
            }
        }
        
        public static string CompanyName {
            get {
                return ResourceManager.GetString("CompanyName", resourceCulture);
            }
        }
        
        public static string Completed {
            get {
                return ResourceManager.GetString("Completed", resourceCulture);
            }
        }
        
        public static string CompleteInvoiceConfirmation {
            get {
                return ResourceManager.GetString("CompleteInvoiceConfirmation", resourceCulture);
            }
        }
        
        public static string CompleteShipment {
            get {
                return ResourceManager.GetString("CompleteShipment", resourceCulture);
            }
        }
        
        public static string COMPort {
            get {
                return ResourceManager.GetString("COMPort", resourceCulture);
            }
        }
        
        public static string Conditions {
            get {
                return ResourceManager.GetString("Conditions", resourceCulture);
            }
        }
        
        public static string ConfimSign {
            get {
                return ResourceManager.GetString("ConfimSign", resourceCulture);
            }
        }
        
        public static string Confirm {
            get {
                return ResourceManager.GetString("Confirm", resourceCulture);
            }
        }
        
        public static string ConfirmAnomalyCreation {
            get {
                return ResourceManager.GetString("ConfirmAnomalyCreation", resourceCulture);
            }
        }
        
        public static string ConfirmAppendExistingMedia {
            get {
                return ResourceManager.GetString("ConfirmAppendExistingMedia", resourceCulture);
            }
        }
        
        public static string ConfirmAssignment {
            get {
                return ResourceManager.GetString("ConfirmAssignment", resourceCulture);
            }
        }
        
        public static string ConfirmBulkImport {
            get {
                return ResourceManager.GetString("ConfirmBulkImport", resourceCulture);
            }
        }
        
        public static string ConfirmBulkTrailerFinishFilling {
            get {
                return ResourceManager.GetString("ConfirmBulkTrailerFinishFilling", resourceCulture);
            }
        }
        
        public static string ConfirmCancelHashBin {
            get {
                return ResourceManager.GetString("ConfirmCancelHashBin", resourceCulture);
            }
        }
        
        public static string ConfirmChanges {
            get {
                return ResourceManager.GetString("ConfirmChanges", resourceCulture);
            }
        }
        
        public static string ConfirmCloseRun {
            get {
                return ResourceManager.GetString("ConfirmCloseRun", resourceCulture);
            }
        }
        
        public static string ConfirmCompleteHashBin {
            get {
                return ResourceManager.GetString("ConfirmCompleteHashBin", resourceCulture);
            }
        }
        
        public static string ConfirmCrop {
            get {
                return ResourceManager.GetString("ConfirmCrop", resourceCulture);
            }
        }
        
        public static string ConfirmDelete {
            get {
                return ResourceManager.GetString("ConfirmDelete", resourceCulture);
            }
        }
        
        public static string ConfirmDeleteExtended {
            get {
                return ResourceManager.GetString("ConfirmDeleteExtended", resourceCulture);
            }
        }
        
        public static string ConfirmDeleteGeneric {
            get {
                return ResourceManager.GetString("ConfirmDeleteGeneric", resourceCulture);
            }
        }
        
        public static string ConfirmInventoryForCorrection {
            get {
                return ResourceManager.GetString("ConfirmInventoryForCorrection", resourceCulture);
            }
        }
        
        public static string ConfirmInventoryIsCorrected {
            get {
                return ResourceManager.GetString("ConfirmInventoryIsCorrected", resourceCulture);
            }
        }
        
        public static string ConfirmLanguageChange {
            get {
                return ResourceManager.GetString("ConfirmLanguageChange", resourceCulture);
            }
        }
        
        public static string ConfirmLoad {
            get {
                return ResourceManager.GetString("ConfirmLoad", resourceCulture);
            }
        }
        
        public static string ConfirmLoginPIN {
            get {
                return ResourceManager.GetString("ConfirmLoginPIN", resourceCulture);
            }
        }
        
        public static string ConfirmLowGPSAccuracy {
            get {
                return ResourceManager.GetString("ConfirmLowGPSAccuracy", resourceCulture);
            }
        }
        
        public static string ConfirmManifestScanOverwrite {
            get {
                return ResourceManager.GetString("ConfirmManifestScanOverwrite", resourceCulture);
            }
        }
        
        public static string ConfirmManualEntry {
            get {
                return ResourceManager.GetString("ConfirmManualEntry", resourceCulture);
            }
        }
        
        public static string ConfirmManualWeightCert {
            get {
                return ResourceManager.GetString("ConfirmManualWeightCert", resourceCulture);
            }
        }
        
        public static string ConfirmMobileDeviceLogout {
            get {
                return ResourceManager.GetString("ConfirmMobileDeviceLogout", resourceCulture);
            }
        }
        
        public static string ConfirmNewPassword {
            get {
                return ResourceManager.GetString("ConfirmNewPassword", resourceCulture);
            }
        }
        
        public static string ConfirmNoAdjustments {
            get {
                return ResourceManager.GetString("ConfirmNoAdjustments", resourceCulture);
            }
        }
        
        public static string ConfirmNoScheduledPayments {
            get {
                return ResourceManager.GetString("ConfirmNoScheduledPayments", resourceCulture);
            }
        }
        
        public static string ConfirmOverwriteWeightCert {
            get {
                return ResourceManager.GetString("ConfirmOverwriteWeightCert", resourceCulture);
            }
        }
        
        public static string ConfirmPassword {
            get {
                return ResourceManager.GetString("ConfirmPassword", resourceCulture);
            }
        }
        
        public static string ConfirmRemoveCheck {
            get {
                return ResourceManager.GetString("ConfirmRemoveCheck", resourceCulture);
            }
        }
        
        public static string ConfirmRemoveFromRun {
            get {
                return ResourceManager.GetString("ConfirmRemoveFromRun", resourceCulture);
            }
        }
        
        public static string ConfirmRemoveProductOrigin {
            get {
                return ResourceManager.GetString("ConfirmRemoveProductOrigin", resourceCulture);
            }
        }
        
        public static string ConfirmRemovingTankAssignmentWillDeleteRun {
            get {
                return ResourceManager.GetString("ConfirmRemovingTankAssignmentWillDeleteRun", resourceCulture);
            }
        }
        
        public static string ConfirmReopenRun {
            get {
                return ResourceManager.GetString("ConfirmReopenRun", resourceCulture);
            }
        }
        
        public static string ConfirmRevertAllDeferral {
            get {
                return ResourceManager.GetString("ConfirmRevertAllDeferral", resourceCulture);
            }
        }
        
        public static string ConfirmUnlockWeightData {
            get {
                return ResourceManager.GetString("ConfirmUnlockWeightData", resourceCulture);
            }
        }
        
        public static string ConfirmUSDAScanOverwrite {
            get {
                return ResourceManager.GetString("ConfirmUSDAScanOverwrite", resourceCulture);
            }
        }
        
        public static string ConfirmVoid {
            get {
                return ResourceManager.GetString("ConfirmVoid", resourceCulture);
            }
        }
        
        public static string ConfirmVoidAttribute {
            get {
                return ResourceManager.GetString("ConfirmVoidAttribute", resourceCulture);
            }
        }
        
        public static string ConfirmVoidWeightCertFormat {
            get {
                return ResourceManager.GetString("ConfirmVoidWeightCertFormat", resourceCulture);
            }
        }
        
        public static string ConfirmWhichTrailerLoadIsIn {
            get {
                return ResourceManager.GetString("ConfirmWhichTrailerLoadIsIn", resourceCulture);
            }
        }
        
        public static string Conflicts {
            get {
                return ResourceManager.GetString("Conflicts", resourceCulture);
            }
        }
        
        public static string Conglomerate {
            get {
                return ResourceManager.GetString("Conglomerate", resourceCulture);
            }
        }
        
        public static string ConglomerateMaintenance {
            get {
                return ResourceManager.GetString("ConglomerateMaintenance", resourceCulture);
            }
        }
        
        public static string Connected {
            get {
                return ResourceManager.GetString("Connected", resourceCulture);
            }
        }
        
        public static string ConnectedUsers {
            get {
                return ResourceManager.GetString("ConnectedUsers", resourceCulture);
            }
        }
        
        public static string ConnectionFailed {
            get {
                return ResourceManager.GetString("ConnectionFailed", resourceCulture);
            }
        }
        
        public static string ConnectionInformation {
            get {
                return ResourceManager.GetString("ConnectionInformation", resourceCulture);
            }
        }
        
        public static string ConnectionSettings {
            get {
                return ResourceManager.GetString("ConnectionSettings", resourceCulture);
            }
        }
        
        public static string ConnectionSuccessfull {
            get {
                return ResourceManager.GetString("ConnectionSuccessfull", resourceCulture);
            }
        }
        
        public static string ConnectionToServerLost {
            get {
                return ResourceManager.GetString("ConnectionToServerLost", resourceCulture);
            }
        }
        
        public static string Consignee {
            get {
                return ResourceManager.GetString("Consignee", resourceCulture);
            }
        }
        
        public static string ContactFirstName {
            get {
                return ResourceManager.GetString("ContactFirstName", resourceCulture);
            }
        }
        
        public static string ContactLastName {
            get {
                return ResourceManager.GetString("ContactLastName", resourceCulture);
            }
        }
        
        public static string Container {
            get {
                return ResourceManager.GetString("Container", resourceCulture);
            }
        }
        
        public static string ContainerAvailableStatus {
            get {
                return ResourceManager.GetString("ContainerAvailableStatus", resourceCulture);
            }
        }
        
        public static string ContainerDeliveryAddress {
            get {
                return ResourceManager.GetString("ContainerDeliveryAddress", resourceCulture);
            }
        }
        
        public static string ContainerDeliveryAddressNotes {
            get {
                return ResourceManager.GetString("ContainerDeliveryAddressNotes", resourceCulture);
            }
        }
        
        public static string ContainerFound {
            get {
                return ResourceManager.GetString("ContainerFound", resourceCulture);
            }
        }
        
        public static string ContainerHistory {
            get {
                return ResourceManager.GetString("ContainerHistory", resourceCulture);
            }
        }
        
        public static string ContainerID {
            get {
                return ResourceManager.GetString("ContainerID", resourceCulture);
            }
        }
        
        public static string ContainerNotFoundOrInUse {
            get {
                return ResourceManager.GetString("ContainerNotFoundOrInUse", resourceCulture);
            }
        }
        
        public static string ContainerNumber {
            get {
                return ResourceManager.GetString("ContainerNumber", resourceCulture);
            }
        }
        
        public static string ContainerPickupAddress {
            get {
                return ResourceManager.GetString("ContainerPickupAddress", resourceCulture);
            }
        }
        
        public static string ContainerPickupAddressNotes {
            get {
                return ResourceManager.GetString("ContainerPickupAddressNotes", resourceCulture);
            }
        }
        
        public static string ContainerSize {
            get {
                return ResourceManager.GetString("ContainerSize", resourceCulture);
            }
        }
        
        public static string ContainerType {
            get {
                return ResourceManager.GetString("ContainerType", resourceCulture);
            }
        }
        
        public static string ContainsNonOrganicBins {
            get {
                return ResourceManager.GetString("ContainsNonOrganicBins", resourceCulture);
            }
        }
        
        public static string Continue {
            get {
                return ResourceManager.GetString("Continue", resourceCulture);
            }
        }
        
        public static string Contract {
            get {
                return ResourceManager.GetString("Contract", resourceCulture);
            }
        }
        
        public static string ContractDate {
            get {
                return ResourceManager.GetString("ContractDate", resourceCulture);
            }
        }
        
        public static string ContractDoesNotMatchRunOptions {
            get {
                return ResourceManager.GetString("ContractDoesNotMatchRunOptions", resourceCulture);
            }
        }
        
        public static string ContractedProduct {
            get {
                return ResourceManager.GetString("ContractedProduct", resourceCulture);
            }
        }
        
        public static string ContractedTerms {
            get {
                return ResourceManager.GetString("ContractedTerms", resourceCulture);
            }
        }
        
        public static string ContractHistory {
            get {
                return ResourceManager.GetString("ContractHistory", resourceCulture);
            }
        }
        
        public static string ContractID {
            get {
                return ResourceManager.GetString("ContractID", resourceCulture);
            }
        }
        
        public static string Contracting {
            get {
                return ResourceManager.GetString("Contracting", resourceCulture);
            }
        }
        
        public static string ContractLotInformtation {
            get {
                return ResourceManager.GetString("ContractLotInformtation", resourceCulture);
            }
        }
        
        public static string ContractManagement {
            get {
                return ResourceManager.GetString("ContractManagement", resourceCulture);
            }
        }
        
        public static string ContractNumber {
            get {
                return ResourceManager.GetString("ContractNumber", resourceCulture);
            }
        }
        
        public static string ContractPreviewGdiError {
            get {
                return ResourceManager.GetString("ContractPreviewGdiError", resourceCulture);
            }
        }
        
        public static string ContractPrice {
            get {
                return ResourceManager.GetString("ContractPrice", resourceCulture);
            }
        }
        
        public static string ContractReview {
            get {
                return ResourceManager.GetString("ContractReview", resourceCulture);
            }
        }
        
        public static string Contracts {
            get {
                return ResourceManager.GetString("Contracts", resourceCulture);
            }
        }
        
        public static string ContractSavedSuccessfully {
            get {
                return ResourceManager.GetString("ContractSavedSuccessfully", resourceCulture);
            }
        }
        
        public static string ContractTerm {
            get {
                return ResourceManager.GetString("ContractTerm", resourceCulture);
            }
        }
        
        public static string ContractTermIsFulFilled {
            get {
                return ResourceManager.GetString("ContractTermIsFulFilled", resourceCulture);
            }
        }

        public static string Created {
            get {
                return ResourceManager.GetString("Created", resourceCulture);
            }
        }
        
        public static string CreateShipment {
            get {
                return ResourceManager.GetString("CreateShipment", resourceCulture);
            }
        }
        
        public static string CropYear {
            get {
                return ResourceManager.GetString("CropYear", resourceCulture);
            }
        }
        
        public static string CurrentLocation {
            get {
                return ResourceManager.GetString("CurrentLocation", resourceCulture);
            }
        }
        
        public static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        public static string DateCreated {
            get {
                return ResourceManager.GetString("DateCreated", resourceCulture);
            }
        }
        
        public static string DateIn {
            get {
                return ResourceManager.GetString("DateIn", resourceCulture);
            }
        }
        
        public static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        public static string Deleted {
            get {
                return ResourceManager.GetString("Deleted", resourceCulture);
            }
        }
        
        public static string DeleteLoadRestriction {
            get {
                return ResourceManager.GetString("DeleteLoadRestriction", resourceCulture);
            }
        }
        
        public static string DeleteReason {
            get {
                return ResourceManager.GetString("DeleteReason", resourceCulture);
            }
        }
        
        public static string DeleteReasonRequiresAdditionalDetailsExplanation {
            get {
                return ResourceManager.GetString("DeleteReasonRequiresAdditionalDetailsExplanation", resourceCulture);
            }
        }
        
        public static string DeliveryDate {
            get {
                return ResourceManager.GetString("DeliveryDate", resourceCulture);
            }
        }
        
        public static string Departed {
            get {
                return ResourceManager.GetString("Departed", resourceCulture);
            }
        }
        
        public static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        public static string DestinationLocation {
            get {
                return ResourceManager.GetString("DestinationLocation", resourceCulture);
            }
        }
        
        public static string Details {
            get {
                return ResourceManager.GetString("Details", resourceCulture);
            }
        }
        
        public static string Discard {
            get {
                return ResourceManager.GetString("Discard", resourceCulture);
            }
        }
        
        public static string DispatchLookup {
            get {
                return ResourceManager.GetString("DispatchLookup", resourceCulture);
            }
        }
        
        public static string DispatchStatus {
            get {
                return ResourceManager.GetString("DispatchStatus", resourceCulture);
            }
        }
        
        public static string Driver {
            get {
                return ResourceManager.GetString("Driver", resourceCulture);
            }
        }
        
        public static string Drop {
            get {
                return ResourceManager.GetString("Drop", resourceCulture);
            }
        }
        
        public static string EditShipment {
            get {
                return ResourceManager.GetString("EditShipment", resourceCulture);
            }
        }
        
        public static string EmptyBins {
            get {
                return ResourceManager.GetString("EmptyBins", resourceCulture);
            }
        }
        
        public static string EndDate {
            get {
                return ResourceManager.GetString("EndDate", resourceCulture);
            }
        }
        
        public static string EndOfLot {
            get {
                return ResourceManager.GetString("EndOfLot", resourceCulture);
            }
        }
        
        public static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        public static string ErrorBinAlreadyInShipment {
            get {
                return ResourceManager.GetString("ErrorBinAlreadyInShipment", resourceCulture);
            }
        }
        
        public static string ErrorBinNotAvaiableForBinToBulk {
            get {
                return ResourceManager.GetString("ErrorBinNotAvaiableForBinToBulk", resourceCulture);
            }
        }
        
        public static string ErrorBinNotFound {
            get {
                return ResourceManager.GetString("ErrorBinNotFound", resourceCulture);
            }
        }
        
        public static string ErrorBinNotFoundOrNotReadyForShipment {
            get {
                return ResourceManager.GetString("ErrorBinNotFoundOrNotReadyForShipment", resourceCulture);
            }
        }
        
        public static string ErrorBinTagFormat {
            get {
                return ResourceManager.GetString("ErrorBinTagFormat", resourceCulture);
            }
        }
        
        public static string ErrorBulkAtDifferentSite {
            get {
                return ResourceManager.GetString("ErrorBulkAtDifferentSite", resourceCulture);
            }
        }
        
        public static string ErrorBulkNotAvailableForBinToBulk {
            get {
                return ResourceManager.GetString("ErrorBulkNotAvailableForBinToBulk", resourceCulture);
            }
        }
        
        public static string ErrorBulkTagFormat {
            get {
                return ResourceManager.GetString("ErrorBulkTagFormat", resourceCulture);
            }
        }
        
        public static string ErrorContractSelectedWithoutHandler {
            get {
                return ResourceManager.GetString("ErrorContractSelectedWithoutHandler", resourceCulture);
            }
        }
        
        public static string ErrorEndDateBeforeStartDate {
            get {
                return ResourceManager.GetString("ErrorEndDateBeforeStartDate", resourceCulture);
            }
        }
        
        public static string ErrorEntityHasBeenInvoicedAndCannotBeModified {
            get {
                return ResourceManager.GetString("ErrorEntityHasBeenInvoicedAndCannotBeModified", resourceCulture);
            }
        }
        
        public static string ErrorEntityNotFound {
            get {
                return ResourceManager.GetString("ErrorEntityNotFound", resourceCulture);
            }
        }
        
        public static string ErrorFrontRearTrailerConflict {
            get {
                return ResourceManager.GetString("ErrorFrontRearTrailerConflict", resourceCulture);
            }
        }
        
        public static string ErrorGpsFixOutdated {
            get {
                return ResourceManager.GetString("ErrorGpsFixOutdated", resourceCulture);
            }
        }
        
        public static string ErrorInputTooLong {
            get {
                return ResourceManager.GetString("ErrorInputTooLong", resourceCulture);
            }
        }
        
        public static string ErrorInvalidBinID {
            get {
                return ResourceManager.GetString("ErrorInvalidBinID", resourceCulture);
            }
        }
        
        public static string ErrorInvalidInvoiceSelection {
            get {
                return ResourceManager.GetString("ErrorInvalidInvoiceSelection", resourceCulture);
            }
        }
        
        public static string ErrorInvalidShipmentID {
            get {
                return ResourceManager.GetString("ErrorInvalidShipmentID", resourceCulture);
            }
        }
        
        public static string ErrorInvalidWeight {
            get {
                return ResourceManager.GetString("ErrorInvalidWeight", resourceCulture);
            }
        }
        
        public static string ErrorInventoryMustSumToTotal {
            get {
                return ResourceManager.GetString("ErrorInventoryMustSumToTotal", resourceCulture);
            }
        }
        
        public static string ErrorInvoiceTiersRangeOverlap {
            get {
                return ResourceManager.GetString("ErrorInvoiceTiersRangeOverlap", resourceCulture);
            }
        }
        
        public static string ErrorLoadAlreadyInStockpileLocation {
            get {
                return ResourceManager.GetString("ErrorLoadAlreadyInStockpileLocation", resourceCulture);
            }
        }
        
        public static string ErrorLoadAtDifferentSite {
            get {
                return ResourceManager.GetString("ErrorLoadAtDifferentSite", resourceCulture);
            }
        }
        
        public static string ErrorLoadDoesNotHaveGPS {
            get {
                return ResourceManager.GetString("ErrorLoadDoesNotHaveGPS", resourceCulture);
            }
        }
        
        public static string ErrorLoadNotInStockpile {
            get {
                return ResourceManager.GetString("ErrorLoadNotInStockpile", resourceCulture);
            }
        }
        
        public static string ErrorMinimumGreaterThanMaximum {
            get {
                return ResourceManager.GetString("ErrorMinimumGreaterThanMaximum", resourceCulture);
            }
        }
        
        public static string ErrorMismatchingProduct {
            get {
                return ResourceManager.GetString("ErrorMismatchingProduct", resourceCulture);
            }
        }
        
        public static string ErrorMissingPlant {
            get {
                return ResourceManager.GetString("ErrorMissingPlant", resourceCulture);
            }
        }
        
        public static string ErrorMissingPrecleanerOrPlant {
            get {
                return ResourceManager.GetString("ErrorMissingPrecleanerOrPlant", resourceCulture);
            }
        }
        
        public static string ErrorMissingReason {
            get {
                return ResourceManager.GetString("ErrorMissingReason", resourceCulture);
            }
        }
        
        public static string ErrorMissingRequiredInput {
            get {
                return ResourceManager.GetString("ErrorMissingRequiredInput", resourceCulture);
            }
        }
        
        public static string ErrorMissingRequiredInputFormat {
            get {
                return ResourceManager.GetString("ErrorMissingRequiredInputFormat", resourceCulture);
            }
        }
        
        public static string ErrorMissingRequiredStockpileLocation {
            get {
                return ResourceManager.GetString("ErrorMissingRequiredStockpileLocation", resourceCulture);
            }
        }
        
        public static string ErrorMissingRequiredTare {
            get {
                return ResourceManager.GetString("ErrorMissingRequiredTare", resourceCulture);
            }
        }
        
        public static string ErrorNetWeightInvalid {
            get {
                return ResourceManager.GetString("ErrorNetWeightInvalid", resourceCulture);
            }
        }
        
        public static string ErrorNoAreaSelected {
            get {
                return ResourceManager.GetString("ErrorNoAreaSelected", resourceCulture);
            }
        }
        
        public static string ErrorNoInventorySelected {
            get {
                return ResourceManager.GetString("ErrorNoInventorySelected", resourceCulture);
            }
        }
        
        public static string ErrorOccurred {
            get {
                return ResourceManager.GetString("ErrorOccurred", resourceCulture);
            }
        }
        
        public static string ErrorPasswordMismatch {
            get {
                return ResourceManager.GetString("ErrorPasswordMismatch", resourceCulture);
            }
        }
        
        public static string ErrorPickupRadiusExceeded {
            get {
                return ResourceManager.GetString("ErrorPickupRadiusExceeded", resourceCulture);
            }
        }
    }
}
