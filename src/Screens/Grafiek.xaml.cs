/*
 * Reads a workout file and charts one exercise's progress per week. The constructor loads the
 * workout, styles the page from GYM.txt and Color.txt, and lists each logged exercise name once in
 * the picker. Indexer keeps that exercise's LogGroep at the same index. Picking an item finds
 * every position in the first week with that group, then reads the same positions in each later
 * week. Those readings become labels and values for ShowData, which draws them as a line chart.
 */
using Microcharts;
using Microcharts.Maui;
using Microsoft.Maui.Graphics;
using SkiaSharp;

namespace Jalvino.Screens
{
    public partial class Grafiek : ContentPage
    {
        string LocalPath;
        string DataPath;
        string KleurPath;
        /// <summary>
        /// Position of one exercise in the first week: Day indexes workout.Days and Ex indexes that
        /// day's Exercises. The same slot in week i is Days[Day + i * Style.Days].
        /// </summary>
        public struct Location
        {
            public int Day;
            public int Ex;
        }
        /// <summary>
        /// Overwritten with workout.Style.Weeks once the file is read.
        /// </summary>
        int weeks = 6;
        Workout workout = new();
        /// <summary>
        /// Runs parallel to the picker's items, so Picker.SelectedIndex maps directly to a
        /// LogGroep.
        /// </summary>
        List<int> Indexer = new List<int>();

