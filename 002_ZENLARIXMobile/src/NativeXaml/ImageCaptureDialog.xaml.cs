/*
 * Shows a modal camera page that takes one photo, previews it and hands its bytes to the caller's
 * callback. The page is its own binding context, so four visibility flags switch the view between
 * the live camera with capture buttons and the image preview with save buttons. Capture and
 * discard flip these flags and raise change notices. Save and cancel close the modal.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Camera.MAUI;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;

namespace ZENLARIX.Mobile.NativeXaml;

public partial class ImageCaptureDialog : ContentPage, INotifyPropertyChanged
{
    /// <summary>
    /// Auto-properties raise no change notice on their own, so the handlers call OnPropertyChanged
    /// after setting them.
    /// </summary>
    public bool showImage { get; set; } = false;

    public bool showSaveButtons { get; set; } = false;

    public bool showCamera { get; set; } = true;

    public bool showCaptureButtons { get; set; } = true;

    public ImageCaptureDialog(Action<byte[]> resultCallback)
	{
        InitializeComponent();
        this.BindingContext = this;
        this.resultCallback = resultCallback;
	}

    private Action<byte[]> resultCallback;
    private byte[] imageData;
    private Stream imageStream;

    private async void CameraView_CamerasLoaded(object sender, EventArgs e)
    {

        if (this.cameraView.NumCamerasDetected > 0)
        {
            this.cameraView.Camera = this.cameraView.Cameras.First();
            // Starting the camera is posted to the main thread, and the loaded handler returns
            // without waiting for it to start.
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                await this.cameraView.StartCameraAsync();
            });
        }
        else
        {
            await DisplayAlert("No cameras detected", "No cameras were detected on this device. Please ensure that a camera is available and try again.", "OK");
            Navigation.PopModalAsync();             
        }
    }

    private async void CancelClicked(object sender, EventArgs e)
    {
        var result = await this.cameraView.StopCameraAsync();
        // If stopping the camera does not succeed, the modal stays open.
        if (result == CameraResult.Success)
        {
            Navigation.PopModalAsync();
        }
    }

    private async void CaptureClicked(object sender, EventArgs e)
    {
        this.imageStream = await this.cameraView.TakePhotoAsync();

        if (this.imageStream != null)
        {
            // The bytes are copied out for the callback, then the stream is rewound so the preview
            // reads it from the start.
            this.imageData = new byte[this.imageStream.Length];
            this.imageStream.Read(this.imageData, 0, this.imageData.Length);
            this.imageStream.Position = 0;
            this.myImage.Source = ImageSource.FromStream(() => this.imageStream);
            this.showCamera = false;
            this.showImage = true;
            this.showCaptureButtons = false;
            this.showSaveButtons = true;

            OnPropertyChanged(nameof(showImage));
            OnPropertyChanged(nameof(showCamera));
            OnPropertyChanged(nameof(showCaptureButtons));
            OnPropertyChanged(nameof(showSaveButtons));
        }
    }

    private void DiscardClicked(object sender, EventArgs e)
    {
        this.showImage = false;
        this.showCamera = true;
        this.showSaveButtons = false;
        this.showCaptureButtons = true;

        OnPropertyChanged(nameof(showImage));
        OnPropertyChanged(nameof(showCamera));
        OnPropertyChanged(nameof(showCaptureButtons));
        OnPropertyChanged(nameof(showSaveButtons));
    }

    private void SaveClicked(object sender, EventArgs e)
    {
        // Passes the bytes of the latest capture, since discard does not clear them.
        this.resultCallback(this.imageData);
        Navigation.PopModalAsync();
    }
}
