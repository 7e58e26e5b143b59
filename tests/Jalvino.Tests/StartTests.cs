using System.Net.Http.Json;
using System.Text;
using Jalvino.Screens;

namespace Jalvino.Tests;

public class StartTests : Fixture
{
    /// <summary>Insight_API keeps an earlier test's sporter in static fields: these start without one.</summary>
    public StartTests()
    {
        Write("GYM.txt", "TestGym");
        new Insight_API(true);
    }

    static string Lic(DateTime day) => day.Year + ";" + day.Month + ";" + day.Day + ";";

    static Page Shown(Application app) => ((NavigationPage)app.MainPage).CurrentPage;

    static IEnumerable<string> Texts(Page page) => page.GetVisualTreeDescendants().OfType<Label>().Where(l => l.IsVisible).Select(l => l.Text);

    static View Knop(Page page, string text) => page.GetVisualTreeDescendants().OfType<Frame>().First(f => ((Label)f.Content).Text == Translate.Get(text));


    static Page Start(App app)
    {
        Host.Start(app);
        return Shown(app);
    }

    static NavigationPage ShowMain() => Host.Show(new MainPage("TestGym", false));

    void Scan(NavigationPage nav, string text)
    {
        Host.Tap(Knop(nav.CurrentPage, "Scannen"));
        var scanner = (ScannerPage)nav.CurrentPage;
        ((ZXing.Net.Maui.Controls.CameraBarcodeReaderView)scanner.FindByName("BarcodeReader")).Scan(text);
        Until(() => !nav.Navigation.NavigationStack.Contains(scanner));
    }

    [Fact]
    public void StartWithoutValidLicenceOpensScanLicense()
    {
        Directory.Delete(Data, true);
        Assert.IsType<ScanLicense>(Shown(new App()));
        Assert.True(Directory.Exists(Path.Combine(Data, "History")));

        Write("Lic.txt", Lic(DateTime.Today.AddDays(-1)));
        Assert.IsType<ScanLicense>(Shown(new App()));
    }

    [Fact]
    public void StartWithLicenceValidTodayOpensMainPageWithTheGymName()
    {
        Write("Lic.txt", Lic(DateTime.Today));
        Assert.Contains("TestGym", Texts(Assert.IsType<MainPage>(Start(new App()))));
    }

    [Fact]
    public void GoToMainOpensMainPageThatTellsTheGymAndTheLicenceEnd()
    {
        var app = new App();
        var scan = (ScanLicense)Start(app);
        Write("Lic.txt", "2031;3;9;");
        scan.QRHandler_QrResultAvailable(new[] { "9 March 2031", "TestGym" }, EventArgs.Empty);
        Assert.Contains("TestGym", Texts(Assert.IsType<MainPage>(Shown(app))));
        Until(() => Alerted(Translate.Get("Jouw JalviNo Sport app is geactiveerd door:") + " TestGym"));
        Assert.Contains("2031", Host.Alerts.Last());
    }

    [Fact]
    public void ManualCodeIsAskedAndAWrongOneDoesNotPass()
    {
        var app = new App();
        var scan = (ScanLicense)Start(app);
        Host.Answers.Enqueue(true);
        Host.Answers.Enqueue("ABC123");
        scan.QRHandler_QrResultAvailable(new[] { "Licentie", "Fout", "Ja", "Nee" }, EventArgs.Empty);
        Until(() => Alerted("Gescande QR incorrect."));
        Assert.True(Alerted(Translate.Get("Voer de activatiecode handmatig in.")));
        Assert.IsType<ScanLicense>(Shown(app));
        Assert.False(File.Exists(Path.Combine(Data, "Lic.txt")));
    }

    [Fact]
    public void ProfileFromTheMenuAsksAFailedCodeByHandAndRefusesAWrongOne()
    {
        var nav = ShowMain();
        Host.Tap(nav.CurrentPage.GetVisualTreeDescendants().OfType<Image>().First(i => i.GestureRecognizers.Count > 0));
        var menu = (ImagePopUp)RGPopup.Maui.Services.PopupNavigation.PopupStack.Last();
        Host.Tap((View)((Grid)((Frame)menu.FindByName("Frame1")).Content).Children[0]);
        var profile = (Profile)nav.CurrentPage;
        Host.Answers.Enqueue(true);
        Host.Answers.Enqueue("ABC123");
        profile.QRHandler_QrResultAvailable(new[] { "Licentie", "Fout", "Ja", "Nee" }, EventArgs.Empty);
        Until(() => Alerted("Gescande QR incorrect."));
        Assert.True(Alerted(Translate.Get("Voer de activatiecode handmatig in.")));
        Assert.False(File.Exists(Path.Combine(Data, "Lic.txt")));
    }

    [Fact]
    public void RequiredMailOpensTheMailPageUntilAnAddressIsVerified()
    {
        Write("Mail.txt", "req");
        var nav = ShowMain();
        Until(() => nav.CurrentPage is Mail);

        var mail = nav.CurrentPage;
        var entries = mail.GetVisualTreeDescendants().OfType<Entry>().ToList();
        string adres = Guid.NewGuid().ToString("N") + "@jalvino.example";
        entries[0].Text = adres;
        Host.Tap(Knop(mail, "Verstuur verificatiecode"));
        entries[1].Text = MailedCode(adres);
        Until(() => Alerted(Translate.Get("De code is verzonden.")));
        Host.Alerts.Clear();
        Host.Tap(Knop(mail, "Verifiëren"));
        Assert.IsType<MainPage>(nav.CurrentPage);
        Assert.Empty(Host.Alerts);
    }

