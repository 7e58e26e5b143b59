/*
 * Stores the vibration toggle and the chosen language in Preferences. A new language is saved at
 * once and then confirmed in a dialog: confirming replaces the app's main page, and cancelling
 * restores the previous language. Two flags stop the picker's own change events from prompting
 * during load or during that revert.
 */
namespace Jalvino.Screens;

public partial class Settings : ContentPage
{
	/// <summary>
	/// False while the constructor sets SelectedItem, so that first selection saves the language
	/// without prompting.
	/// </summary>
	bool done = false;
	/// <summary>
	/// Makes the handler ignore the one change event raised when a cancel reverts the picker.
	/// </summary>
	bool CancelChange = false;
	public Settings()
	{
		InitializeComponent();
		List<string> Languages = new List<string>
		{
			"Nederlands",
			"English",
			"Deutsch",
			"español",
			"français",
			"italiano",
			"polski",
			"Türkçe"
		};
		language.ItemsSource = Languages.OrderBy(q => q).ToList();
		language.SelectedItem = Preferences.Get("Language", "English");
		language.MinimumWidthRequest = 99;
		Vibe.IsChecked = Preferences.Get("Vibe", true);
		done = true;
	}

    private void Vibe_CheckedChanged(object sender, CheckedChangedEventArgs e)
    {
		Preferences.Set("Vibe", Vibe.IsChecked);
    }

    private void language_SelectedIndexChanged(object sender, EventArgs e)
    {
		if (CancelChange == true)
		{
			CancelChange = false;
			return;
		}
		// Read before the new value is saved, so a cancel can restore it.
		string currentL = Preferences.Get("Language", "English");
		Preferences.Set("Language", ((Picker)sender).SelectedItem.ToString());
		((Picker)sender).MinimumWidthRequest = ((Picker)sender).MinimumWidthRequest + 0.00001;
		if (done == true)
		{
			Restart(currentL, ((Picker)sender).SelectedItem.ToString());
		}
    }

	async void Restart(string currentL, string newL)
	{
		bool answer = await DisplayAlert(Translate.Get("Taal"), Translate.Get("Bevestig taal wijziging naar ") + newL, Translate.Get("Oké"), Translate.Get("Annuleren"));

		if (answer == true)
		{
			// If GYM.txt exists, its first line is passed to the new MainPage; otherwise MainPage
			// gets an empty string.
			string Data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Data");
			if (File.Exists(Path.Combine(Data, "GYM.txt")))
			{
				var Gym = File.ReadAllLines(Path.Combine(Data, "GYM.txt"));
				MainThread.BeginInvokeOnMainThread(() => {
					Application.Current.MainPage = new NavigationPage(new MainPage(Gym[0], false))
					{
						BarBackgroundColor = Colors.White,
						BackgroundColor = Colors.White,
						BarTextColor = Colors.Black
					};
				});
			}
			else
			{
				MainThread.BeginInvokeOnMainThread(() => {
					Application.Current.MainPage = new NavigationPage(new MainPage("", false))
					{
						BarBackgroundColor = Colors.White,
						BackgroundColor = Colors.White,
						BarTextColor = Colors.Black
					};

					NavigationPage navigationPage = new NavigationPage(new MainPage("", false));
				});
			}
		}
		else
		{
			// Set before the assignment below, because that assignment raises the change handler
			// again.
			CancelChange=true;
			Preferences.Set("Language", currentL);
			language.SelectedItem = currentL;
			language.MinimumWidthRequest = language.MinimumWidthRequest + 0.00001;
		}
	}
}
