// Stand-in for Camera.MAUI's camera description, result and image format types.
namespace Camera.MAUI;

public class CameraInfo
{
    public string Name { get; set; }

    public string DeviceId { get; set; }
}

public enum CameraResult
{
    Success,
    AccessDenied,
    NoCameraSelected,
    AccessError,
    NotInitiated
}

public enum ImageFormat
{
    JPEG,
    PNG
}
