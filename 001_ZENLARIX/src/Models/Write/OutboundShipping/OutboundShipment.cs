/*
 * Holds an outbound shipment's ID, crop year and site ID as an editable model. Each setter returns
 * early when the new value equals the stored one; otherwise it stores the value and calls
 * NotifyPropertyChanged with the property's name.
 */
namespace ZENLARIX.Models.Write.OutboundShipping;

public class OutboundShipment : EditableModel
{
    public int ID
    {
        get => _iD;
        set
        {
            if (_iD == value)
                return;

            _iD = value;
            NotifyPropertyChanged("ID");
        }
    }

    public int CropYear
    {
        get => _cropYear;
        set
        {
            if (_cropYear == value)
                return;

            _cropYear = value;
            NotifyPropertyChanged("CropYear");
        }
    }

    public int SiteID
    {
        get => _siteID;
        set
        {
            if (_siteID == value)
                return;

            _siteID = value;
            NotifyPropertyChanged("SiteID");
        }
    }

    private int _iD;
    private int _cropYear;
    private int _siteID;
}
