/*
 * Holds one hardware device record in five backing fields. Each field is exposed through a
 * property whose setter stores the new value and calls NotifyPropertyChanged only when it differs
 * from the stored one, so assigning the same value twice gives at most one notification.
 */
using System.Runtime.CompilerServices;

namespace ZENLARIX.Models.Read.HardwareDevices
{
    public class HardwareDevice : AuditableModel
    {
        private int m_id;
        private string m_name;
        private HardwareDeviceType m_type;
        private string m_definition;
        private bool m_isLicensedConnection;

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

        public string Name
        {
            get => m_name;
            set
            {
                // Ordinal comparison is case-sensitive. Changing "Scale" to "scale" counts as a
                // change and notifies, while null to null returns early.
                if (string.Equals(m_name, value, System.StringComparison.Ordinal)) return;
                m_name = value;
                NotifyPropertyChanged();
            }
        }

        public HardwareDeviceType Type
        {
            get => m_type;
            set
            {
                // Enum values compare by their underlying number, so any integer cast to
                // HardwareDeviceType is stored, whether it has a name or not.
                if (m_type == value) return;
                m_type = value;
                NotifyPropertyChanged();
            }
        }

        public string Definition
        {
            get => m_definition;
            set
            {
                if (string.Equals(m_definition, value, System.StringComparison.Ordinal)) return;
                m_definition = value;
                NotifyPropertyChanged();
            }
        }

        public bool IsLicensedConnection
        {
            get => m_isLicensedConnection;
            set
            {
                if (m_isLicensedConnection == value) return;
                m_isLicensedConnection = value;
                NotifyPropertyChanged();
            }
        }
    }
}
