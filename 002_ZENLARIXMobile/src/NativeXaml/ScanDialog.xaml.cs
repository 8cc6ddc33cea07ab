/*
 * Shows a modal camera page that scans QR codes and returns one whose text matches a given regular
 * expression. When the cameras load, the first camera starts and QR detection is switched on. Each
 * detection is filtered by the regex while holding a one-slot semaphore. A single match stops the
 * camera, closes the page and passes the text to the result callback. Having no camera, or
 * pressing the button, closes the page and calls the cancel callback instead.
 */
using ZXing;
using System.Text.RegularExpressions;
using Camera.MAUI.ZXingHelper;

namespace ZENLARIX.Mobile.NativeXaml
{
    public partial class ScanDialog : ContentPage
	{
        Action<string> resultCallback;
        Action cancelCallback;

        Regex barcodeFormat;

        /// <summary>
        /// Set once a match has stopped the camera, so detections queued behind the semaphore
        /// report no second result.
        /// </summary>
        bool cameraStopped;

        /// <summary>
        /// Lets only one detection handler at a time check and set cameraStopped.
        /// </summary>
        SemaphoreSlim mutex = new SemaphoreSlim(1);

        public ScanDialog(Regex barcodeFormat, Action<string> resultCallback, Action cancelCallback)
        {
            InitializeComponent();

            this.resultCallback = resultCallback;
            this.cancelCallback = cancelCallback;
            this.barcodeFormat = barcodeFormat;

            cameraView.CamerasLoaded += CameraView_CamerasLoaded;
            cameraView.BarcodeDetected += CameraView_BarcodeDetected;
        }

        async void CameraView_BarcodeDetected(object sender, BarcodeEventArgs args)
        {
            try
            {
                await mutex.WaitAsync();
                var matchingResults = args.Result.Where(f => barcodeFormat.IsMatch(f.Text));
                // Zero or several matches in one frame are ignored; for example, two matching
                // codes in view give a count of 2, and scanning continues.
                if (matchingResults.Count() == 1 && !cameraStopped)
                {
                    await cameraView.StopCameraAsync();
                    cameraStopped = true;
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        Navigation.PopModalAsync();
                        resultCallback(matchingResults.Single().Text);
                    });
                }
            }
            finally
            {
                mutex.Release();
            }
        }

        async void CameraView_CamerasLoaded(object sender, EventArgs e)
        {
            if (cameraView.NumCamerasDetected == 0)
            {
                await DisplayAlert("No cameras detected", "No cameras were detected on this device. Please ensure that a camera is available and try again.", "OK");
                Navigation.PopModalAsync();
                cancelCallback();
                return;
            }

            cameraView.Camera = cameraView.Cameras.First();
            await cameraView.StartCameraAsync();

            // Limits decoding to one QR code per frame, trying harder and also trying inverted
            // images.
            cameraView.BarCodeOptions = new BarcodeDecodeOptions
            {
                ReadMultipleCodes = false,
                PossibleFormats = new List<BarcodeFormat> { BarcodeFormat.QR_CODE },
                TryHarder = true,
                TryInverted = true
            };

            cameraView.BarCodeDetectionEnabled = true;
        }

        async void Button_Clicked(object sender, EventArgs e)
        {
            await cameraView.StopCameraAsync();
            Navigation.PopModalAsync();
            cancelCallback();
        }
    }
}
