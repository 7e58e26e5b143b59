using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui.Storage;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Devices;
using RGPopup.Maui.Services;
using System.Collections.Generic;
using System.IO;
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics.Platform;
using System.Runtime.CompilerServices;
using System.Linq;
using SkiaSharp;

namespace Jalvino
{
    public partial class WorkoutGeschiedenis : ContentPage
    {

        private Color IMGColor;
        private Color ACCColor;
        ExceptionToString exceptionToString = new ExceptionToString();

        private Jalvino.Screens.ImagePopUp ImagePopUp;
        string WorkoutPath;
        string HistoryPath;
        string DataPath;
        string KleurPath;
        int TextSize;

        HuidigeWorkout.ScreenSize SizeOfScreen;

        private IconTintColorBehavior IMGColorbehavior;
        private IconTintColorBehavior ACCColorbehavior;
        private TabbedPage WorkoutPage;
        private ContentPage WorkoutPageDay;

        public WorkoutGeschiedenis(HuidigeWorkout.ScreenSize SizeOfScreen1)
        {
            InitializeComponent();
            try
            {
                SizeOfScreen = SizeOfScreen1;
                string LocalAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                DataPath = System.IO.Path.Combine(LocalAppData, "Data");
                HistoryPath = System.IO.Path.Combine(DataPath, "History");
                WorkoutPath = System.IO.Path.Combine(DataPath, "Workout.txt");
                List<string> History = new List<string>();
                History.AddRange(Directory.GetFiles(HistoryPath));
                // Sorting and then reversing puts file names in descending ordinal order.
                History.Sort();
                History.Reverse();

                if (File.Exists(System.IO.Path.Combine(DataPath, "GYM.txt")))
                {
                    string[] GYM = File.ReadAllLines(System.IO.Path.Combine(DataPath, "GYM.txt"));
                    // Only the first line of GYM.txt is used as the gym name.
                    GymLabel.Text = GYM[0] + " - powered by Jalvino Sport";
                }

                KleurPath = System.IO.Path.Combine(DataPath, "Color.txt");

                if (!File.Exists(KleurPath))
                {
                    // A missing colour file is created with the default pair, so the read below
                    // always finds a line.
                    File.WriteAllLines(KleurPath, new[] { "#00133B#13EADE" });
                }
                string[] Colors = File.ReadAllLines(KleurPath);
                // The first line of Color.txt holds two 7-character "#RRGGBB" codes back to back.
                // Characters 0–6 are the main colour and everything from index 7 on is the accent
                // colour.
                IMGColor = Color.FromArgb(Colors[0].Substring(0, 7));
                ACCColor = Color.FromArgb(Colors[0].Substring(7));

                GymLabel.BackgroundColor = Microsoft.Maui.Graphics.Colors.Transparent;
                GymLabel.TextColor = IMGColor;
                IMGColorbehavior = new IconTintColorBehavior { TintColor = IMGColor };
                ACCColorbehavior = new IconTintColorBehavior { TintColor = ACCColor };

                // Sizes are scaled against a 420-unit-wide reference screen. A width of 840 gives
                // scale 2, so TextSize is 30 and titles are 36.
                double scale = SizeOfScreen.Width / 420;
                TextSize = Convert.ToInt32(15 * scale);
                Frame1.BackgroundColor = IMGColor;

                CreateViews(History, IMGColor, ACCColor, BackgroundColor);

                // With no history files the coloured outer frame is hidden, so an empty rounded
                // box is not shown.
                if (History.Count < 1)
                {
                    Frame1.IsVisible = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure above, including a missing History folder, ends here. The page still
                // opens, but only the views built before the error are on it.
                DisplayAlert(Translate.Get("Archief"), Translate.Get("Openen mislukt.") + Environment.NewLine + Environment.NewLine + exceptionToString.GetMessage(ex), Translate.Get("Oké"));
            }
        }

        private void CreateViews(List<string> History, Color IMGColor, Color ACCColor, Color BackColor)
        {
            foreach (var filepath in History)
            {
                var frame = new Frame
                {
                    BackgroundColor = BackColor,
                    CornerRadius = 10,
                };

                var tiledContent = new Grid
                {
                    Margin = new Thickness(5, 10)
                };
                tiledContent.RowDefinitions.Add(new RowDefinition { Height = new GridLength(20) });
                tiledContent.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                // The columns are sized 1 : 6 : 1, with the open icon on the left, the title in
                // the middle and the delete icon on the right.
                tiledContent.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(6, GridUnitType.Star) });
                tiledContent.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

                string Name = GetWorkoutname(filepath);
                Name = Encryptie.DecrypteName(Name);
                var title = new LabelFont
                {
                    Text = Name,
                    AutomationId = System.IO.Path.GetFileName(filepath).Substring(0, System.IO.Path.GetFileName(filepath).Length - 4),
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontSize = TextSize * 1.2,
                    TextColor = IMGColor,
                    FontAttributes = FontAttributes.Bold
                };
                tiledContent.Add(title, 1, 0);

                Image icon = new Image
                {
                    Source = "open_training.png",
                    HorizontalOptions = LayoutOptions.Center,
                };

                Image delete = new Image
                {
                    Source = "afvalbak.png",
                    HorizontalOptions = LayoutOptions.Center,
                };

                icon.Behaviors.Add(ACCColorbehavior);
                delete.Behaviors.Add(ACCColorbehavior);
                icon.Scale = 1;
                delete.Scale = 1;

                tiledContent.Add(icon, 0, 0);
                tiledContent.Add(delete, 2, 0);
                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.Tapped += (s, ea) =>
                {
                    DeleteHist(title.Text, title.AutomationId);
                };
                delete.GestureRecognizers.Add(tapGestureRecognizer);

                var tapGestureRecognizer1 = new TapGestureRecognizer();
                tapGestureRecognizer1.Tapped += (s, ea) =>
                {
                    // The throwaway Button only carries the file name in Text, because
                    // LoadWorkoutmain casts its sender to Button and rebuilds the path from it.
                    Button button = new Microsoft.Maui.Controls.Button
                    {
                        Text = title.AutomationId,
                    };
                    OpenHist(button, EventArgs.Empty);
                };
                icon.GestureRecognizers.Add(tapGestureRecognizer1);

                frame.Content = tiledContent;
                Stacklayout1.Children.Add(frame);
            }
        }

