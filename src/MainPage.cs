using CommunityToolkit.Maui.Behaviors;
using Jalvino.Screens;
using RGPopup.Maui.Services;

namespace Jalvino
{
    public partial class MainPage : ContentPage
    {
        string DataPath;
        string WorkoutPath;
        string WorkoutDayPath;
        string KleurPath;
        string Gym;
        bool Activated;
        Color IMGColor;
        Color ACCColor;
        LabelFont LBLHint;
        ScanWorkoutQ scanWorkoutQ;

        public MainPage(string gym, bool activated)
        {
            Gym = gym;
            Activated = activated;
            BackgroundColor = Colors.White;
            DataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Data");
            WorkoutPath = Path.Combine(DataPath, "Workout.txt");
            WorkoutDayPath = Path.Combine(DataPath, "WorkoutDay.txt");
            KleurPath = Path.Combine(DataPath, "Color.txt");
            if (!File.Exists(KleurPath))
            {
                File.WriteAllLines(KleurPath, new[] { "#00133B#13EADE" });
            }
            string[] Kleur = File.ReadAllLines(KleurPath);
            IMGColor = Color.FromArgb(Kleur[0].Substring(0, 7));
            ACCColor = Color.FromArgb(Kleur[0].Substring(7));

            var Menu = new Image { Source = "icoon_instellingen_wit.png", HeightRequest = 40, HorizontalOptions = LayoutOptions.End, Margin = new Thickness(0, 5, 10, 0) };
            Menu.Behaviors.Add(new IconTintColorBehavior { TintColor = IMGColor });
            var MenuTap = new TapGestureRecognizer();
            MenuTap.Tapped += (s, e) => PopupNavigation.PushAsync(new ImagePopUp(IMGColor, ACCColor, GetScreenSize()));
            Menu.GestureRecognizers.Add(MenuTap);

            var LBLHead = new LabelFont
            {
                Text = gym,
                TextColor = IMGColor,
                HorizontalTextAlignment = TextAlignment.Center,
                FontAttributes = FontAttributes.Bold,
                FontSize = 32
            };
            LBLHint = new LabelFont
            {
                Text = Translate.Get("Nog geen huidige training aanwezig, scan een training om te starten."),
                TextColor = Colors.Black,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Margin = new Thickness(10, 0)
            };

            var Buttons = new StackLayout { VerticalOptions = LayoutOptions.EndAndExpand, Margin = new Thickness(0, 0, 0, 15) };
            Buttons.Children.Add(Knop("Programma", () => OpenWorkout(WorkoutPath)));
            Buttons.Children.Add(Knop("Workout", () => OpenWorkout(WorkoutDayPath)));
            Buttons.Children.Add(Knop("Scannen", OpenScan));
            Buttons.Children.Add(Knop("Archief", () => Navigation.PushAsync(new WorkoutGeschiedenis(GetScreenSize()))));
            Buttons.Children.Add(Knop("Gewichtsprogressie", () => Navigation.PushAsync(new Grafiek(WorkoutPath))));
            Buttons.Children.Add(Knop("Club", () => Navigation.PushAsync(new Informatie(-1, GetScreenSize()))));

            Content = new StackLayout { Children = { Menu, LBLHead, LBLHint, Buttons } };
            Appearing += MainPage_Appearing;

            Task.Run(CoachSync);
        }

        private Frame Knop(string Text, Action Tapped)
        {
            var frame = new Frame
            {
                BackgroundColor = IMGColor,
                BorderColor = IMGColor,
                CornerRadius = 6,
                Padding = new Thickness(0, 6),
                Margin = new Thickness(35, 0, 35, 7),
                Content = new LabelFont
                {
                    Text = Translate.Get(Text),
                    TextColor = ACCColor,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    FontSize = 18
                }
            };
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) => Tapped();
            frame.GestureRecognizers.Add(tap);
            return frame;
        }

        private async void MainPage_Appearing(object sender, EventArgs e)
        {
            LBLHint.IsVisible = !File.Exists(WorkoutPath) && !File.Exists(WorkoutDayPath);

            bool activated = Activated;
            Activated = false;
            if (activated)
            {
                try
                {
                    string[] lines = File.ReadAllLines(Path.Combine(DataPath, "Lic.txt"))[0].Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                    DateTime dateTime = new DateTime(Convert.ToInt32(lines[0]), Convert.ToInt32(lines[1]), Convert.ToInt32(lines[2]));
                    await DisplayAlert(Translate.Get("Licentie"), Translate.Get("Jouw JalviNo Sport app is geactiveerd door:") + " " + Gym + Environment.NewLine + Translate.Get("Geldig tot:") + " " + dateTime.Day.ToString() + " " + dateTime.ToString("MMMM") + " " + dateTime.Year.ToString(), Translate.Get("Oké"));
                }
                catch (Exception) { }
            }

            // Mail.txt tells whether the gym requires (req) or asks (pos) an e-mail address for coach sync.
            try
            {
                string mail = File.ReadAllLines(Path.Combine(DataPath, "Mail.txt"))[0];
                if (Preferences.Get("verified_email", "").Length == 0)
                {
                    if (mail == "req")
                        await DisplayAlert(Translate.Get("E-mail"), Translate.Get("Uw sportschool heeft aangegeven dat het verplicht is een e-mail adres in te geven om de app te kunnen gebruiken."), Translate.Get("Aanmelden"));
                    if (mail == "req" || mail == "pos" && activated && await DisplayAlert(Translate.Get("E-mail"), Translate.Get("Uw sportschool vraagt een e-mail adres in te geven. Het e-mail adres wordt enkel gebruik om u te koppelen met de trainers."), Translate.Get("Aanmelden"), Translate.Get("Annuleren")))
                    {
                        Mail mailPage = new Mail(true, true);
                        mailPage.NewValidMail += (s, e) => Navigation.RemovePage(mailPage);
                        await Navigation.PushAsync(mailPage);
                    }
                }
            }
            catch (Exception) { }
        }

