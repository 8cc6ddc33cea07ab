// Stand-in for Camera.MAUI.ZXingHelper: the barcode decode options and the detection event's arguments.
using ZXing;

namespace Camera.MAUI.ZXingHelper;

public class BarcodeDecodeOptions
{
    public bool ReadMultipleCodes { get; set; }

    public IList<BarcodeFormat> PossibleFormats { get; set; }

    public bool TryHarder { get; set; }

    public bool TryInverted { get; set; }
}

public class BarcodeEventArgs : EventArgs
{
    public Result[] Result { get; init; }
}
