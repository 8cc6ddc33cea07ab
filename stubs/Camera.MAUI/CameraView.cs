// Stand-in for Camera.MAUI's CameraView: there is no camera device here, so a host raises the
// view's events (cameras loaded, barcode detected) with what the user supplies instead.
using System.Collections.ObjectModel;
using Camera.MAUI.ZXingHelper;
using ZXing;

namespace Camera.MAUI;

public delegate void BarcodeResultHandler(object sender, BarcodeEventArgs args);

public class CameraView : View
{
    public event EventHandler CamerasLoaded;

    public event BarcodeResultHandler BarcodeDetected;

    public ObservableCollection<CameraInfo> Cameras { get; } = new();

    public int NumCamerasDetected => Cameras.Count;

    public CameraInfo Camera { get; set; }

    public BarcodeDecodeOptions BarCodeOptions { get; set; }

    public bool BarCodeDetectionEnabled { get; set; }

    public Task<CameraResult> StartCameraAsync() =>
        Task.FromResult(Camera == null ? CameraResult.NoCameraSelected : CameraResult.Success);

    public Task<CameraResult> StopCameraAsync() => Task.FromResult(CameraResult.Success);

    /// <summary>The host supplies the photo; with none set there is no photo (null), as when a capture fails.</summary>
    public Func<Task<Stream>> PhotoSource { get; set; }

    public Task<Stream> TakePhotoAsync() =>
        PhotoSource?.Invoke() ?? Task.FromResult<Stream>(null);

    /// <summary>Raised by the host once it has filled <see cref="Cameras"/>.</summary>
    public void RaiseCamerasLoaded() => CamerasLoaded?.Invoke(this, EventArgs.Empty);

    /// <summary>Raised by the host with the text of a decoded code, as one QR code in the frame.</summary>
    public void RaiseBarcodeDetected(string text) =>
        BarcodeDetected?.Invoke(this, new BarcodeEventArgs
        {
            Result = [new Result(text, null, null, BarcodeFormat.QR_CODE)]
        });
}
