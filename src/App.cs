namespace Jalvino
{
    public class App : Application
    {
        string DataPath;
        ScanLicense ScanLicense;

        public App()
        {
            DataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Data");
            Directory.CreateDirectory(Path.Combine(DataPath, "History"));
            new Translate();

            // Lic.txt holds the licence's last day as year;month;day; that day still counts.
            bool Lic = false;
            try
            {
                string[] lines = File.ReadAllLines(Path.Combine(DataPath, "Lic.txt"))[0].Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                Lic = new DateTime(Convert.ToInt32(lines[0]), Convert.ToInt32(lines[1]), Convert.ToInt32(lines[2])) >= DateTime.Today;
            }
            catch (Exception) { }

            if (Lic)
            {
                string Gym = "";
                if (File.Exists(Path.Combine(DataPath, "GYM.txt")))
                    Gym = File.ReadAllLines(Path.Combine(DataPath, "GYM.txt"))[0];
                MainPage = Open(new MainPage(Gym, false));
            }
            else
            {
                ScanLicense = new ScanLicense();
                ScanLicense.GoToMain += (s, e) => MainThread.BeginInvokeOnMainThread(() => { MainPage = Open(new MainPage((string)s, true)); });
                ScanLicense.GoToManual += (s, e) => GoToManual(ScanLicense, ScanLicense.QRHandler_QrResultAvailable);
                MainPage = Open(ScanLicense);
            }
        }

        private NavigationPage Open(Page page)
        {
            return new NavigationPage(page)
            {
                BarBackgroundColor = Colors.White,
                BackgroundColor = Colors.White,
                BarTextColor = Colors.Black
            };
        }

        /// <summary>
        /// Asks for the activation code by hand on page; QRLicHandler's result goes to result.
        /// </summary>
        internal static async void GoToManual(Page page, EventHandler result)
        {
            string Code = await page.DisplayPromptAsync(Translate.Get("Licentie"), Translate.Get("Voer de activatiecode handmatig in."), Translate.Get("Oké"), Translate.Get("Annuleren"));
            if (!string.IsNullOrEmpty(Code))
            {
                var QRHandler = new QRLicHandler();
                QRHandler.QrResultAvailable += result;
                QRHandler.Run(Code, null);
            }
        }
    }
}
