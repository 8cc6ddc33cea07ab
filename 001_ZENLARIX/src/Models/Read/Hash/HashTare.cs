/*
 * Holds a single tare weight in pounds with its ID, calling NotifyPropertyChanged only when a
 * setter receives a different value.
 */
using System.Runtime.CompilerServices;

namespace ZENLARIX.Models.Read.Hash
{
    public class HashTare : AuditableModel
    {
        private int m_id;
        private decimal m_tareWeightLbs;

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

        public decimal TareWeightLbs
        {
            get => m_tareWeightLbs;
            set
            {
                // Decimal comparison ignores scale, so 15.5 replacing a stored 15.50 is skipped.
                if (Equals(m_tareWeightLbs, value)) return;
                m_tareWeightLbs = value;
                NotifyPropertyChanged();
            }
        }
    }

}
