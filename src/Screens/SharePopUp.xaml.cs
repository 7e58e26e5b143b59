/*
 * Builds a share card for the current workout day from the saved workout file, then shares the
 * card's text. The constructor loads the workout, takes the day at IndexOfDay, and fills the
 * labels with the date, the week and day numbers, and the weight moved and cardio distance for
 * that day and for all days. Moved and Distance total these figures, and Button_Clicked reads the
 * finished labels back as the shared text.
 */
using Microsoft.Maui;
using Newtonsoft.Json;
using RGPopup.Maui.Pages;
using System;


namespace Jalvino.Screens;

public partial class SharePopUp : PopupPage
{
    string LocalPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
    string DataPath;
    string WorkoutPath;

    public SharePopUp()
	{
        InitializeComponent();
        // If loading or parsing fails, the remaining labels keep their designed text.
        try
        {
            DataPath = Path.Combine(LocalPath, "Data");
            WorkoutPath = Path.Combine(DataPath, "Workout.txt");
            Workout workout = new Workout();
            workout.ReadFile(WorkoutPath);
            Day day = workout.Days[workout.IndexOfDay];

            LblDate.Text = DateTime.Today.ToString("dd-MM-yyyy");
            // Week and day come from IndexOfDay and days per week, both counted from 1.
            LblDayWeek.Text = Translate.Get("Week") + " " + (1 + workout.IndexOfDay / workout.Style.Days) + " " + Translate.Get("Dag") + " " + (1 + workout.IndexOfDay % workout.Style.Days);
            Lblexercise.Text = Moved(new[] { day }) + " " + Translate.Get("Kilogram");
            Lblcardio.Text = Distance(new[] { day }) + " " + Translate.Get("Meter");
            Lblexercisetotal.Text = Moved(workout.Days) + " " + Translate.Get("Kilogram");
            Lblcardiototal.Text = Distance(workout.Days) + " " + Translate.Get("Meter");
        }
        catch (Exception)
        {
        }
	}

    /// <summary>
    /// Used weight x sets x repetitions; a range such as "8-12" counts as its average, as in Grafiek.
    /// </summary>
    private double Moved(Day[] days)
    {
        double total = 0;
        foreach (Exercise exercise in days.SelectMany(d => d.Exercises))
        {
            string[] R = exercise.Repetitions.Split('-');
            // For example, "8-12" gives 10 repetitions, so 50 kg over 3 sets adds 1500.
            double Reps = R.Length > 1 ? (Convert.ToInt32(R[0]) + Convert.ToInt32(R[1])) / 2.0 : Convert.ToInt32(R[0]);
            if (double.TryParse(exercise.UsedWeight, out double weight))
                total += weight * exercise.Sets * Reps;
        }
        return total;
    }

    private double Distance(Day[] days)
    {
        // A cardio distance that does not parse counts as 0.
        return days.SelectMany(d => d.PreCardio.Concat(d.EndCardio)).Sum(c => double.TryParse(c.Distance, out double distance) ? distance : 0);
    }

    private async void Button_Clicked(object sender, EventArgs e)
    {
        // The card's texts, a line each; a row's two labels on one line.
        var lines = ((StackLayout)Frame_Image.Content).Children
            .Select(v => v is StackLayout row ? string.Join(" ", row.Children.Select(l => ((Label)l).Text)) : ((Label)v).Text.Trim())
            .Where(t => t.Length > 0);
        // Empty texts were dropped, so blank labels leave no empty lines.
        await Share.RequestAsync(new ShareTextRequest { Text = string.Join(Environment.NewLine, lines), Title = ((Button)sender).Text });
    }


}