    [Fact]
    public void MainPageWithoutTrainingShowsTheScanHint()
    {
        var nav = ShowMain();
        string hint = Translate.Get("Nog geen huidige training aanwezig, scan een training om te starten.");
        Assert.Contains(hint, Texts(nav.CurrentPage));
        Host.Tap(Knop(nav.CurrentPage, "Programma"));
        Until(() => Alerted(hint));
    }

    [Fact]
    public void MenuOpensProfileAndSettings()
    {
        var nav = ShowMain();
        foreach (var (item, page) in new[] { (0, typeof(Profile)), (1, typeof(Settings)) })
        {
            Host.Tap(nav.CurrentPage.GetVisualTreeDescendants().OfType<Image>().First(i => i.GestureRecognizers.Count > 0));
            var menu = (ImagePopUp)RGPopup.Maui.Services.PopupNavigation.PopupStack.Last();
            Host.Tap((View)((Grid)((Frame)menu.FindByName("Frame1")).Content).Children[item]);
            Assert.IsType(page, nav.CurrentPage);
            Assert.DoesNotContain(menu, RGPopup.Maui.Services.PopupNavigation.PopupStack);
            nav.PopAsync().Wait();
        }
    }

    [Theory]
    [InlineData("Week.txt", "1.1 1.2 2.1 2.2")]
    [InlineData("Eigen.txt", "1.1")]
    public void ScannedTrainingCodeOpensItsWeekTabs(string file, string tabs)
    {
        var nav = ShowMain();
        Scan(nav, TrainingCode(Server + "TestGym/" + file));
        Until(() => nav.CurrentPage is TabbedPage);
        Assert.Equal(tabs.Split(' '), ((TabbedPage)nav.CurrentPage).Children.Select(p => p.Title));
    }

    [Fact]
    public void ScannedTrainingOfAnotherGymIsRefusedAndTheOldOnePutBack()
    {
        var nav = ShowMain();
        Write("Workout.txt", "True;1;11;1;OUD;0;0");
        Scan(nav, TrainingCode(Server + "AndereGym/Week.txt"));
        Until(() => Alerted(Translate.Get("Licentie alleen geldig in eigen sportschool.")));
        Assert.Equal("True;1;11;1;OUD;0;0", Read("Workout.txt").Trim());

        Scan(nav, TrainingCode(Server + "TestGym/Geen.txt"));
        Until(() => Alerted(Translate.Get("Voor het downloaden van een workout is internet nodig.")));
    }

    [Fact]
    public void ScannedVideoCodeOpensTheVideoOrSaysThereIsNone()
    {
        var nav = ShowMain();
        Scan(nav, "onbekend");
        Until(() => Alerted(Translate.Get("Voor de gekozen oefening is geen video beschikbaar.")));
        Scan(nav, "borstpress");
        Until(() => nav.CurrentPage is Video);
    }

    [Fact]
    public void CoachSyncSavesTheSportersTrainingAndItsUpdateAndAScannedTrainingIsPut()
    {
        var api = new Insight_API(true);
        Assert.True(api.putSporter("Sporter", new BioProfile { Email = "coach-sync@example.com" }));
        using var http = new HttpClient();
        http.DefaultRequestHeaders.Authorization = new("Bearer", "YOUR_API_TOKEN");
        void Coach(string name) => http.PutAsync(Server + "api/trainings", JsonContent.Create(new
        {
            sporter_id = Preferences.Get("API_S_ID", 0),
            training_name = "COACH",
            training_content = Convert.ToBase64String(Encoding.ASCII.GetBytes(new InExport().SaveXMLFile(new SWorkout
            {
                Style = new Style { Week = true, Days = 1, StyleNR = 11, Version = 1, name = name, Progression = "2.5" },
                Days = new[] { new Day { Exercises = new[] { new Exercise { Name = "Squat", Repetitions = "10", Sets = 3 } } } },
                Videos = new[] { "https://videos.example/Squat.mp4" },
            }))),
        })).Result.EnsureSuccessStatusCode();
        try
        {
            Coach("EERSTE");
            ShowMain();
            Until(() => Preferences.ContainsKey("API_TW_UT"));
            Assert.StartsWith("True;1;11;1;EERSTE;0;0", Read("Workout.txt"));

            Coach("TWEEDE");
            Host.Answers.Enqueue(true);
            var nav = ShowMain();
            Until(() => Read("Workout.txt").Contains("TWEEDE"));
            Assert.True(Alerted(Translate.Get("Er is een update voor uw huidige training beschikbaar, wilt u de training updaten?")));

            Scan(nav, TrainingCode(Server + "TestGym/Week.txt"));
            SWorkout put = default;
            Until(() => (put = api.GetTraining(Convert.ToInt32(Preferences.Get("API_TW_ID", "0")))).Style.name == "KRACHTTRAINING");
            Assert.Equal((4, 0), (put.Days.Length, put.Videos.Length));
        }
        finally
        {
            api.deleteSporter();
        }
    }

    [Fact]
    public void LanguageChangeConfirmedOpensMainPageAndCancelledRestoresTheLanguage()
    {
        var settings = new Settings();
        Host.Show(settings);
        var picker = (Picker)settings.FindByName("language");

        Host.Answers.Enqueue(false);
        picker.SelectedItem = "Deutsch";
        Until(() => Host.Alerts.Count > 0 && (string)picker.SelectedItem == "English");
        Assert.Equal("English", Preferences.Get("Language", ""));

        Host.Answers.Enqueue(true);
        picker.SelectedItem = "Deutsch";
        Until(() => Application.Current.MainPage is NavigationPage { CurrentPage: MainPage });
        Assert.Equal("Deutsch", Preferences.Get("Language", ""));
    }
}