        private string GetWorkoutname(string filename)
        {
            string showname = "";
            try
            {
                var reader = new StreamReader(filename);
                string[] items = reader.ReadLine().Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                // The third non-empty ';' field of the first line selects the display name. Types
                // 11 and 12 use the fifth field when present. An unknown code shows the file name.
                switch (items[2])
                {
                    default:
                        showname = System.IO.Path.GetFileName(filename).Substring(0, System.IO.Path.GetFileName(filename).Length - 4);
                        break;
                    case "1":
                        showname = "KRACHTTRAINING";
                        break;
                    case "2":
                        showname = "DUO WORKOUT";
                        break;
                    case "3":
                        showname = "FUNCTIONEEL SPIEROPBOUW";
                        break;
                    case "4":
                        showname = "AFVALLEN";
                        break;
                    case "5":
                        showname = "SPIEROPBOUW";
                        break;
                    case "6":
                        showname = "SPIEROPBOUW";
                        break;
                    case "7":
                        showname = "FUNCTIONEEL SPIEROPBOUW";
                        break;
                    case "8":
                        showname = "AFVALLEN";
                        break;
                    case "9":
                        showname = "POWERLIFTING";
                        break;
                    case "10":
                        showname = "KRACHTTRAINING";
                        break;
                    case "11":
                        showname = "PERSOONLIJK PROGRAMMA";
                        if (items.Count() > 4)
                        {
                            showname = items[4];
                        }
                        break;
                    case "12":
                        showname = "PERSOONLIJK PROGRAMMA";
                        if (items.Count() > 4)
                        {
                            showname = items[4];
                        }
                        break;
                }
            }
            catch
            {
                // A missing first line or too few fields both land here and fall back to the file
                // name.
                showname = System.IO.Path.GetFileName(filename).Substring(0, System.IO.Path.GetFileName(filename).Length - 4);
            }
            return showname;
        }

