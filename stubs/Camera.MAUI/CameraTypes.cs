// Stand-in for Camera.MAUI's camera description and result types.
namespace Camera.MAUI;

public class CameraInfo
{
    public string Name { get; set; }

    public string DeviceId { get; set; }
}

public enum CameraResult
{
    Success,
    NoCameraSelected
}
