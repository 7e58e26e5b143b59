// Stand-in for the ZXing.Net.MAUI.Controls package (not served here). There is no camera: a scanned
// text is handed in with Scan, and the view raises BarcodesDetected with it as a camera would.
namespace ZXing.Net.Maui
{
    [Flags]
    public enum BarcodeFormat { None = 0, QrCode = 1 }

    public enum CameraLocation { Rear, Front }

    public class BarcodeReaderOptions
    {
        public BarcodeFormat Formats { get; set; }
        public bool AutoRotate { get; set; }
        public bool Multiple { get; set; }
        public bool TryInverted { get; set; }
    }

    public class BarcodeResult
    {
        public string Value { get; set; }
        public BarcodeFormat Format { get; set; }
    }

    public class BarcodeDetectionEventArgs : EventArgs
    {
        public BarcodeDetectionEventArgs(BarcodeResult[] results) => Results = results;

        public BarcodeResult[] Results { get; }
    }
}

namespace ZXing.Net.Maui.Controls
{
    public class CameraBarcodeReaderView : View
    {
        public BarcodeReaderOptions Options { get; set; }
        public CameraLocation CameraLocation { get; set; }

        public event EventHandler<BarcodeDetectionEventArgs> BarcodesDetected;

        public void Scan(string text) =>
            BarcodesDetected?.Invoke(this, new BarcodeDetectionEventArgs(new[] { new BarcodeResult { Value = text, Format = BarcodeFormat.QrCode } }));
    }
}
