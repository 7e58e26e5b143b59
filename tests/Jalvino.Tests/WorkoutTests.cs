using Jalvino.Screens;
using Microcharts.Maui;
using Microsoft.Maui.Controls.Internals;
using RGPopup.Maui.Services;

namespace Jalvino.Tests;

public abstract class WorkoutFixture : Fixture
{
    protected static readonly HuidigeWorkout.ScreenSize Size = new() { Width = 420, Height = 800 };

    protected string Fetch(string file, string name)
    {
        File.WriteAllText(Path.Combine(Data, name), new HttpClient().GetStringAsync(Server + file).Result);
        return Path.Combine(Data, name);
    }

    protected static IEnumerable<T> All<T>(IVisualTreeElement element) => element.GetVisualTreeDescendants().OfType<T>();
}

public class WorkoutTests : WorkoutFixture
{
    HuidigeWorkout Page(string path, int index)
    {
        var workout = new Workout();
        Assert.True(workout.ReadFile(path));
        return new HuidigeWorkout(workout.Days[index], workout.Style, Size, workout.Days.Length, path, false) { Index = index };
    }

    [Fact]
    public void ReadFileReadsWeekAndDayFiles()
    {
        var week = new Workout();
        Assert.True(week.ReadFile(Fetch("TestGym/Week.txt", "Workout.txt")));
        Assert.Equal((true, 2, 2, "KRACHTTRAINING", "2.5"), (week.Style.Week, week.Style.Days, week.Style.Weeks, week.Style.name, week.Style.Progression));
        Assert.Equal(new[] { 4, 4, 4, 4 }, week.Style.DaysLenght);
        Assert.Equal(("Roeien", "Lat pulldown", "35", "Fietsen", "5500"), (week.Days[1].PreCardio[0].Name, week.Days[1].Exercises[0].Name, week.Days[1].Exercises[0].UsedWeight, week.Days[1].EndCardio[0].Name, week.Days[3].EndCardio[0].Distance));

        var day = new Workout();
        Assert.True(day.ReadFile(Fetch("TestGym/Dag.txt", "WorkoutDay.txt"), null));
        Assert.Equal((false, 1, "DAGTRAINING"), (day.Style.Week, day.Style.Weeks, day.Style.name));
        Assert.Equal(new[] { 4 }, day.Style.DaysLenght);

        Assert.False(new Workout().ReadFile(Path.Combine(Data, "none.txt")));
    }

    [Fact]
    public void SaveWorkoutWritesWhatReadFileReadsAndTheNoteTheDayPageOpens()
    {
        Write("GYM.txt", "TestGym");
        string path = Fetch("TestGym/Week.txt", "Workout.txt");
        string before = Read("Workout.txt");
        var workout = new Workout();
        workout.ReadFile(path);
        foreach (var day in workout.Days)
        {
            for (int i = 0; i < day.PreCardio.Length; i++) day.PreCardio[i].Units = new[] { "Meter" };
            for (int i = 0; i < day.Exercises.Length; i++) day.Exercises[i].Units = new[] { "Kilogram" };
            for (int i = 0; i < day.EndCardio.Length; i++) day.EndCardio[i].Units = new[] { "Meter" };
        }
        var notes = Enumerable.Range(0, 10).Select(i => Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("Knieën " + i))).ToArray();
        Assert.True(new Insight_API().SaveWorkout(new SWorkout { Days = workout.Days, Style = workout.Style, Notes = notes, Videos = new[] { "-" } }));
        Assert.Equal(before, Read("Workout.txt"));

        // Squat on day 1 of week 2 shares the note of day 1.
        var page = Page(path, 2);
        Host.Tap(All<Frame>(page).Where(f => f.Content is LabelFont l && l.Text == Translate.Get("Notitie")).ElementAt(2));
        var editor = All<CustomEditor>(PopupNavigation.PopupStack.Last()).Single();
        Assert.Equal("Knieën 2", editor.Text);

