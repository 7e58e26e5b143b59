using System.Diagnostics;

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
}