        public HuidigeWorkout.ScreenSize GetScreenSize()
        {
            return new HuidigeWorkout.ScreenSize()
            {
                Width = this.Width,
                Height = this.Height
            };
        }

        private async void OpenWorkout(string path)
        {
            Workout Workout = new Workout();
            try
            {
                if (Workout.ReadFile(path))
                {
                    if (Workout.Style.Week)
                        await Navigation.PushAsync(WorkoutGeschiedenis.loadweek(Workout, path, GetScreenSize()));
                    else
                        await Navigation.PushAsync(new HuidigeWorkout(Workout.Days[0], Workout.Style, GetScreenSize(), -1, path, false));
                }
                else
                    await DisplayAlert("", Translate.Get("Nog geen huidige training aanwezig, scan een training om te starten."), Translate.Get("Oké"));
            }
            catch (Exception)
            {
                await DisplayAlert("", Translate.Get("Fout bij openen training."), Translate.Get("Oké"));
            }
        }

        private async void OpenScan()
        {
            scanWorkoutQ = new ScanWorkoutQ();
            scanWorkoutQ.Scanned += ScanWorkoutQ_Scanned;
            scanWorkoutQ.ScannedVid += ScanWorkoutQ_ScannedVid;
            scanWorkoutQ.OpenScanpage();
            await Navigation.PushAsync(scanWorkoutQ.Scan);
        }

        private void CloseScan()
        {
            if (Navigation.NavigationStack.Contains(scanWorkoutQ.Scan))
                Navigation.RemovePage(scanWorkoutQ.Scan);
        }

        private async void ScanWorkoutQ_Scanned(object sender, EventArgs e)
        {
            CloseScan();
            if (scanWorkoutQ.fault)
            {
                await DisplayAlert(Translate.Get("Scannen"), Translate.Get("Voor het downloaden van een workout is internet nodig."), Translate.Get("Oké"));
            }
            else if (!scanWorkoutQ.license)
            {
                scanWorkoutQ.NoLic();
                await DisplayAlert(Translate.Get("Licentie"), Translate.Get("Licentie alleen geldig in eigen sportschool."), Translate.Get("Oké"));
            }
            else
            {
                string path = (string)sender == "week" ? WorkoutPath : WorkoutDayPath;
                OpenWorkout(path);
                await Task.Run(() => PutTraining(path));
            }
        }

        private async void ScanWorkoutQ_ScannedVid(object sender, EventArgs e)
        {
            CloseScan();
            ScanWorkoutQ.VidResult vid = (ScanWorkoutQ.VidResult)sender;
            if (vid.Ok)
                await Navigation.PushAsync(new Video(new Video.ScreenSize { Width = Width, Height = Height }, vid.url));
            else
                await DisplayAlert(Translate.Get("Video"), Translate.Get("Voor de gekozen oefening is geen video beschikbaar."), Translate.Get("Oké"));
        }

        /// <summary>
        /// Sends a scanned training to the gym service in the form GetTraining reads back.
        /// </summary>
        private void PutTraining(string path)
        {
            try
            {
                Workout Workout = new Workout();
                if (Workout.ReadFile(path))
                {
                    SWorkout sWorkout = new SWorkout
                    {
                        Days = Workout.Days,
                        Style = Workout.Style,
                        Videos = new string[0]
                    };
                    new Insight_API().PutTraining(Workout.Style.name, new InExport().SaveXMLFile(sWorkout), Workout.Style.Week);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Fetches a new training that the coach made for this sporter, or an update of the current
        /// one, for the week programme and for the day training.
        /// </summary>
        private async Task CoachSync()
        {
            try
            {
                Insight_API insight_API = new Insight_API();
                foreach (bool week in new[] { true, false })
                {
                    string IdKey = week ? "API_TW_ID" : "API_TD_ID";
                    string UtKey = week ? "API_TW_UT" : "API_TD_UT";
                    string updated_at;
                    SWorkout sWorkout;
                    int tID = insight_API.newTrainingAvailable(week, out sWorkout);
                    if (tID > 0)
                    {
                        if (insight_API.SaveWorkout(sWorkout))
                        {
                            Preferences.Set(IdKey, tID.ToString());
                            MainThread.BeginInvokeOnMainThread(() => { LBLHint.IsVisible = false; });
                            insight_API.updateForTrainingAvailable(week, out updated_at);
                            Preferences.Set(UtKey, updated_at);
                        }
                    }
                    else if (insight_API.updateForTrainingAvailable(week, out updated_at))
                    {
                        bool answer = await MainThread.InvokeOnMainThreadAsync(() => DisplayAlert(Translate.Get("Training"), Translate.Get("Er is een update voor uw huidige training beschikbaar, wilt u de training updaten?"), Translate.Get("Ja"), Translate.Get("Nee")));
                        if (answer && insight_API.SaveWorkout(insight_API.GetTraining(Convert.ToInt32(Preferences.Get(IdKey, "0")))))
                            Preferences.Set(UtKey, updated_at);
                    }
                }
            }
            catch (Exception) { }
        }
    }
}
