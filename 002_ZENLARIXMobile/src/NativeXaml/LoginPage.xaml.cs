/*
 * Lets a user sign in by scanning a QR code with the device camera. A button starts the camera
 * with QR-only detection. Each detected code passes through a single-slot semaphore, so scans are
 * handled one at a time, and the cameraStopped flag drops codes that arrive after a successful
 * scan. A code whose text is the demo marker switches to demo mode. Any other code is decrypted
 * into JSON holding connection endpoints and link values; these complete a device link with the
 * server, the returned refresh token and endpoints go to secure storage, and the main page is
 * replaced by a splash page.
 */
using Microsoft.Maui.Controls;

namespace ZENLARIX.Mobile.NativeXaml;

public partial class LoginPage: ContentPage
{
	private bool cameraStopped = false;
	/// <summary>
	/// Reading this reports the spinner's visibility. Setting it swaps the spinner and the scan
	/// button panel, so exactly one of them shows.
	/// </summary>
	public bool IsLoading
	{
		get
		{
			return loadingSpinner.IsVisible;
		}
		set
		{
			scanCodeButtonPanel.IsVisible = !value;
			loadingSpinner.IsVisible = value;
        }
    }

	/// <summary>
	/// An initial count of 1 makes this a mutex. A second BarcodeDetected event waits until the
	/// first one releases it in the finally block.
	/// </summary>
	private SemaphoreSlim mutex = new SemaphoreSlim(1);
    public LoginPage()
	{
		InitializeComponent();
		cameraView.CamerasLoaded += CameraView_CamerasLoaded;
        cameraView.BarcodeDetected += CameraView_BarcodeDetected;
    }

    private async void CameraView_CamerasLoaded(object? sender, EventArgs e)
	{
		// With zero cameras the user only gets an alert and no camera is chosen; otherwise the
		// first listed camera is selected.
		if(cameraView.NumCamerasDetected == 0)
		{
			await DisplayAlert("No cameras detected", "No cameras were detected on this device. Please ensure that a camera is available and try again.", "OK");
		} else
		{
			cameraView.Camera = cameraView.Cameras.First();
        }
	}

	private async void Button_Clicked(object? sender, EventArgs e)
	{
		cameraView.IsVisible = true;
		if (cameraView.Camera == null)
		{
			// This is a fallback in case CamerasLoaded has not picked a camera. Cameras may be
			// null, so Camera can still end up null here.
			this.cameraView.Camera = this.cameraView.Cameras?.FirstOrDefault();
		}

		var result = await cameraView.StartCameraAsync();
		if (result != Camera.MAUI.CameraResult.Success)
		{
			await DisplayAlert("Unable to start camera", $"An error occurred while trying to access the camera. ({Enum.GetName(result)})", "OK");
		}
		else
		{
			cameraView.BarCodeDetectionEnabled = true;
			cameraView.BarCodeOptions = new Camera.MAUI.ZXingHelper.BarcodeDecodeOptions()
			{
				ReadMultipleCodes = false,
				PossibleFormats = new List<ZXing.BarcodeFormat> { ZXing.BarcodeFormat.QR_CODE },
				TryHarder = true,
				TryInverted = true
			};
			// Clearing the flag lets detections after a restart be processed again.
			cameraStopped = false;
		}
	}
	private async void CameraView_BarcodeDetected(object? sender, Camera.MAUI.ZXingHelper.BarcodeEventArgs args)
	{
		try
		{
			await mutex.WaitAsync();
			await MainThread.InvokeOnMainThreadAsync(() => IsLoading = true);

			// Events with zero or several results are ignored, as are events after an earlier scan
			// stopped the camera. The spinner still flashes for them.
			if (args.Result.Count() == 1 && !cameraStopped)
			{
				if (args.Result.Single().Text == "DEMO_USER")
				{
					await cameraView.StopCameraAsync();
					Globals.IsDemo = true;

					await MainThread.InvokeOnMainThreadAsync(() =>
					{
						Application.Current!.MainPage = new SplashPage();
					});
					return;
				}

				await cameraView.StopCameraAsync();
                cameraStopped = true;

                // A failed decryption or JSON parse throws, and the catch block below reports it
                // in an alert.
                var json = System.Text.Json.Nodes.JsonNode.Parse(BriteLor.Utilities.CryptoSecurity.SymmetricDecrypt(args.Result.Single().Text, ""));

                // The null-forgiving casts expect all six keys with matching types. A missing key
                // or wrong type throws into the catch.
                string internalSource = (string)json!["IntSource"]!;
                int internalPort = (int)json!["IntPort"]!;
                string externalSource = (string)json!["ExtSource"]!;
                int externalPort = (int)json!["ExtPort"]!;
                string hash = (string)json!["LinkHash"]!;
                string nonce = (string)json!["Nonce"]!;

				await DataAccess.ApiProvider.SetConnectionSettings(internalSource, internalPort, externalSource, externalPort);


				var api = DataAccess.ApiProvider.Get<Api.IAuthenticationModule>();

				var refreshToken = await api.CompleteDeviceLink(hash, nonce, new()
				{
					Identifier = await Globals.GetDeviceIdentifier(),
					Name = DeviceInfo.Current.Name,
					Idiom = DeviceInfo.Current.Idiom.ToString(),
					Platform = DeviceInfo.Current.Platform.ToString(),
					Manufacturer = DeviceInfo.Current.Manufacturer,
					Model = DeviceInfo.Current.Model,
				});
				DataAccess.ApiProvider.SetRefreshToken(refreshToken);

				// The old entries are removed before the new values are written.
				SecureStorage.Default.Remove("RefreshToken");
				SecureStorage.Default.Remove("InternalSource");
				SecureStorage.Default.Remove("InternalPort");
				SecureStorage.Default.Remove("ExternalSource");
				SecureStorage.Default.Remove("ExternalPort");

				await SecureStorage.Default.SetAsync("RefreshToken", refreshToken);
				// A null source is stored as an empty string.
				await SecureStorage.Default.SetAsync("InternalSource", internalSource ?? "");
				await SecureStorage.Default.SetAsync("InternalPort", internalPort.ToString());
				await SecureStorage.Default.SetAsync("ExternalSource", externalSource ?? "");
				await SecureStorage.Default.SetAsync("ExternalPort", externalPort.ToString());

				await MainThread.InvokeOnMainThreadAsync(() =>
				{
					Application.Current!.MainPage = new SplashPage();
				});
			}
		}
		catch (Exception ex)
		{
			// The alert is marshalled to the main thread, because this handler may resume off it.
			await MainThread.InvokeOnMainThreadAsync(async () =>
			{
				await DisplayAlert("Error ", $"{BriteLor.Properties.Strings.ConnectionFailed}{Environment.NewLine}{ex.Message}", "OK");
			});
		}
		finally
		{
			// This also runs after the demo return, so on every path the spinner is hidden and the
			// mutex is released.
			await MainThread.InvokeOnMainThreadAsync(() => IsLoading = false);
			mutex.Release();
		}
	}

	private void btnExit_Clicked(object? sender, EventArgs e)
	{
		Application.Current!.Quit();
	}
}