        private async void RenameHist(string title)
        {
            Stacklayout1.Children.Clear();
            List<string> History = new List<string>();
            History.AddRange(Directory.GetFiles(HistoryPath));
            // This only reverses the order returned by Directory.GetFiles, with no sort first.
            History.Reverse();

            CreateViews(History, IMGColor, ACCColor, BackgroundColor);
        }

        private async void DeleteHist(string title, string fileName)
        {
            bool answer = await DisplayAlert(Translate.Get("Verwijderen"), Translate.Get("Weet je zeker dat je ") + title + Translate.Get(" wilt verwijderen?"), Translate.Get("Ja"), Translate.Get("Nee"));
            if (answer)
            {
                String path = System.IO.Path.Combine(HistoryPath, fileName + ".txt");

                // The list is rebuilt only when the file was actually found and deleted.
                if (File.Exists(path))
                {
                    File.Delete(path);
                    Stacklayout1.Children.Clear();
                    List<string> History = new List<string>();
                    History.AddRange(Directory.GetFiles(HistoryPath));
                    History.Reverse();

                    CreateViews(History, IMGColor, ACCColor, BackgroundColor);

                    // This hides the outer frame once the last entry is gone, the same way the
                    // constructor does.
                    if (History.Count < 1)
                    {
                        Frame1.IsVisible = false;
                    }
                }
            }
        }

        private int PerceivedBrightness(Color c)
        {
            // Weights of 0.299, 0.587 and 0.114 per channel, applied to squared components, give
            // perceived brightness. MAUI colour components are in the 0–1 range.
            return (int)Math.Sqrt(
            c.Red * c.Red * .299 +
            c.Green * c.Green * .587 +
            c.Blue * c.Blue * .114);
        }

        private void Button2_Clicked(object sender, EventArgs e)
        {
            string FilePathLic = System.IO.Path.Combine(DataPath, "Lic.txt");
            // This writes yesterday's date as "year;month;day;", with month and day not
            // zero-padded.
            DateTime dtVandaag = DateTime.Today - new TimeSpan(1, 0, 0, 0);
            string dateLic = dtVandaag.Year.ToString() + ";"
              + dtVandaag.Month.ToString() + ";" + dtVandaag.Day.ToString() + ";";
            File.WriteAllLines(FilePathLic, new[] { dateLic });
        }

        public HuidigeWorkout.ScreenSize GetScreenSize()
        {
            return new HuidigeWorkout.ScreenSize()
            {
                Width = this.Width,
                Height = this.Height
            };
        }

        private async void OpenHist(object sender, EventArgs e)
        {
            ImagePopUp = new Jalvino.Screens.ImagePopUp();
            // The busy popup is pushed before loading starts. Every path that reaches a removal
            // checks the stack first.
            await PopupNavigation.PushAsync(ImagePopUp, true);
            LoadWorkoutmain(sender);
        }

        private async void LoadWorkoutmain(object sender)
        {
            Workout Workout = new Workout();
            Button button = (Button)sender;
            try
            {
                // When ReadFile returns false, neither page is pushed.
                if (Workout.ReadFile(System.IO.Path.Combine(HistoryPath, button.Text + ".txt"), null))
                {
                    if (Workout.Style.Week)
                    {
                        WorkoutPage = loadweek(Workout, System.IO.Path.Combine(HistoryPath, button.Text + ".txt"), GetScreenSize());
                        Navigation.PushAsync(WorkoutPage);
                    }
                    else
                    {
#pragma warning disable CA1416 // This call site is reachable on all platforms. 'HuidigeWorkout' is unsupported on: 'ios'
                        // A single-day workout opens only Days[0], with -1 where the week view
                        // passes Days.Length.
                        WorkoutPageDay = new HuidigeWorkout(Workout.Days[0], Workout.Style, GetScreenSize(), -1, System.IO.Path.Combine(HistoryPath, button.Text + ".txt"), false);
#pragma warning restore CA1416 // This call site is reachable on all platforms. 'HuidigeWorkout' is unsupported on: 'ios'
                        await Navigation.PushAsync(WorkoutPageDay);
                    }
                    if (PopupNavigation.PopupStack.Contains(ImagePopUp))
                    {
                        PopupNavigation.RemovePageAsync(ImagePopUp, true);
                    }
                }
            }
            catch (Exception)
            {
                if (PopupNavigation.PopupStack.Contains(ImagePopUp))
                {
                    PopupNavigation.RemovePageAsync(ImagePopUp, true);
                }
                DisplayAlert("", Translate.Get("Fout bij openen training."), Translate.Get("Oké"));
            }
        }

