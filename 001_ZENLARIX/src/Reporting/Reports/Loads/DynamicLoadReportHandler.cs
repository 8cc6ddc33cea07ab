/*
 * Fills a dynamic load report's table with load search results. The constructor takes untyped
 * models and views them as FullSearchLoad read models. When AddModelsToTable runs, ConvertModels
 * copies each one into the reporting FullSearchLoad shape, and the resulting list becomes the
 * table's data source.
 */
using System.Collections.Generic;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using ZENLARIX.Services;
using System.Linq;
using System;
using ZENLARIX.Models.Read.Loads;

namespace ZENLARIX.Reporting.Reports.Loads
{
    public class DynamicLoadReportHandler : DynamicReportHandler<DynamicLoadReport>
    {
        public DynamicLoadReportHandler(IEnumerable<object> models,
            ICultureProvider cultureProvider,
            IWeightUnitProvider weightUnitProvider,
            ISharedReportHeaderInformationProvider reportHeaderInformationProvider,
            ITimeZoneProvider timeZoneInfoProvider)
            : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
        {
            // Cast is lazy, so an element that is not a FullSearchLoad does not fail here. It
            // throws InvalidCastException later, when ConvertModels enumerates Models.
            Models = models.Cast<FullSearchLoad>();
        }

        /// <summary>
        /// The public setter lets the model set be replaced after construction, and the value
        /// present when AddModelsToTable runs is the one converted. A null value makes the Select
        /// in ConvertModels throw.
        /// </summary>
        public IEnumerable<FullSearchLoad> Models { get; set; }

        protected override void AddModelsToTable(Telerik.Reporting.Table table)
        {
            // The table receives a materialized list, so the conversion runs once here rather than
            // each time the table enumerates its data source.
            table.DataSource = ConvertModels(Models);
        }

        /// <summary>
        /// Maps the read-model FullSearchLoad to the like-named type in Reporting.Models, property
        /// by property. A property added to both types stays at its default in the report until a
        /// line for it is added here. Every value is copied as is except FumigationStatus, which
        /// becomes its ToString() text.
        /// </summary>
        List<Reporting.Models.FullSearchLoad> ConvertModels(IEnumerable<FullSearchLoad> models)
        {
            return models.Select(x => new Reporting.Models.FullSearchLoad()
            {
                ID = x.ID,
                LoadIdentifier = x.LoadIdentifier,
                GrowerName = x.GrowerName,
                FieldName = x.FieldName,
                GrowerFieldDescription = x.GrowerFieldDescription,
                VarietyDescription = x.VarietyDescription,
                HandlerName = x.HandlerName,
                ContractNumber = x.ContractNumber,
                LoadStatusDetails = x.LoadStatusDetails,
                FarmingTypeDescription = x.FarmingTypeDescription,
                PreferredRunProductTypeDescription = x.PreferredRunProductTypeDescription,
                ActualRunProductTypeDescription = x.ActualRunProductTypeDescription,
                RunProductTypeDescription = x.RunProductTypeDescription,
                GrossWeightLbs = x.GrossWeightLbs,
                TareWeightLbs = x.TareWeightLbs,
                NetWeightLbs= x.NetWeightLbs,
                IsManualWeightEntry= x.IsManualWeightEntry,
                Carrier = x.Carrier,
                ReceivingDriverName = x.ReceivingDriverName,
                DeliveryDriverName = x.DeliveryDriverName,
                ReceivingTruckLicensePlateNumber = x.ReceivingTruckLicensePlateNumber,
                ReceivingTruckMarkedNumber = x.ReceivingTruckMarkedNumber,
                ReceivingTruck = x.ReceivingTruck,
                DeliveryTruckLicensePlateNumber = x.DeliveryTruckLicensePlateNumber,
                DeliveryTruckMarkedNumber = x.DeliveryTruckMarkedNumber,
                DeliveryTruck= x.DeliveryTruck,
                ReceivingFrontTrailer = x.ReceivingFrontTrailer,
                ReceivingRearTrailer = x.ReceivingRearTrailer,
                ReceivingTrailers = x.ReceivingTrailers,
                CurrentFrontTrailer = x.CurrentFrontTrailer,
                CurrentRearTrailer = x.CurrentRearTrailer,
                CurrentTrailers = x.CurrentTrailers,
                LoadCount =x.LoadCount,
                LoadLocationArea = x.LoadLocationArea,
                LoadLocationAreaRowColumn = x.LoadLocationAreaRowColumn,
                PlantDescription = x.PlantDescription,
                SiteDescription = x.SiteDescription,
                FumigationStatus= x.FumigationStatus.ToString(),
                LastFumigationDTS = x.LastFumigationDTS,
                TankLoadStartDTS = x.TankLoadStartDTS,
                TankLoadEndDTS = x.TankLoadEndDTS,
                TankLoadingDurationDisplay = x.TankLoadingDurationDisplay,
                RunID = x.RunID,
                RunStatus = x.RunStatus,
                DeliveryDateTime = x.DeliveryDateTime,
                DirtWeight = x.DirtWeight,
                CleanWeightLbs = x.CleanWeightLbs,
                BillOfLadingNumber = x.BillOfLadingNumber,
                IsEndofLot = x.IsEndofLot,
                Split = x.Split,
                MilesToPlant = x.MilesToPlant,
                StockpilePickupDate = x.StockpilePickupDate,
                CropYear = x.CropYear     
            }).ToList();
        }
    }
}