        public Grafiek(string path)
        {
            InitializeComponent();
            LocalPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            DataPath = Path.Combine(LocalPath, "Data");
            Microsoft.Maui.Graphics.Color KleurRust;
            Microsoft.Maui.Graphics.Color KleurSterk;

            #region gym
            // Only the first line of GYM.txt is used, and the label is left unchanged when the
            // file is absent.
            if (File.Exists(Path.Combine(DataPath, "GYM.txt")))
            {
                string[] Gegevens = File.ReadAllLines(Path.Combine(DataPath, "GYM.txt"));

                GymLabel.Text = Gegevens[0] + " - powered by Jalvino Sport";

            }
            #endregion gym

            #region kleur
            KleurPath = Path.Combine(DataPath, "Color.txt");
            // Writes a default so the read below always finds a line to parse.
            if (!File.Exists(KleurPath))
            {
                string[] Kleur = new string[1];
                Kleur[0] = "#00133B#13EADE";
                File.WriteAllLines(KleurPath, Kleur);
            }
            string[] Gegevens1 = File.ReadAllLines(KleurPath);
            // The line holds two seven-character hex colours back to back; the default
            // "#00133B#13EADE" splits into "#00133B" for text and "#13EADE" for the picker.
            KleurRust = Microsoft.Maui.Graphics.Color.FromArgb(Gegevens1[0].Substring(0, 7));
            KleurSterk = Microsoft.Maui.Graphics.Color.FromArgb(Gegevens1[0].Substring(7));


            GymLabel.BackgroundColor = Colors.Transparent;
            GymLabel.TextColor = KleurRust;
            Picker.Title = Translate.Get("Selecteer oefening");
            Picker.TextColor = KleurSterk;
            #endregion kleur

            workout.ReadFile(path);
            weeks = workout.Style.Weeks;
            List<string> Exercises = new List<string>();
            // Only the first Style.Days days are scanned. A name already listed is skipped, so
            // only its first LogGroep is kept.
            for (int j = 0; j < workout.Style.Days; j++)
            {
                for (int E = 0; E < workout.Days[j].Exercises.Length; E++)
                {
                    if (workout.Days[j].Exercises[E].Log != 0 && !Exercises.Contains(workout.Days[j].Exercises[E].Name))
                    {
                        Exercises.Add(workout.Days[j].Exercises[E].Name);
                        Indexer.Add(workout.Days[j].Exercises[E].LogGroep);
                    }
                }
            }
            Picker.ItemsSource = Exercises;
        }
        /// <summary>
        /// Labels and Values are read pairwise by index. An empty value becomes a point at 0 with
        /// value label "0"; any other value is parsed with Convert.ToSingle.
        /// </summary>
        public void ShowData(string[] Labels, string[] Values)
        {

            var entries = new ChartEntry[Labels.Length];
            for (int i = 0; i < Labels.Length; i++)
            {
                ChartEntry entry;
                if (Values[i].Length > 0)
                {
                    entry = new ChartEntry(Convert.ToSingle(Values[i]))
                    {
                        Label = Labels[i],
                        Color = SKColor.Parse("#001338")
                    };
                    entry.ValueLabel = Values[i];
                }
                else
                {
                    entry = new ChartEntry(0)
                    {
                        Label = Labels[i],
                        Color = SKColor.Parse("#001338")
                    };
                    entry.ValueLabel = 0.ToString();
                }
                entries[i] = entry;
            }


            // A new chart replaces the previous one on every call.
            var chart = new LineChart()
            {
                Entries = entries,
                LabelTextSize = 30,

            };
            Chart.Chart = chart;
        }
        private void Picker_SelectedIndexChanged(object sender, EventArgs e)
        {
            var Picker = (Picker)sender;

            List<Location> Locations = new();

            int group = Indexer[Picker.SelectedIndex];
            for (int j = 0; j < workout.Style.Days; j++)
            {
                for (int E = 0; E < workout.Days[j].Exercises.Length; E++)
                {
                    if (workout.Days[j].Exercises[E].LogGroep == group & workout.Days[j].Exercises[E].Log != 0)
                    {
                        Locations.Add(new Location { Day = j, Ex = E });
                    }
                }
            }


            string[] labels = new string[0];
            string[] values = new string[0];

            // For each week, each Location adds one point when its Log is 1 or 2 in that week.
            for (int i = 0; i < weeks; i++)
            {
                for (int j = 0; j < Locations.Count; j++)
                {
                    // Shifts the first-week day by whole weeks, so with 3 days a week, Day 1 in
                    // week i = 2 reads Days[7].
                    string Used = workout.Days[Locations[j].Day + i * workout.Style.Days].Exercises[Locations[j].Ex].UsedWeight;
                    // Log 2 plots the weight used; a week not logged yet goes to ShowData empty.
                    if (workout.Days[Locations[j].Day + i * workout.Style.Days].Exercises[Locations[j].Ex].Log == 2)
                    {
                        Array.Resize(ref labels, labels.Length + 1);
                        Array.Resize(ref values, values.Length + 1);
                        // Round-trips the text through a number, so "80.50" is stored as "80.5";
                        // empty text stays empty and ShowData draws it as 0.
                        values[values.Length - 1] = Used.Length > 0 ? Convert.ToSingle(Convert.ToDouble(Used)).ToString() : Used;
                        labels[labels.Length - 1] = " ";
                    }
                    if (workout.Days[Locations[j].Day + i * workout.Style.Days].Exercises[Locations[j].Ex].Log == 1)
                    {
                        Array.Resize(ref labels, labels.Length + 1);
                        Array.Resize(ref values, values.Length + 1);
                        // Log 1 plots volume as weight × sets × reps, so 50 with 3 sets of "8-11"
                        // gives 50 × 3 × 9.5 = 1425.
                        float Weight = Used.Length > 0 ? Convert.ToSingle(Convert.ToDouble(Used)) : 0;
                        float Sets = Convert.ToSingle(Convert.ToDouble(workout.Days[Locations[j].Day + i * workout.Style.Days].Exercises[Locations[j].Ex].Sets));
                        string[] R = workout.Days[Locations[j].Day + i * workout.Style.Days].Exercises[Locations[j].Ex].Repetitions.Split('-');
                        float Reps = 1;
                        if (R.Length > 1)
                        {
                            // The average of the range, so "8-11" gives 9.5.
                            Reps = Convert.ToSingle((Convert.ToInt32(R[0]) + Convert.ToInt32(R[1])) / 2.0);
                        }
                        else
                        {
                            // A single count such as "10" is used as is.
                            Reps = Convert.ToSingle(Convert.ToInt32(R[0]));
                        }
                        values[values.Length - 1] = Used.Length > 0 ? (Weight * Sets * Reps).ToString() : Used;
                        labels[labels.Length - 1] = " ";
                    }
                }
                // When each location added one point this week, this puts the 1-based week number
                // on the first of them. With two locations, week 2 leaves four labels and index 2
                // gets "2".
                labels[labels.Length - 1 - (Locations.Count - 1)] = (i + 1).ToString();
            }

            ShowData(labels, values);
        }
    }
}
