/*
 * Shows a QR-code scanner: it loads two stored hex colors, configures the reader, lets a double
 * tap switch cameras, and raises OnScanResult with each detected code's text as sender.
 */
using System;
using System.IO;
using System.Linq;
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using ZXing.Net.Maui;

namespace Jalvino.Screens;

public partial class ScannerPage : ContentPage
{
private string DataPath;
private string KleurPath;
private Color IMGColor;
private Color ACCColor;

public event EventHandler OnScanResult;

private string LocalPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

public ScannerPage()
{
InitializeComponent();

DataPath = Path.Combine(LocalPath, "Data");
KleurPath = Path.Combine(DataPath, "Color.txt");
if (!File.Exists(KleurPath))
File.WriteAllLines(KleurPath, new[] { "#00133B#13EADE" });
string[] colorLines = File.ReadAllLines(KleurPath);
// Both colors share one line: characters 0–6 give the image color, the remainder the accent color.
IMGColor = Color.FromArgb(colorLines[0].Substring(0, 7));
ACCColor = Color.FromArgb(colorLines[0].Substring(7));

var tintBehavior = new IconTintColorBehavior { TintColor = Colors.Black };

BarcodeReader.Options = new BarcodeReaderOptions
{
Formats = BarcodeFormat.QrCode,
AutoRotate = true,
Multiple = false,
TryInverted = true
};

var doubleTap = new TapGestureRecognizer { NumberOfTapsRequired = 2 };
doubleTap.Tapped += (s, args) =>
{
if (BarcodeReader.CameraLocation == CameraLocation.Front)
{
BarcodeReader.CameraLocation = CameraLocation.Rear;
return;
}
BarcodeReader.CameraLocation = CameraLocation.Front;
};
BarcodeReader.GestureRecognizers.Add(doubleTap);

var scannerImage = new Image
{
Source = "scanner.png",
Aspect = Aspect.AspectFit,
HorizontalOptions = LayoutOptions.Center,
VerticalOptions = LayoutOptions.Center
};
scannerImage.Behaviors.Add(tintBehavior);
MainFrame.Content = scannerImage;
}

private void BarcodeReader_BarcodesDetected(object sender, BarcodeDetectionEventArgs e)
{
try
{
// An empty result set makes First throw; the catch absorbs it, so nothing is raised.
BarcodeResult result = e.Results?.First();
if (result == null)
{
return;
}
// Subscribers receive the scanned text as the sender, with empty event args.
OnScanResult.Invoke(result.Value, EventArgs.Empty);
}
catch (Exception)
{
}
}
}
