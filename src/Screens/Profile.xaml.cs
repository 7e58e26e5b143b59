using System;
using System.Linq;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Storage;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Threading.Tasks;
using RGPopup.Maui.Services;
using ZXing.Net.Maui;
using Microsoft.Maui.ApplicationModel;
using System.IO;
using System.Net.Mail;
using RestSharp;
using CommunityToolkit.Maui.Views;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;

namespace Jalvino.Screens {
    [Microsoft.Maui.Controls.Xaml.XamlCompilation(Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class Profile : ContentPage {



        public event EventHandler GoToMain;
        public event EventHandler GoToManual;

        private ImagePopUp ImagePopUp;
        

        bool done = false;
        int SelectedGender = 0;
        bool skipToggle = false;
        string LocalPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        bool saveAvailable = false;
        string DataPath;
        string KleurPath;
        string LicensePath;
        LabelFont LblGym;
        LabelFont LicTime;
        Color IMGColor;
        Color ACCColor;
        Mail mail;

        public Profile(bool ShowActivation = true) {
            InitializeComponent();

            DataPath = System.IO.Path.Combine(LocalPath, "Data");
            KleurPath = System.IO.Path.Combine(DataPath, "Color.txt");

            string[] lines = File.ReadAllLines(KleurPath);

            if (Microsoft.Maui.Graphics.Color.FromArgb(lines[0].Substring(7)).ToRgbaHex() == Colors.White.ToRgbaHex()) {
                lines[0] = lines[0].Substring(0, 7) + "#000000";
                File.WriteAllLines(KleurPath, new string[] { lines[0] });
            }

            IMGColor = Microsoft.Maui.Graphics.Color.FromArgb(lines[0].Substring(0, 7));
            ACCColor = Microsoft.Maui.Graphics.Color.FromArgb(lines[0].Substring(7));

            // bio mail
            string TempMAil = Preferences.Get("verified_email", "");

            // Runs off the UI thread, so OpenProfile must send every control update to the main
            // thread. Until it finishes, saveAvailable stays false.
            Task.Run(async () => {
                await OpenProfile(TempMAil);
            });

            // layout
            IMGlogo.Source = "evterenlogozwart.png";
            IMGlogoEnd.Source = "atevterenapp.png";
            // When false, the licence labels are never created and LicensePath stays unset.
            ActiovationStack.IsVisible = ShowActivation;

            // knoppen 
            TapGestureRecognizer TGR1 = new TapGestureRecognizer();
            TGR1.Tapped += (s, e) => OpenScanpage(null, null);
            FRM1.GestureRecognizers.Add(TGR1);

            TapGestureRecognizer TGR2 = new TapGestureRecognizer();
            TGR2.Tapped += (s, e) => OpenFile();
            FRM2.GestureRecognizers.Add(TGR2);

            TapGestureRecognizer TGR3 = new TapGestureRecognizer();
            TGR3.Tapped += (s, e) => OpenMail();
            FRM3.GestureRecognizers.Add(TGR3);

            TapGestureRecognizer TGRS1 = new TapGestureRecognizer();
            TGRS1.Tapped += (s, e) => closeAndSave();
            FRMS1.GestureRecognizers.Add(TGRS1);

            TapGestureRecognizer TGRB1 = new TapGestureRecognizer();
            TGRB1.Tapped += (s, e) => setGender(1);
            FRMB1.GestureRecognizers.Add(TGRB1);

            TapGestureRecognizer TGRB2 = new TapGestureRecognizer();
            TGRB2.Tapped += (s, e) => setGender(2);
            FRMB2.GestureRecognizers.Add(TGRB2);

            TapGestureRecognizer TGRB3 = new TapGestureRecognizer();
            TGRB3.Tapped += (s, e) => setGender(3);
            FRMB3.GestureRecognizers.Add(TGRB3);

            TapGestureRecognizer TGRS2 = new TapGestureRecognizer();
            TGRS2.Tapped += (s, e) => deleteProfile();
            FRMS2.GestureRecognizers.Add(TGRS2);

            TapGestureRecognizer TGRS3 = new TapGestureRecognizer();
            // EEmail is read-only and input-transparent, so taps fall through to StackMail. That
            // opens Mail in verify mode instead of editing the address.
            TGRS3.Tapped += (s, e) => OpenMail(true);
            StackMail.GestureRecognizers.Add(TGRS3);

            // contracten
            if (ShowActivation) {
                LicensePath = System.IO.Path.Combine(DataPath, "Lic.txt");
                string licDateTime = Translate.Get("Geen geldige licentie.");
                string licGym = "";
                if (System.IO.File.Exists(LicensePath)) {
                    // Expects year;month;day on the first line. Empty parts are removed, so
                    // anything other than three parts counts as no licence. Non-numeric parts or
                    // an impossible date throw.
                    string[] lines2 = System.IO.File.ReadAllLines(LicensePath)[0].Split(new string[]{ ";"}, StringSplitOptions.RemoveEmptyEntries);
                    if (lines2.Length == 3) {
                        DateTime dateTime = new DateTime(Convert.ToInt32(lines2[0]), Convert.ToInt32(lines2[1]), Convert.ToInt32(lines2[2]));
                        // Uses the day text as stored, so a leading zero stays visible.
                        licDateTime = lines2[2] + " " + dateTime.ToString("MMMM") + " " + dateTime.Year.ToString();
                        // GYM.txt is read only when the licence line has three parts, and it must
                        // then exist.
                        licGym = System.IO.File.ReadAllLines(System.IO.Path.Combine(DataPath, "GYM.txt"))[0];
                    }
                }

                LblGym = new LabelFont() {
                    Text = licGym,
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = TextAlignment.Center,
                    TextColor = Colors.Black,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    FontSize = 18,
                    Margin = new Thickness(4, 0, 4, 0)
                };

                LicTime = new LabelFont() {
                    Text = licDateTime,
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = TextAlignment.Center,
                    TextColor = Colors.Black,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    FontSize = 18,
                    Margin = new Thickness(4, 0, 4, 0)
                };

                PV1.BackgroundColor = Colors.Transparent;
                PV1.Border = new PancakeView.Border() {
                    Color = Colors.Black, Thickness = 2
                };
                PV1.CornerRadius = 12;
                PV1.Padding = new Thickness(6);
                PV1.Content = LblGym;

                PV2.BackgroundColor = Colors.Transparent;
                PV2.Border = new PancakeView.Border() {
                    Color = Colors.Black, Thickness = 2
                };
                PV2.CornerRadius = 12;
                PV2.Padding = new Thickness(6);
                PV2.Content = LicTime;
            }

            // save color
            if (DeviceInfo.Platform == DevicePlatform.Android) {
                SAnon.OnColor = Colors.LightGreen;
                SAnon.ThumbColor = IMGColor;
            }

            // anonymously profile
            if (Preferences.Get("Annon_Actif", false)) { 
                InfoStack.IsVisible = false;
                SAnon.IsToggled = true;
                DelSaveStack.IsVisible = false;
                NavigationPage.SetHasBackButton(this, true);
            }
        }

        private void SelectQR_QrSelected(object sender, EventArgs e) {
            ImagePopUp = new ImagePopUp();
            PopupNavigation.PushAsync(ImagePopUp, true);
        }

        /// <summary>
        /// sender carries the result string. Null means no QR code was found in the image, and
        /// "Fail-Network" means the QR server could not be reached.
        /// </summary>
        private void SelectQR_QrResultAvailable(object sender, EventArgs e) {
            if(sender != null) {
                if (((string)sender).Equals("Fail-Network")) {
                    Device.BeginInvokeOnMainThread(async () =>  {
                        await DisplayAlert(Translate.Get("Licentie"), Translate.Get("Kan geen verbinding maken met de QR-code server, controleer of er internetverbinding is."), Translate.Get("Oké"));
                    });
                } else { 
                    // A non-null sender makes OpenScanpage skip the camera check and run the
                    // handler on this string directly.
                    OpenScanpage(sender, e, (string)sender);
                }
            } else {
                Device.BeginInvokeOnMainThread(async () => {
                    await DisplayAlert(Translate.Get("Licentie"), Translate.Get("Kan geen QR-code vinden in de foto."), Translate.Get("Oké"));
                });
            }

            // The popup is removed only while it is still on the popup stack.
            if (PopupNavigation.PopupStack.Contains(ImagePopUp)) {
                PopupNavigation.RemovePageAsync(ImagePopUp, true);
            }
        }

        /// <summary>
        /// Returns true when the permission is denied, meaning the caller must stop.
        /// </summary>
        async Task<bool> CheckCam() {
            if (await Permissions.CheckStatusAsync<Permissions.Camera>() != PermissionStatus.Granted)
                if (await Permissions.RequestAsync<Permissions.Camera>() != PermissionStatus.Granted)
                    return true;
            return false;
        }

        async Task<bool> CheckFile() {
            if (await Permissions.CheckStatusAsync<Permissions.StorageRead>() != PermissionStatus.Granted)
                if (await Permissions.RequestAsync<Permissions.StorageRead>() != PermissionStatus.Granted)
                    return true;
            return false;
        }

        async void OpenFile() {
            if (await CheckFile()) { return; }

            var selectQR = new SelectQR();
            selectQR.QrSelected += SelectQR_QrSelected;
            selectQR.QrResultAvailable += SelectQR_QrResultAvailable;
        }

        async void OpenMail(bool Verify = false) {
            mail = new Mail(true, Verify);
            mail.AcitvateCodeReady += Mail_AcitvateCodeReady;
            mail.NewValidMail += Mail_NewValidMail;
            await Navigation.PushAsync(mail);
        }

        private void Mail_NewValidMail(object sender, EventArgs e) {
            try {
                Device.BeginInvokeOnMainThread(() => {
                    // sender is the verified address. The Mail page is then removed from the
                    // stack.
                    EEmail.Text = (string)sender;
                });

                if (Navigation.NavigationStack.Contains(mail)) {
                    Navigation.RemovePage(mail);
                }
            }
            catch (Exception) { }
        }

        private void Mail_AcitvateCodeReady(object sender, EventArgs e) {
            Random random = new Random();
            // sender must be the string[,] raised by Mail. It is passed on unchanged together with
            // the generated string.
            string[,] info = (string[,])sender;

            QRLicHandler handler = new QRLicHandler();
            handler.QrResultAvailable += QRHandler_QrResultAvailable;
            // Builds a 205-character string in which each character is picked at random from
            // "123abc".
            handler.Run(new string(Enumerable.Repeat("123abc", 205)
              .Select(s => s[random.Next(s.Length)]).ToArray()), info);
        }

        async void OpenScanpage(object sender, EventArgs e, string QRstr = "") {
            // A null sender means a tap on the scan button, and only that path needs the camera.
            if(sender == null) {
                if (await CheckCam()) { return; }
            }

            ScannerPage Scan = new ScannerPage();

            if (QRstr.Length <= 0)
                 await Navigation.PushAsync(Scan);
            else {
                QRLicHandler handler = new QRLicHandler();
                handler.QrResultAvailable += QRHandler_QrResultAvailable;
                handler.Run(QRstr);
            }

            Scan.OnScanResult += delegate (object Result, EventArgs args) {
                if (Result != null) {
                    // Navigation changes must run on the main thread.
                    MainThread.BeginInvokeOnMainThread(async () => { Navigation.RemovePage(Scan); });
                    QRLicHandler handler = new QRLicHandler();
                    handler.QrResultAvailable += QRHandler_QrResultAvailable;
                    handler.Run(Result.ToString());
                }
            };
        }

        internal void QRHandler_QrResultAvailable(object sender, EventArgs e) {
            // sender must be a string array. Fewer than three entries means success and closes the
            // mail page. Otherwise the entries are the alert title, message and button texts.
            if (sender.GetType().Equals(typeof(string[])) & ((string[])sender).Length < 3) { 
                if (Navigation.NavigationStack.Contains(mail)) {
                    Navigation.RemovePage(mail);
                }
            } else {
                // show error
                if (((string[])sender).Length > 3) {
                    // Four entries mean title, message, accept and cancel. GoToManual is then
                    // raised: the menu that opens Profile has App ask for the code by hand.
                    DisplayAlert(((string[])sender)[0], ((string[])sender)[1], ((string[])sender)[2], ((string[])sender)[3]);
                    GoToManual(null, EventArgs.Empty);
                } else {
                    DisplayAlert(((string[])sender)[0], ((string[])sender)[1], ((string[])sender)[2]);
                }
            }
        }

        private async Task OpenProfile(string TempMAil) {
            if (Preferences.Get("Annon_Actif", false)) {
                saveAvailable = true;
                return;
            }

            try {
                if (TempMAil.Length > 0) {
                    string strr;
                    Insight_API insight_API = new Insight_API(false);
                    if (insight_API.newBioAvailable(TempMAil, out strr)) {
                        Preferences.Set("BioProfile", strr);
                    }
                }

                // "a" marks a missing key. Any other value must be BioProfile JSON, or
                // deserialising throws into the catch below.
                string strResult = Preferences.Get("BioProfile", "a");
                if (strResult != null && strResult != "a") {
                    BioProfile bioProfile = JsonConvert.DeserializeObject<BioProfile>(strResult);
                    Device.BeginInvokeOnMainThread(() => {
                        var originalThreadCurrentCulture = CultureInfo.DefaultThreadCurrentCulture;
                        CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("nl-NL");
                        // saveProfile stores the birthday as dd-MM-yyyy, so parsing must read the
                        // day first.
                        DPBirthday.Date = DateTime.Parse(bioProfile.Birthday);
                        CultureInfo.DefaultThreadCurrentCulture = originalThreadCurrentCulture;

                        EName.Text = bioProfile.Name;
                        ESurname.Text = bioProfile.Surname;
                        setGender(bioProfile.Gender);
                    });
                }

                if (TempMAil.Length > 0) {
                    Device.BeginInvokeOnMainThread(() => {
                        EEmail.Text = TempMAil;
                    });
                }

                // Set on every path, including the catch, so a failed load still lets Save store
                // whatever the form holds.
                saveAvailable = true;
                await Task.Delay(1);
            }
            catch (Exception) {
                saveAvailable = true;
            }
        }

        async void ContentPage_Appearing(object sender, EventArgs e) {

        }

        void saveProfile() {
            Preferences.Set("Del_No_Internet", false);
            BioProfile curBio = new BioProfile();

            try { 
                curBio = JsonConvert.DeserializeObject<BioProfile>(Preferences.Get("BioProfile", ""));
            } catch { }


            // save anon
            Preferences.Set("Annon_Actif", SAnon.IsToggled);

            if (SAnon.IsToggled && !Preferences.ContainsKey("Annon_NR")) {
                // The timestamp text is 27 characters long, so shortenNRToAlphabet turns it into
                // five letters. The number is created only once and is then reused for every later
                // anonymous save.
                Preferences.Set("Annon_NR", shortenNRToAlphabet(DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss-fffffff")));
            }

            if (SAnon.IsToggled) {
                curBio = new BioProfile {
                    Birthday = "01-01-1800",
                    Email = "anonymous" + Preferences.Get("Annon_NR", "") + "@Evteren.example",
                    Name = "anonymous",
                    Surname = Preferences.Get("Annon_NR", ""),
                    Gender = 0
                };
            } else {

                // save normal
                curBio = new BioProfile {
                    Birthday = DPBirthday.Date.Value.ToString("dd-MM-yyyy"),
                    Email = EEmail.Text,
                    Name = EName.Text,
                    Surname = ESurname.Text,
                    Gender = SelectedGender
                };

            }

            // init
            string NewBio = JsonConvert.SerializeObject(curBio);

            // cancel save if unchanged
            if(NewBio == Preferences.Get("BioProfile", "")) { return; }

            Preferences.Set("BioProfile", NewBio);

            // save online
            Insight_API insight_API = new Insight_API(false);
            insight_API.putSporter(curBio.Name + " " + curBio.Surname, curBio);
        }

        async void deleteProfile(bool dontask = false) {
            bool doDel = false;
            if (dontask) { doDel = true;} else {
                doDel = await DisplayAlert(Translate.Get("Profiel verwijderen"),
                    Translate.Get("Als u uw profile wilt verwijderen klik dan op verwijderen, hierna is het niet meer mogelijk om je gegevens te bekijken of om opgeslagen trainingen op te halen."),
                    Translate.Get("Verwijderen"), Translate.Get("Annuleren"));
            }

            if (doDel) {
                skipToggle = true;
                // Setting the switch runs anonymously_Toggled, which hides and clears the form.
                // skipToggle stops it from asking a second time.
                SAnon.IsToggled = true;

                Insight_API insight_API = new Insight_API(false);
                insight_API.deleteSporter("-1");
            }
        }

        private string shortenNRToAlphabet(string NR) {
            try {
                string FinalNR = "";
                // Reads whole blocks of five characters and drops the remainder. Dashes fail
                // TryParse and add nothing. For example, block "12-34" sums to 1+2+3+4 = 10, which
                // gives 'k'.
                for (int i = 0; i < NR.Length / 5; i++) {
                    int sum = 0;
                    foreach (char digit in NR.Substring(i * 5, 5).ToCharArray()) {
                        int value;
                        if (Int32.TryParse(digit.ToString(), out value)) {
                            sum = sum + value;
                        }
                    }

                    // Five digits add up to at most 45, so the index always stays inside these 52
                    // letters.
                    string character = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
                    FinalNR = FinalNR + character.Substring(sum, 1);
                }

                return FinalNR;
            }
            catch (Exception) { }
            return "";
        }

        void setGender(int Selected) {
            // Tapping the selected gender again clears the choice to 0. Values 3 to 6 all
            // highlight the third button.
            if (Selected == SelectedGender) { Selected = 0; }

            SelectedGender = Selected;

            switch (Selected) {
                case 0:
                default:
                    FRMB1.BackgroundColor = Colors.White;
                    FRMB2.BackgroundColor = Colors.White;
                    FRMB3.BackgroundColor = Colors.White;

                    LBLBTNB1.TextColor = Colors.Black;
                    LBLBTNB2.TextColor = Colors.Black;
                    LBLBTNB3.TextColor = Colors.Black;
                    break;
                case 1:
                    FRMB1.BackgroundColor = Colors.Black;
                    FRMB2.BackgroundColor = Colors.White;
                    FRMB3.BackgroundColor = Colors.White;

                    LBLBTNB1.TextColor = Colors.White;
                    LBLBTNB2.TextColor = Colors.Black;
                    LBLBTNB3.TextColor = Colors.Black;
                    break;
                case 2:
                    FRMB1.BackgroundColor = Colors.White;
                    FRMB2.BackgroundColor = Colors.Black;
                    FRMB3.BackgroundColor = Colors.White;

                    LBLBTNB1.TextColor = Colors.Black;
                    LBLBTNB2.TextColor = Colors.White;
                    LBLBTNB3.TextColor = Colors.Black;
                    break;
                case 3:
                case 4:
                case 5:
                case 6:
                    FRMB1.BackgroundColor = Colors.White;
                    FRMB2.BackgroundColor = Colors.White;
                    FRMB3.BackgroundColor = Colors.Black;

                    LBLBTNB1.TextColor = Colors.Black;
                    LBLBTNB2.TextColor = Colors.Black;
                    LBLBTNB3.TextColor = Colors.White;
                    break;
            }
        }

        public interface IGetTracking {
            bool checkTracking();
            bool AskTracking();
        }
        public static async Task<bool> AskTrackingAsync() {
            return true;
        }
        
        public static async Task<bool> CheckTrackingAsync() {
            return true;
        }

        async void closeAndSave() {
            // check free
            if (DeviceInfo.Platform == DevicePlatform.iOS) {
                bool IsAllowed = false;
                // A missing key means the first run, and only then is the tracking question asked.
                // The flag is stored as true afterwards.
                bool isNotFist = Preferences.ContainsKey("notFirstScantracking");
                if (isNotFist) { isNotFist = Preferences.Get("notFirstScantracking", true); }

                if (!isNotFist) {
                    // ask permission
                    IsAllowed = await AskTrackingAsync();
                } else {
                    IsAllowed = await CheckTrackingAsync();
                }

                if (!Preferences.Get("notFirstScantracking", false)) {
                    Preferences.Set("notFirstScantracking", true);
                }

                // Annon_Actif is set before the switch, so anonymously_Toggled finds it already
                // true and skips its confirmation.
                if (!IsAllowed) {
                    Preferences.Set("Annon_Actif", true);
                    SAnon.IsToggled = true;

                    DisplayAlert(Translate.Get("Account"), Translate.Get("Tracking is niet toegestaan. Om dit toe te staan ga naar instellingen en zoek naar de app JalviNo Sport, zet daar \"Sta tracking toe\" aan."), Translate.Get("Oké"));
                    return;
                }
            }

            // error check
            if (EName.Text != null) {
                if (EName.Text.Length < 2) { 
                    await DisplayAlert(Translate.Get("Account"), Translate.Get("Om het profiel aan te maken is het nodig om een naam in te vullen."), Translate.Get("Oké")); 
                    return; }
            }
            else { 
                await DisplayAlert(Translate.Get("Account"), Translate.Get("Om het profiel aan te maken is het nodig om een naam in te vullen."), Translate.Get("Oké")); 
                return; }

            if (ESurname.Text != null) {
                if (ESurname.Text.Length < 2) { 
                    await DisplayAlert(Translate.Get("Account"), Translate.Get("Om het profiel aan te maken is het nodig om een achternaam in te vullen."), Translate.Get("Oké")); 
                    return; }
            }
            else { 
                await DisplayAlert(Translate.Get("Account"), Translate.Get("Om het profiel aan te maken is het nodig om een achternaam in te vullen."), Translate.Get("Oké")); 
                return; }

            if (EEmail.Text != null) {
                if (!EEmail.Text.Contains("@")) { 
                    await DisplayAlert(Translate.Get("Account"), Translate.Get("Om het profiel aan te maken is het nodig om een e-mail in te vullen."), Translate.Get("Oké")); 
                    return; }
            }
            else { 
                await DisplayAlert(Translate.Get("Account"), Translate.Get("Om het profiel aan te maken is het nodig om een e-mail in te vullen."), Translate.Get("Oké")); 
                return; }

            if (SelectedGender < 1) {
                await DisplayAlert(Translate.Get("Account"), Translate.Get("Om het profiel aan te maken is het nodig om een geslacht te selecteren."), Translate.Get("Oké")); return; 
            }

            // If the profile has not finished loading, the page closes without saving.
            if (saveAvailable) {
                saveProfile();
            }

            Navigation.PopAsync();
        }

        
        async void anonymously_Toggled(object sender, ToggledEventArgs e) {
            // skipToggle suppresses the confirmation for one Toggled event. deleteProfile sets it
            // before turning the switch on.
            if (skipToggle) { skipToggle = false; } else {

                // check perm
                if (SAnon.IsToggled && !Preferences.Get("Annon_Actif", false)) {
                    // Writing the answer back re-raises Toggled. With the switch then off, the
                    // nested call skips this question and clears the form.
                    SAnon.IsToggled = await DisplayAlert(Translate.Get("Profiel verwijderen"),
                        Translate.Get("Als u uw profile wilt verwijderen klik dan op verwijderen, hierna is het niet meer mogelijk om je gegevens te bekijken of om opgeslagen trainingen op te halen."),
                        Translate.Get("Verwijderen"), Translate.Get("Annuleren"));
                }
            }
            

            InfoStack.IsVisible = !SAnon.IsToggled;
            DelSaveStack.IsVisible = !SAnon.IsToggled;
            // The back button is shown only in anonymous mode, when the Save and Delete bar is
            // hidden. OnBackButtonPressed relies on this to decide whether to pop.
            NavigationPage.SetHasBackButton(this, SAnon.IsToggled);

            // clear
            try {
                Device.BeginInvokeOnMainThread(() => {
                    EEmail.Text = "";

                    // Day and month are both 01, so this parses the same whatever the culture's
                    // day/month order.
                    DPBirthday.Date = DateTime.Parse("01-01-2000").Date;

                    EName.Text = "";
                    ESurname.Text = "";
                    SelectedGender = 0;
                    setGender(0);
                });
            }
            catch (Exception) { }

            // save if not cancel
            if (SAnon.IsToggled) {
                // Deletes the online profile first, then stores the anonymous placeholder profile
                // locally and uploads it.
                deleteProfile(true);
                saveProfile();
            }
        }

        private void ContentPage_Disappearing(object sender, EventArgs e) {

        }

        /// <summary>
        /// Always returns true, so the system back action never pops by itself. Outside anonymous
        /// mode this page is left through Save.
        /// </summary>
        protected override bool OnBackButtonPressed() {
            if (NavigationPage.GetHasBackButton(this)) { Navigation.PopAsync(); }
            return true;
        }
    }
}
