using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using SkiaSharp;
using ZXing;
using ZXing.QrCode;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Jalvino.Tests;

/// <summary>
/// Each test starts with the platform stand-in installed, no preferences and an empty Data folder
/// (LocalApplicationData points at a folder of its own).
/// </summary>
public abstract class Fixture
{
    public static readonly string Root = Path.Combine(Path.GetTempPath(), "jalvino-tests-" + Environment.ProcessId);
    public readonly string Data;

    protected Fixture()
    {
        Host.Install();
        Preferences.Clear();
        Host.Answers.Clear();
        Host.Alerts.Clear();
        Host.Shared.Clear();
        Host.PickedFile = null;
        string home = Path.Combine(Root, Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
        Data = Path.Combine(home, "Data");
        Directory.CreateDirectory(Path.Combine(Data, "History"));
        new Translate();
        Host.UseServer(Server, SmtpPort);
    }

    static readonly Lazy<(string, int)> server = new(StartServer);

    /// <summary>The root URL of the gym server stand-in, started once for all tests.</summary>
    public static string Server => server.Value.Item1;

    public static int SmtpPort => server.Value.Item2;

    static (string, int) StartServer()
    {
        int port = FreePort(), smtp = FreePort();
        string dll = AppContext.BaseDirectory.Replace("/tests/Jalvino.Tests/", "/stubs/GymServer/") + "GymServer.dll";
        var process = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" --urls http://127.0.0.1:{port} --smtp {smtp}") { RedirectStandardOutput = true });
        AppDomain.CurrentDomain.ProcessExit += (s, e) => process.Kill();
        string url = $"http://127.0.0.1:{port}/";
        using var client = new HttpClient();
        Until(() => { try { return client.GetAsync(url + "mails").Result.IsSuccessStatusCode; } catch { return false; } });
        return (url, smtp);
    }

    static int FreePort()
    {
        var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        listener.Start();
        int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    protected void Write(string name, params string[] lines) => File.WriteAllLines(Path.Combine(Data, name), lines);

    protected string Read(string name) => File.ReadAllText(Path.Combine(Data, name));

    /// <summary>Waits up to ten seconds for a condition that an async handler makes true.</summary>
    protected static void Until(Func<bool> condition)
    {
        var watch = Stopwatch.StartNew();
        while (!condition())
        {
            if (watch.Elapsed > TimeSpan.FromSeconds(10)) Assert.Fail("timed out");
            Thread.Sleep(20);
        }
    }

    protected static bool Alerted(string text) => Host.Alerts.Any(a => a.Contains(text));

    /// <summary>The verification code that the SMTP sink received for an address.</summary>
    protected static string MailedCode(string adres)
    {
        using var client = new HttpClient();
        string body = null;
        Until(() => (body = System.Text.Json.Nodes.JsonNode.Parse(client.GetStringAsync(Server + "mails").Result).AsArray()
            .FirstOrDefault(m => (string)m["to"] == adres)?["body"]?.ToString()) != null);
        return Regex.Match(body, @"\d{6}").Value;
    }

    /// <summary>A training QR code as ScanWorkoutQ.RunQr reads it.</summary>
    protected static string TrainingCode(string url)
    {
        string key = string.Concat(Enumerable.Repeat("XOR_KEY_PLACEHOLDER_0123456789ABC", 3));
        return new string(url.Select((c, i) => (char)(c ^ key[i])).ToArray()) + "x";
    }

    /// <summary>A PNG of the QR code of text, or a blank one.</summary>
    protected string Photo(string text)
    {
        using var bitmap = new SKBitmap(300, 300, SKColorType.Bgra8888, SKAlphaType.Premul);
        bitmap.Erase(SKColors.White);
        if (text != null)
        {
            var pixels = new BarcodeWriterPixelData { Format = BarcodeFormat.QR_CODE, Options = new QrCodeEncodingOptions { Width = 300, Height = 300, CharacterSet = "ISO-8859-1" } }.Write(text);
            Marshal.Copy(pixels.Pixels, 0, bitmap.GetPixels(), pixels.Pixels.Length);
        }
        string path = Path.Combine(Data, Guid.NewGuid().ToString("N") + ".png");
        using (var file = File.Create(path)) bitmap.Encode(file, SKEncodedImageFormat.Png, 100);
        return path;
    }
}
