/*
 * Fills a dynamically built inventory table. The constructor keeps the caller's models viewed as
 * inventory search read models. AddModelsToTable, the override this dynamic handler supplies for
 * the table, converts them one by one into the reporting FullSearchInventory model and binds that
 * list as the table's data source. Both models use the same property names, so the conversion is a
 * field-for-field copy.
 */
using ZENLARIX.Models.Read.Inventories;
using ZENLARIX.Reporting;
using ZENLARIX.Services;
using System.Collections.Generic;
using System.Linq;
using Telerik.Reporting;

namespace ZENLARIX.Reporting.Reports.Inventories
{
    public class DynamicInventoryReportHandler : DynamicReportHandler<DynamicInventoryReport>
    {
        /// <summary>
        /// Has a public setter, so the rows can be replaced after construction as long as that
        /// happens before the table is filled.
        /// </summary>
        public IEnumerable<FullSearchInventory> Models { get; set; }
        public DynamicInventoryReportHandler(IEnumerable<object> models,
            ICultureProvider cultureProvider,
            IWeightUnitProvider weightUnitProvider,
            ISharedReportHeaderInformationProvider reportHeaderInformationProvider,
            ITimeZoneProvider timeZoneInfoProvider)
            : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
        {
            // Cast is deferred: a model of another type throws InvalidCastException only when the
            // sequence is enumerated during conversion, not at this point.
            Models = models.Cast<ZENLARIX.Models.Read.Inventories.FullSearchInventory>();
        }

        protected override void AddModelsToTable(Telerik.Reporting.Table table)
        {
            // The rows are converted when the table is filled, so they reflect whatever Models
            // holds at that moment.
            table.DataSource = ConvertModels(Models);
        }

        private List<ZENLARIX.Reporting.Models.FullSearchInventory> ConvertModels(IEnumerable<FullSearchInventory> models)
        {
            // Every field is copied unchanged, including the pound weights and timestamps. This
            // method does no unit or time zone conversion, and the result is materialized into a
            // List.
            return models.Select(x => new Reporting.Models.FullSearchInventory
            {
                DisplayID = x.DisplayID,
                InventoryContainerTypeDescription = x.InventoryContainerTypeDescription,
                HandlerBinID = x.HandlerBinID,
                GrowerName = x.GrowerName,
                FieldName = x.FieldName,
                VarietyDescription = x.VarietyDescription,
                FarmingTypeDescription = x.FarmingTypeDescription,
                ProductTypeDescription = x.ProductTypeDescription,
                OriginalRunID = x.OriginalRunID,
                PlantOutputDescription = x.PlantOutputDescription,
                HandlerName = x.HandlerName,
                GrossWeightLbs = x.GrossWeightLbs,
                TareWeightLbs = x.TareWeightLbs,
                NetWeightLbs = x.NetWeightLbs,
                USDACertificateNumber = x.USDACertificateNumber,
                USDAMeatWeightLbs = x.USDAMeatWeightLbs,
                InventoryLocationArea = x.InventoryLocationArea,
                InventoryLocationAreaRowStackLevel = x.InventoryLocationAreaRowStackLevel,
                OutboundShipmentID = x.OutboundShipmentID,
                OutboundShippingManifestNumber = x.OutboundShippingManifestNumber,
                ShipmentLoadedDTS = x.ShipmentLoadedDTS,
                ShipmentStatusDescription = x.ShipmentStatusDescription,
                IsPurgeBin = x.IsPurgeBin,
                IsBulk = x.IsBulk,
                ManualEntry = x.ManualEntry,
                MarkedForCorrection = x.MarkedForCorrection,
                ProductionDTS = x.ProductionDTS,
                CropYear = x.CropYear
            })
                .ToList();
        }
    }
}
