/*
 * Tracks one handler's empty-container balance per site, plant and crop year, deriving the
 * delivered, available and assigned or unassigned totals from the stored counts.
 */
using System;

namespace ZENLARIX.Reporting.Models.HandlerBinStatusReport
{
    public class HandlerEmptyContainerStatus
    {
        public int HandlerID { get; set; }
        public string HandlerName { get; set; }
        public DateTimeOffset? LastDateReceivedEmpties { get; set; }
        public int SiteID { get; set; }
        public string SiteDescription { get; set; }
        public int? PlantID { get; set; }
        public string PlantDescription { get; set; }
        public int ReceivedAmount { get; set; }
        public int AdjustedAmount { get; set; }
        public int TransferredAmount { get; set; }
        public int ReturnedAmount { get; set; }
        /// <summary>
        /// Returned containers are subtracted: 100 received, 5 adjusted, 10 transferred and 20
        /// returned give 95.
        /// </summary>
        public int DeliveredAmount { get => ReceivedAmount + AdjustedAmount + TransferredAmount - ReturnedAmount; }
        public int UsedAmount { get; set; }
        /// <summary>
        /// With 95 delivered and 60 used this gives 35. The value can go negative when used exceeds
        /// delivered.
        /// </summary>
        public int AvailableAmount { get => DeliveredAmount - UsedAmount; }
        public int ShippedAmount { get; set; }
        public int UnassignedKernelAmount { get; set; }
        public int UnassignedInshellAmount { get; set; }
        /// <summary>
        /// Kernel plus inshell. AssignedTotal below is built the same way.
        /// </summary>
        public int UnassignedTotal { get => UnassignedKernelAmount + UnassignedInshellAmount; }
        public int AssignedKernelAmount { get; set; }
        public int AssignedInshellAmount { get; set; }
        public int AssignedTotal { get => AssignedKernelAmount + AssignedInshellAmount; }
        public int CropYear { get; set; }
    }
}