        internal static TabbedPage loadweek(Workout Workout, string path, HuidigeWorkout.ScreenSize SizeOfScreen)
        {
            TabbedPage WorkoutPage = new TabbedPage
            {
                Title = "",
                BarBackgroundColor = Colors.White,
                BarTextColor = Colors.Black,
            };

            for (int i = 0; i < Workout.Style.Days * Workout.Style.Weeks; i++)
            {
                int day = 1 + i % Workout.Style.Days;
                // Tabs run day-first within each week. With Style.Days = 3, i = 4 gives day = 1 +
                // 4 % 3 = 2 and week = 1 + (5 - 2) / 3 = 2, so the title is "2.2". Workout.Days
                // needs at least Days * Weeks entries.
                int week = 1 + ((i + 1) - day) / Workout.Style.Days;
#pragma warning disable CA1416 // This call site is reachable on all platforms. 'HuidigeWorkout' is unsupported on: 'ios'
                HuidigeWorkout WorkoutPageweek = new HuidigeWorkout(Workout.Days[i], Workout.Style, SizeOfScreen, Workout.Days.Length, path, false);
#pragma warning restore CA1416 // This call site is reachable on all platforms. 'HuidigeWorkout' is unsupported on: 'ios'
                WorkoutPageweek.Index = i;
                WorkoutPageweek.Title = week.ToString() + "." + day.ToString();
                WorkoutPage.Children.Add(WorkoutPageweek);
            }
            // Workout.IndexOfDay must be a valid tab index, otherwise this throws into the
            // caller's catch.
            WorkoutPage.CurrentPage = WorkoutPage.Children[Workout.IndexOfDay];
            // The handler is attached only after CurrentPage is set, so the initial tab selection
            // does not write to the file. Only later tab changes are stored, in the file read.
            WorkoutPage.CurrentPageChanged += (sender, e) => WorkoutPage_CurrentPageChanged(sender, e, path);
            return WorkoutPage;
        }

        private static void WorkoutPage_CurrentPageChanged(object sender, EventArgs e, string WorkoutPath)
        {
            TabbedPage WorkoutPage = (TabbedPage)sender;
            try
            {
                if (typeof(HuidigeWorkout).Equals(WorkoutPage.CurrentPage.GetType()))
                {
#pragma warning disable CA1416 // This call site is reachable on all platforms. 'HuidigeWorkout' is unsupported on: 'ios'
                    string[] lines = File.ReadAllLines(WorkoutPath);
                    string[] WorkoutInfo = lines[0].Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    HuidigeWorkout Page = (HuidigeWorkout)WorkoutPage.CurrentPage;
                    // The last ';' field of the first line in the file is overwritten with the
                    // tab index. Empty fields were dropped by the split, so the rejoined line
                    // loses them.
                    WorkoutInfo[WorkoutInfo.Length - 1] = Page.Index.ToString();
                    lines[0] = string.Join(";", WorkoutInfo);
                    File.WriteAllLines(WorkoutPath, lines);
#pragma warning restore CA1416 // This call site is reachable on all platforms. 'HuidigeWorkout' is unsupported on: 'ios'
                    // Vibration is on unless the "Vibe" preference has been set to false.
                    if (Preferences.Get("Vibe", true))
                    {
                        Vibration.Vibrate(100);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
