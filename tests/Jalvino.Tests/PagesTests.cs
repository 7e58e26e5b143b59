using Jalvino.Screens;

namespace Jalvino.Tests;

public class PagesTests : Fixture
{
    [Fact]
    public void EveryPageOfTheFirstCommitCanBeCreated()
    {
        Write("Color.txt", "#00133B#13EADE");
        Write("GYM.txt", "TestGym");
        var size = new HuidigeWorkout.ScreenSize { Width = 420, Height = 800 };
        var pages = new Page[]
        {
            new ScanLicense(), new Settings(), new Profile(true), new Profile(false), new ScannerPage(),
            new Informatie(0, size), new Grafiek(Path.Combine(Data, "Workout.txt")), new Video(), new WorkoutGeschiedenis(size),
            new ImagePopUp(), new ImagePopUp("x"), new ImagePopUp(Colors.Black, Colors.White, size),
            new ImagePopUp(0, Path.Combine(Data, "Note.txt"), "Squat", 15, new List<int> { 2 }), new SharePopUp(),
        };
        Assert.All(pages, Assert.NotNull);
    }
}
