/*
 * Carries one hash entry row: inventory and container identifiers, product type, handler and bin,
 * run, plant and plant output, grower and field, three weights in pounds, a timestamp and a
 * last-entry flag. Every setter uses the same guard: it returns early when the incoming value
 * equals the stored one, and otherwise stores it and calls NotifyPropertyChanged once. The ID and
 * description pairs for product type and plant output are independent fields. Setting an ID
 * neither updates nor clears its description.
 */
using System;
using System.Runtime.CompilerServices;

namespace ZENLARIX.Models.Read.Hash
{
    public class HashEntry : AuditableModel
    {
        private int m_id;
        /// <summary>
        /// Nullable, unlike the other integer keys, so an entry can exist with no inventory link.
        /// </summary>
        private int? m_inventoryID;
        private string m_inventoryDisplayID;
        private int? m_inventoryContainerLogiTagID;
        private int m_hashProductTypeID;
        private string m_hashProductTypeDescription;
        private string m_handler;
        private string m_handlerBinID;
        private int m_runID;
        private int m_plantID;
        private int m_plantOutputID;
        private string m_plantOutputDescription;
        private string m_grower;
        private string m_field;
        private decimal m_grossWeightLbs;
        private decimal m_tareWeightLbs;
        private decimal m_netWeightLbs;
        private DateTimeOffset m_entryDTS;
        private bool m_isLastEntry;

        public int ID
        {
            get => m_id;
            set
            {
                if (m_id == value) return;
                m_id = value;
                NotifyPropertyChanged();
            }
        }

        public int? InventoryID
        {
            get => m_inventoryID;
            set
            {
                // Static object.Equals treats two nulls as equal but null and 0 as different.
                // Moving from null to 0 therefore stores the 0 and notifies.
                if (Equals(m_inventoryID, value)) return;
                m_inventoryID = value;
                NotifyPropertyChanged();
            }
        }

        public string InventoryDisplayID
        {
            get => m_inventoryDisplayID;
            set
            {
                if (string.Equals(m_inventoryDisplayID, value, System.StringComparison.Ordinal)) return;
                m_inventoryDisplayID = value;
                NotifyPropertyChanged();
            }
        }

        public int? InventoryContainerLogiTagID
        {
            get => m_inventoryContainerLogiTagID;
            set
            {
                // Uses the same null-aware check as InventoryID, so a container tag ID of null is
                // distinct from every number.
                if (Equals(m_inventoryContainerLogiTagID, value)) return;
                m_inventoryContainerLogiTagID = value;
                NotifyPropertyChanged();
            }
        }

        public int HashProductTypeID
        {
            get => m_hashProductTypeID;
            set
            {
                if (m_hashProductTypeID == value) return;
                m_hashProductTypeID = value;
                NotifyPropertyChanged();
            }
        }

        public string HashProductTypeDescription
        {
            get => m_hashProductTypeDescription;
            set
            {
                // Ordinal and case-sensitive, so a description that differs only in letter case is
                // stored and notifies.
                if (string.Equals(m_hashProductTypeDescription, value, System.StringComparison.Ordinal)) return;
                m_hashProductTypeDescription = value;
                NotifyPropertyChanged();
            }
        }

        public string Handler
        {
            get => m_handler;
            set
            {
                if (string.Equals(m_handler, value, System.StringComparison.Ordinal)) return;
                m_handler = value;
                NotifyPropertyChanged();
            }
        }

        public string HandlerBinID
        {
            get => m_handlerBinID;
            set
            {
                if (string.Equals(m_handlerBinID, value, System.StringComparison.Ordinal)) return;
                m_handlerBinID = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// RunID and PlantID are plain ints that start at 0. Assigning 0 to a fresh entry returns
        /// early without notifying.
        /// </summary>
        public int RunID
        {
            get => m_runID;
            set
            {
                if (m_runID == value) return;
                m_runID = value;
                NotifyPropertyChanged();
            }
        }

        public int PlantID
        {
            get => m_plantID;
            set
            {
                if (m_plantID == value) return;
                m_plantID = value;
                NotifyPropertyChanged();
            }
        }

        public int PlantOutputID
        {
            get => m_plantOutputID;
            set
            {
                if (m_plantOutputID == value) return;
                m_plantOutputID = value;
                NotifyPropertyChanged();
            }
        }

        public string PlantOutputDescription
        {
            get => m_plantOutputDescription;
            set
            {
                if (string.Equals(m_plantOutputDescription, value, System.StringComparison.Ordinal)) return;
                m_plantOutputDescription = value;
                NotifyPropertyChanged();
            }
        }

        public string Grower
        {
            get => m_grower;
            set
            {
                if (string.Equals(m_grower, value, System.StringComparison.Ordinal)) return;
                m_grower = value;
                NotifyPropertyChanged();
            }
        }

        public string Field
        {
            get => m_field;
            set
            {
                if (string.Equals(m_field, value, System.StringComparison.Ordinal)) return;
                m_field = value;
                NotifyPropertyChanged();
            }
        }

        public decimal GrossWeightLbs
        {
            get => m_grossWeightLbs;
            set
            {
                // Decimal equality compares value, not scale. With 2.0 stored, assigning 2.00
                // returns early, keeps 2.0 and sends no notification.
                if (Equals(m_grossWeightLbs, value)) return;
                m_grossWeightLbs = value;
                NotifyPropertyChanged();
            }
        }

        public decimal TareWeightLbs
        {
            get => m_tareWeightLbs;
            set
            {
                if (Equals(m_tareWeightLbs, value)) return;
                m_tareWeightLbs = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// NetWeightLbs is stored on its own. Changing GrossWeightLbs to 1200 and TareWeightLbs to
        /// 200 neither recomputes it nor notifies it, so it keeps whatever value was last assigned.
        /// </summary>
        public decimal NetWeightLbs
        {
            get => m_netWeightLbs;
            set
            {
                if (Equals(m_netWeightLbs, value)) return;
                m_netWeightLbs = value;
                NotifyPropertyChanged();
            }
        }

        public DateTimeOffset EntryDTS
        {
            get => m_entryDTS;
            set
            {
                // DateTimeOffset equality compares the UTC instant, so 10:00 at +00:00 equals
                // 05:00 at -05:00. In that case the setter keeps the old offset and raises
                // nothing.
                if (Equals(m_entryDTS, value)) return;
                m_entryDTS = value;
                NotifyPropertyChanged();
            }
        }

        public bool IsLastEntry
        {
            get => m_isLastEntry;
            set
            {
                // A plain flag; no other member of this class reads or changes it.
                if (m_isLastEntry == value) return;
                m_isLastEntry = value;
                NotifyPropertyChanged();
            }
        }
    }

}
