using Jalvino.Screens;
using RGPopup.Maui.Services;

namespace Jalvino
{
    public partial class HuidigeWorkout : ContentPage
    {
        public struct ScreenSize
        {
            public double Height;
            public double Width;
        }

        public int Index;

        Style Style;
        ScreenSize SizeOfScreen;
        string WorkoutPath;
        string DataPath;
        int TextSize;
        Color IMGColor;
        Color ACCColor;

        public HuidigeWorkout(Day day, Style style, ScreenSize screenSize, int daysLength, string path, bool archive)
        {
            Style = style;
            SizeOfScreen = screenSize;
            WorkoutPath = path;
            DataPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Data");
            string KleurPath = System.IO.Path.Combine(DataPath, "Color.txt");
            if (!File.Exists(KleurPath))
            {
                File.WriteAllLines(KleurPath, new[] { "#00133B#13EADE" });
            }
            string[] Kleur = File.ReadAllLines(KleurPath);
            IMGColor = Color.FromArgb(Kleur[0].Substring(0, 7));
            ACCColor = Color.FromArgb(Kleur[0].Substring(7));
            TextSize = Convert.ToInt32(15 * SizeOfScreen.Width / 420);

            StackLayout stack = new StackLayout { Padding = new Thickness(5, 10) };
            // item counts pre-cardio, exercises and end-cardio together, as the day's lines in the file.
            int item = 0;
            for (int y = 0; y < day.PreCardio.Length; y++)
                stack.Children.Add(CardioView(day.PreCardio[y], item++, y, "p"));
            for (int y = 0; y < day.Exercises.Length; y++)
            {
                Exercise exercise = day.Exercises[y];
                Frame frame = ItemView(exercise.Name);
                StackLayout view = (StackLayout)frame.Content;
                view.Children.Add(Text(Translate.Get("Sets") + ": " + exercise.Sets));
                view.Children.Add(Text(Translate.Get("Herhalingen") + ": " + exercise.Repetitions));
                view.Children.Add(Text(Translate.Get("Adviesgewicht") + ": " + exercise.Advice + " " + Translate.Get("Kilogram")));
                if (exercise.Log != 0)
                    view.Children.Add(LogEntry(Translate.Get("Gebruikt gewicht"), exercise.UsedWeight, item));
                view.Children.Add(Buttons(exercise.Name, item++, y, ""));
                stack.Children.Add(frame);
            }
            for (int y = 0; y < day.EndCardio.Length; y++)
                stack.Children.Add(CardioView(day.EndCardio[y], item++, y, "e"));

            Frame share = new Frame { BackgroundColor = IMGColor, CornerRadius = 10, HorizontalOptions = LayoutOptions.Center, Content = new Image { Source = "delen.png", HeightRequest = 30 } };
            var tapShare = new TapGestureRecognizer();
            tapShare.Tapped += (s, e) =>
            {
                PopupNavigation.PushAsync(new SharePopUp());
            };
            share.GestureRecognizers.Add(tapShare);
            // The share card tells the current programme's stored day, the open tab of its pages.
            if (WorkoutPath == System.IO.Path.Combine(DataPath, "Workout.txt"))
                stack.Children.Add(share);

            Content = new ScrollView { Content = stack };
        }

        private View CardioView(Cardio cardio, int item, int y, string kind)
        {
            Frame frame = ItemView(cardio.Name);
            StackLayout view = (StackLayout)frame.Content;
            view.Children.Add(Text(Translate.Get("Tijd") + ": " + cardio.Time + " " + Translate.Get("Minuten")));
            if (cardio.Log != 0)
                view.Children.Add(LogEntry(Translate.Get("Afstand"), cardio.Distance, item));
            else
                view.Children.Add(Text(Translate.Get("Afstand") + ": " + cardio.Distance + " " + Translate.Get("Meter")));
            view.Children.Add(Buttons(cardio.Name, item, y, kind));
            return frame;
        }

        private Frame ItemView(string name)
        {
            StackLayout view = new StackLayout();
            view.Children.Add(new LabelFont { Text = name, FontSize = TextSize * 1.2, TextColor = IMGColor, FontAttributes = FontAttributes.Bold });
            return new Frame { BackgroundColor = Colors.White, BorderColor = IMGColor, CornerRadius = 10, Margin = new Thickness(0, 5), Content = view };
        }

        private LabelFont Text(string text)
        {
            return new LabelFont(false, false) { Text = text, FontSize = TextSize, TextColor = Colors.Black };
        }

        private View LogEntry(string text, string value, int item)
        {
            Entry entry = new Entry { Text = value, Keyboard = Keyboard.Numeric, FontSize = TextSize, WidthRequest = 100 };
            entry.Completed += (s, e) => SaveLog(item, entry.Text);
            return new StackLayout { Orientation = StackOrientation.Horizontal, Children = { Text(text + ": "), entry } };
        }

        private View Buttons(string name, int item, int y, string kind)
        {
            StackLayout buttons = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.End };
            Frame note = Button(Translate.Get("Notitie"));
            var tapNote = new TapGestureRecognizer();
            tapNote.Tapped += (s, e) =>
            {
                string NotePath = System.IO.Path.Combine(DataPath, "Note" + Workout.Trainingnumber(File.ReadAllLines(WorkoutPath), Style.name) + ".txt");
                // The note file holds the items of the first week's days, with one line between days.
                int day = Index % Style.Days;
                PopupNavigation.PushAsync(new ImagePopUp(Style.DaysLenght.Take(day).Sum() + day + item, NotePath, name, TextSize, Style.DaysLenght));
            };
            note.GestureRecognizers.Add(tapNote);
            buttons.Children.Add(note);

            Frame video = Button(Translate.Get("Video"));
            var tapVideo = new TapGestureRecognizer();
            tapVideo.Tapped += (s, e) =>
            {
                Navigation.PushAsync(new Video(new Video.ScreenSize { Height = SizeOfScreen.Height, Width = SizeOfScreen.Width }, Index + ";" + y, Style.Week, kind));
            };
            video.GestureRecognizers.Add(tapVideo);
            buttons.Children.Add(video);
            return buttons;
        }

        private Frame Button(string text)
        {
            return new Frame { BackgroundColor = ACCColor, CornerRadius = 10, Padding = new Thickness(10, 5), Content = new LabelFont { Text = text, FontSize = TextSize, TextColor = Colors.White } };
        }

        private void SaveLog(int item, string value)
        {
            try
            {
                // The header (and a week's Progression line), then per earlier day its "$@$" line and items.
                string[] lines = File.ReadAllLines(WorkoutPath);
                int line = (Style.Week ? 2 : 1) + Style.DaysLenght.Take(Index).Sum() + Index + 1 + item;
                string[] fields = lines[line].Split(';');
                fields[6] = "$" + value + "$";
                lines[line] = string.Join(";", fields);
                File.WriteAllLines(WorkoutPath, lines);
            }
            catch (Exception)
            {
                DisplayAlert("", Translate.Get("Opslaan mislukt."), Translate.Get("Oké"));
            }
        }
    }
}