        editor.Text = "Knieën naar buiten, 3 tellen zakken";
        Host.Tap(All<LabelFont>(PopupNavigation.PopupStack.Last()).Single(l => l.Text == Translate.Get("Opslaan")));
        Host.Tap(All<Frame>(page).Where(f => f.Content is LabelFont l && l.Text == Translate.Get("Notitie")).ElementAt(2));
        Assert.Equal("Knieën naar buiten, 3 tellen zakken", All<CustomEditor>(PopupNavigation.PopupStack.Last()).Single().Text);
    }

    [Fact]
    public void DayPageListsItemsAndLogsTheUsedWeightIntoItsLine()
    {
        string path = Fetch("TestGym/Week.txt", "Workout.txt");
        var lines = File.ReadAllLines(path);
        var page = Page(path, 2);
        Host.Show(page);
        Assert.Equal(new[] { "Roeien", "Borstpress", "Squat", "Fietsen" }, All<LabelFont>(page).Where(l => l.FontAttributes == FontAttributes.Bold).Select(l => l.Text));

        var entry = All<Entry>(page).ElementAt(1);
        entry.Text = "67,5";
        entry.SendCompleted();
        lines[15] = "Squat;10;3;0;2;2;$67,5$;$70$";
        Assert.Equal(lines, File.ReadAllLines(path));

        File.Delete(path);
        entry.SendCompleted();
        Until(() => Alerted(Translate.Get("Opslaan mislukt.")));
    }

    [Fact]
    public void GrafiekPlotsWeightForLog2AndVolumeForLog1PerWeek()
    {
        var grafiek = new Grafiek(Fetch("TestGym/Week.txt", "Workout.txt"));
        var picker = All<Picker>(grafiek).Single();
        Assert.Equal(new[] { "Borstpress", "Squat", "Lat pulldown", "Lunges" }, picker.ItemsSource.Cast<string>());
        var chart = All<ChartView>(grafiek).Single();

        picker.SelectedIndex = 1;
        Assert.Equal(new float?[] { 60, 65 }, chart.Chart.Entries.Select(e => e.Value));
        picker.SelectedIndex = 0;
        Assert.Equal(new float?[] { 1200, 1350 }, chart.Chart.Entries.Select(e => e.Value));
        Assert.Equal(new[] { "1", "2" }, chart.Chart.Entries.Select(e => e.Label));
    }

    [Fact]
    public void GrafiekPlotsAWeekNotLoggedYetAsZero()
    {
        string path = Fetch("TestGym/Week.txt", "Workout.txt");
        var lines = File.ReadAllLines(path);
        lines[14] = "Borstpress;8-12;3;0;1;1;$$;$50$";
        lines[15] = "Squat;10;3;0;2;2;$$;$70$";
        File.WriteAllLines(path, lines);
        var grafiek = new Grafiek(path);
        var picker = All<Picker>(grafiek).Single();
        var chart = All<ChartView>(grafiek).Single();

        picker.SelectedIndex = 1;
        Assert.Equal(new float?[] { 60, 0 }, chart.Chart.Entries.Select(e => e.Value));
        picker.SelectedIndex = 0;
        Assert.Equal(new float?[] { 1200, 0 }, chart.Chart.Entries.Select(e => e.Value));
    }

    [Theory]
    [InlineData("0;0", "", "https://videos.example/Borstpress.mp4")]
    [InlineData("1;0", "p", "https://videos.example/Roeien.mp4")]
    [InlineData("1;0", "e", "https://videos.example/Fietsen.mp4")]
    [InlineData("C1", "", "https://videos.example/Cardio-voor.mp4")]
    [InlineData("C2", "", "https://videos.example/Cardio-na.mp4")]
    [InlineData("https://videos.example/eigen.mp4", "", "https://videos.example/eigen.mp4")]
    public void VideoFindsTheAddress(string id, string kind, string url)
    {
        Fetch("TestGym/Week.txt", "Workout.txt");
        Fetch("TestGym/Vid.txt", "Vid.txt");
        var video = new Video(new Video.ScreenSize { Width = 420, Height = 800 }, id, true, kind);
        Host.Show(video);
        Assert.Equal(url, All<CommunityToolkit.Maui.Views.MediaElement>(video).Single().Source.Uri.ToString());
    }

    [Fact]
    public void VideoOfAnEndCardioItemPastTheDaysExercisesComesFromTheEndCardio()
    {
        var lines = File.ReadAllLines(Fetch("TestGym/Dag.txt", "WorkoutDay.txt")).Append("Loopband;0;10;0;0;0;$2000$").Append("Crosstrainer;0;5;0;0;0;$500$");
        Write("WorkoutDay.txt", lines.ToArray());
        Fetch("TestGym/VidDay.txt", "VidDay.txt");
        var video = new Video(new Video.ScreenSize { Width = 420, Height = 800 }, "0;2", false, "e");
        Host.Show(video);
        Assert.Equal("https://videos.example/Crosstrainer.mp4", All<CommunityToolkit.Maui.Views.MediaElement>(video).Single().Source.Uri.ToString());
    }

    [Fact]
    public void VideoSaysNoVideoForANameWithoutOne()
    {
        Fetch("TestGym/Dag.txt", "WorkoutDay.txt");
        Fetch("TestGym/Vid.txt", "VidDay.txt");
        Host.Show(new Video(new Video.ScreenSize { Width = 420, Height = 800 }, "0;0", false, "p"));
        Until(() => Alerted(Translate.Get("Voor de gekozen oefening is geen video beschikbaar.")));
    }

    [Fact]
    public void OnlyTheCurrentProgrammesPagesOfferTheShareCard()
    {
        static bool Shares(HuidigeWorkout page) => All<Image>(page).Any(i => ((FileImageSource)i.Source).File == "delen.png");
        Assert.True(Shares(Page(Fetch("TestGym/Week.txt", "Workout.txt"), 0)));
        Assert.False(Shares(Page(Fetch("TestGym/Dag.txt", "WorkoutDay.txt"), 0)));
    }

    [Fact]
    public void SharePopUpTotalsTheOpenDayAndTheProgrammeAndSharesThem()
    {
        Fetch("TestGym/Week.txt", "Workout.txt");
        var lines = File.ReadAllLines(Path.Combine(Data, "Workout.txt"));
        lines[0] = "True;2;11;1;KRACHTTRAINING;0;2";
        Write("Workout.txt", lines);

        var share = new SharePopUp();
        var texts = All<Label>(share).Select(l => l.Text).ToList();
        Assert.Contains("Week 2 Day 1", texts);
        Assert.Contains("3300 Kilogram", texts);
        Assert.Contains("6700 Meter", texts);
        Assert.Contains("10170 Kilogram", texts);
        Assert.Contains("25400 Meter", texts);

        All<Button>(share).Last().SendClicked();
        Until(() => Host.Shared.Count == 1);
        var request = Assert.IsType<Microsoft.Maui.ApplicationModel.DataTransfer.ShareTextRequest>(Host.Shared.Single());
        Assert.Equal("Post", request.Title);
        Assert.Contains("Totaal programma" + Environment.NewLine + "Verplaatst gewicht 10170 Kilogram", request.Text);
    }
}
