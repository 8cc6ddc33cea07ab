/*
 * Describes one outbound shipping manifest together with the flat Inventory rows it carries.
 * Header data sits beside stored totals: shipping text and date, grower, field, variety, product,
 * farming type and handler. InventoryCount and the gross, net and tare sums are plain settable
 * values, not computed from Inventories, so they agree with the list only if whoever fills the
 * object sets both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;

namespace ZENLARIX.Reporting.Models
{
    public class OutboundShippingManifestWithInventory
    {
        public int ID { get; set; }

        public int CropYear { get; set; }

        public int OutboundShipmentID { get; set; }
        public OutboundShipmentTruckingInformation TruckingInformation { get; set; }

        public string ShippedFrom { get; set; }
        public string ShippedTo { get; set; }
        public DateTimeOffset? ShippedDate { get; set; }
        public string ManifestNumber { get; set; }

        public int? GrowerID { get; set; }
        public int? GrowerInformationID { get; set; }
        public string GrowerName { get; set; }
        public string GrowerLocationTextualRepresentation { get; set; }

        public int? FieldID { get; set; }
        public int? FieldInformationID { get; set; }
        public string FieldName { get; set; }

        public int? StaticVarietyID { get; set; }
        public string VarietyDescription { get; set; }

        public int ProductTypeID { get; set; }
        public string ProductTypeDescription { get; set; }

        public int FarmingTypeID { get; set; }
        public string FarmingTypeDescription { get; set; }

        /// <summary>
        /// The Hash product type pair is kept apart from ProductTypeID and is nullable, so it can
        /// be absent while ProductTypeID always has a value.
        /// </summary>
        public int? HashProductTypeID { get; set; }
        public string HashproductTypeDescription { get; set; }

        public int HandlerID { get; set; }
        public int HandlerInformationID { get; set; }
        public string HandlerName { get; set; }

        public int InventoryCount { get; set; }
        public decimal InventoryGrossWeightLbs { get; set; }
        public decimal InventoryNetWeightLbs { get; set; }
        public decimal InventoryTareWeightLbs { get; set; }

        /// <summary>
        /// Not initialized, so it stays null until assigned.
        /// </summary>
        public List<Inventory> Inventories { get; set; }
    }
}
