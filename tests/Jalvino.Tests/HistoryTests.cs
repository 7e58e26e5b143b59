using Jalvino.Screens;
using RGPopup.Maui.Services;

namespace Jalvino.Tests;

public class HistoryTests : WorkoutFixture
{
    WorkoutGeschiedenis Archive()
    {
        string history = Path.Combine(Data, "History");
        File.Copy(Fetch("TestGym/Week.txt", "Workout.txt"), Path.Combine(history, "04-12-2026 09:00.txt"));
        File.Copy(Fetch("TestGym/Dag.txt", "WorkoutDay.txt"), Path.Combine(history, "03-12-2026 09:00.txt"));
        Write("History/02-12-2026 09:00.txt", "False;1;5;1");
        Write("History/01-12-2026 09:00.txt", "False;1;77;1");
        return new WorkoutGeschiedenis(Size);
    }

    static IEnumerable<Image> Icons(Page page, string file) => All<Image>(page).Where(i => ((FileImageSource)i.Source).File == file);

    [Fact]
    public void ArchiveNamesEntriesByStyleAndDeletesAfterJa()
    {
        var archive = Archive();
        Host.Show(archive);
        Assert.Equal(new[] { "KRACHTTRAINING", "DAGTRAINING", "SPIEROPBOUW", "01-12-2026 09:00" }, All<LabelFont>(archive).Select(l => l.Text));

        Host.Answers.Enqueue(true);
        Host.Tap(Icons(archive, "afvalbak.png").ElementAt(2));
        Until(() => All<LabelFont>(archive).Count() == 3);
        Assert.False(File.Exists(Path.Combine(Data, "History", "02-12-2026 09:00.txt")));
    }

    [Fact]
    public void ArchiveOpensAWeekAsATabADayAndADayAsItsPage()
    {
        var archive = Archive();
        var navigation = Host.Show(archive);

        Host.Tap(Icons(archive, "open_training.png").First());
        Until(() => navigation.CurrentPage is TabbedPage);
        var tabs = (TabbedPage)navigation.CurrentPage;
        Assert.Equal(new[] { "1.1", "1.2", "2.1", "2.2" }, tabs.Children.Select(p => p.Title));
        string current = Read("Workout.txt");
        tabs.CurrentPage = tabs.Children[3];
        Assert.Equal(current, Read("Workout.txt"));
        Assert.Equal("True;2;11;1;KRACHTTRAINING;0;3", File.ReadLines(Path.Combine(Data, "History", "04-12-2026 09:00.txt")).First());

        navigation.PopAsync().Wait();
        Host.Tap(Icons(archive, "open_training.png").ElementAt(1));
        Until(() => navigation.CurrentPage is HuidigeWorkout);
        Assert.Contains("Schouderpress", All<LabelFont>(navigation.CurrentPage).Select(l => l.Text));
    }

    [Fact]
    public void InformatieShowsTheGymsLinesAndCachesItsPicture()
    {
        Write("GYMInfo.txt", Server + "TestGym/");
        var info = new Informatie(-1, Size);
        Until(() => All<LabelFont>(info).Count() == 3);
        var texts = All<LabelFont>(info).Select(l => l.Text).ToList();
        Assert.Equal(new[] { "Welkom bij TestGym", "Sportschool voor iedereen", "Open van maandag tot en met zaterdag." }, texts);
        Assert.True(File.Exists(Path.Combine(Data, "IMGS", "foto.png")));

        var picture = All<Image>(info).Single(i => i.GestureRecognizers.Count > 0);
        Host.Tap(picture);
        var popup = Assert.IsType<ImagePopUp>(PopupNavigation.PopupStack.Last());
        var shown = All<Image>(popup).Single();
        Assert.Equal(((FileImageSource)picture.Source).File, ((FileImageSource)shown.Source).File);
        Host.Tap(shown);
        Assert.DoesNotContain(popup, PopupNavigation.PopupStack);
    }

    [Fact]
    public void InformatieFallsBackToTheIntroPictureWithoutGymInfoOrServer()
    {
        Assert.Contains(All<Image>(new Informatie(-1, Size)), i => i.Source is StreamImageSource);

        // A server that does not answer: the page opens at once and falls back once it is gone.
        var silent = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        silent.Start();
        Write("GYMInfo.txt", "http://127.0.0.1:" + ((System.Net.IPEndPoint)silent.LocalEndpoint).Port + "/");
        var opening = Task.Run(() => new Informatie(-1, Size));
        Assert.True(opening.Wait(5000));
        silent.Stop();
        Until(() => All<Image>(opening.Result).Any(i => i.Source is StreamImageSource));
    }
}
