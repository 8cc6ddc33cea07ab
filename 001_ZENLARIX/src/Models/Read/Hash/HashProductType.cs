/*
 * Describes one hash product type as an ID, a text description and a CanEdit flag. Each is set
 * through a guarded setter that calls NotifyPropertyChanged only on an actual change.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ZENLARIX.Models.Read.Hash
{
    public class HashProductType : AuditableModel
    {
        private int m_id;
        private string m_description;
        private bool m_canEdit;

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

        public string Description
        {
            get => m_description;
            set
            {
                if (string.Equals(m_description, value, System.StringComparison.Ordinal)) return;
                m_description = value;
                NotifyPropertyChanged();
            }
        }

        public bool CanEdit
        {
            get => m_canEdit;
            set
            {
                // A fresh instance starts with CanEdit false, so assigning false first returns
                // early and sends no notification.
                if (m_canEdit == value) return;
                m_canEdit = value;
                NotifyPropertyChanged();
            }
        }
    }

}
