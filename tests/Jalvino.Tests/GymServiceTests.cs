using System.Net.Http.Headers;
using System.Text;

namespace Jalvino.Tests;

public class GymServiceTests : Fixture
{
    static readonly HttpClient http = new();

    static HttpResponseMessage Api(HttpMethod method, string path)
    {
        var request = new HttpRequestMessage(method, Server + "api/" + path);
        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", "YOUR_API_TOKEN");
        return http.Send(request);
    }

    Insight_API NewSporter(string mail)
    {
        Write("GYM.txt", "TestGym");
        var api = new Insight_API(true);
        Assert.True(api.putSporter("Jan Smit", new BioProfile { Name = "Jan", Surname = "Smit", Email = mail, Birthday = "01-01-1990", Gender = 1 }));
        return api;
    }

    [Fact]
    public void ProfileIsKeptByTheGymServiceAndDeleted()
    {
        string mail = Guid.NewGuid().ToString("N") + "@example.com";
        NewSporter(mail);
        int id = Preferences.Get("API_S_ID", -1);
        Preferences.Remove("API_S_ID");
        var api = NewSporter(mail);
        Assert.Equal(id, Preferences.Get("API_S_ID", -1));

        Assert.False(api.newBioAvailable(mail, out _));
        Preferences.Set("API_S_UT", "2000-01-01 00:00:00");
        Assert.True(api.newBioAvailable(mail, out string bio));
        Assert.Contains("\"Surname\":\"Smit\"", bio);

        api.deleteSporter();
        Assert.False(Preferences.Get("Del_No_Internet", true));
        Assert.Equal(System.Net.HttpStatusCode.NotFound, Api(HttpMethod.Get, "sporters?sporter_email_address=" + mail).StatusCode);
    }

    [Fact]
    public void DeleteWithoutServerIsRetriedLater()
    {
        Write("GYM.txt", "TestGym");
        Preferences.Set("API_Adres", "http://127.0.0.1:1/api/");
        new Insight_API().deleteSporter("987654");
        Assert.True(Preferences.Get("Del_No_Internet", false));
        Assert.Equal("987654", Preferences.Get("Del_No_Internet_ID", ""));

        Preferences.Set("API_Adres", Server + "api/");
        new Insight_API(true);
        Assert.False(Preferences.Get("Del_No_Internet", true));
    }

    [Fact]
    public void CoachTrainingIsFoundByItsKindAndSavedWithItsVideosAndNotes()
    {
        var api = NewSporter(Guid.NewGuid().ToString("N") + "@example.com");
        var workout = new SWorkout
        {
            Style = new Style { Week = true, Days = 1, StyleNR = 11, Version = 1, Ename = "KRACHT", Progression = "2.5" },
            Days = new[] { new Day {
                PreCardio = new[] { new Cardio { Name = "Roeien", Time = "10", Distance = "1000", Units = new[] { "Minuten" } } },
                Exercises = new[] { new Exercise { Name = "Squat", Repetitions = "10", Sets = 3, Log = 2, LogGroep = 1, UsedWeight = "60", Advice = "65", Units = new[] { "Kilogram" } } },
                EndCardio = new Cardio[0] } },
            Notes = new[] { "", Convert.ToBase64String(Encoding.ASCII.GetBytes("Diep zitten")), "" },
            Videos = new[] { "https://videos.example/Squat.mp4" },
        };
        api.PutTraining("KRACHT", new InExport().SaveXMLFile(workout), true);
        Preferences.Remove("API_TW_ID");

        Assert.Equal(-1, api.newTrainingAvailable(false, out _));
        Assert.NotEqual(-1, api.newTrainingAvailable(true, out SWorkout found));
        Assert.True(api.SaveWorkout(found));
        Assert.Equal("https://videos.example/Squat.mp4", Read("Vid.txt").Trim());
        Assert.Contains("Kilogram;" + workout.Notes[1], File.ReadAllText(Directory.GetFiles(Data, "Note*.txt").Single()));

        // A day plan saved by the same instance keeps its videos apart from the week plan's.
        workout.Style.Week = false;
        workout.Videos = new[] { "https://videos.example/Dag.mp4" };
        Assert.True(api.SaveWorkout(workout) && api.SaveWorkout(found));
        Assert.Equal(("https://videos.example/Squat.mp4", "https://videos.example/Dag.mp4"), (Read("Vid.txt").Trim(), Read("VidDay.txt").Trim()));
    }

    [Fact]
    public void ScannedWeekTrainingReplacesTheCurrentOneIntoHistory()
    {
        Write("GYM.txt", "TestGym");
        Write("Workout.txt", "True;1;11;1;OUD;0;0");
        var scan = new ScanWorkoutQ();
        object day = null;
        scan.Scanned += (s, e) => day = s;
        scan.RunQr(TrainingCode(Server + "TestGym/Week.txt"));
        Until(() => day != null);
        Assert.Equal("week", day);
        Assert.True(scan.license);
        Assert.StartsWith("True;2;11;1;KRACHTTRAINING", Read("Workout.txt"));
        Assert.Equal("True;1;11;1;OUD;0;0", File.ReadAllText(Directory.GetFiles(Path.Combine(Data, "History")).Single()).Trim());
    }
}
