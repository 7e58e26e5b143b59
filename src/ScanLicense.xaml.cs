using CommunityToolkit;
using Jalvino.Screens;
using RGPopup.Maui.Pages;
using RGPopup.Maui.Services;
using Font = Microsoft.Maui.Font;

namespace Jalvino
{
    public partial class ScanLicense : ContentPage
    {
        ImagePopUp ImagePopUp;
        public event EventHandler GoToMain;
        public event EventHandler GoToManual;

        public ScanLicense()
        {
            InitializeComponent();

            var Scan = new TapGestureRecognizer(); // for scanning qr code
            Scan.Tapped += (s, e) => OpenScanpage(null, EventArgs.Empty);
            FRM1.GestureRecognizers.Add(Scan);

            var File = new TapGestureRecognizer(); // for scanning qr code
            File.Tapped += (s, e) => OpenFile();
            FRM2.GestureRecognizers.Add(File);

            var Email = new TapGestureRecognizer();
            Email.Tapped += (s, e) => OpenMail();
            FRM3.GestureRecognizers.Add(Email);



        }

        private void SelectQR_QrSelected(object sender, EventArgs e)
        {
            // The popup is kept in a field so the result handler can find it and remove it.
            ImagePopUp= new ImagePopUp();
            PopupNavigation.PushAsync(ImagePopUp);
        }

        private void SelectQR_QrResultAvailable(object sender, EventArgs e)
        {
            // sender carries the decoded text. Null means no QR code was found in the photo, and
            // "Fail-Network" marks a failed server call.
            if ((string)sender!=null )
            {
                if(((string)sender).Equals("Fail-Network"))
                    MainThread.BeginInvokeOnMainThread(async () => { await DisplayAlert(Translate.Get("Licentie"), Translate.Get("Kan geen verbinding maken met de QR-code server, controleer of er internetverbinding is."), Translate.Get("Oké")); });
                else OpenScanpage(sender, e, ((string)sender));
            }
            else MainThread.BeginInvokeOnMainThread(async () => { await DisplayAlert(Translate.Get("Licentie"), Translate.Get("Kan geen QR-code vinden in de foto."), Translate.Get("Oké")); });

            // The popup is removed only if it is still on the stack, so a popup that was already
            // closed is not removed twice.
            if (PopupNavigation.PopupStack.Contains(ImagePopUp)) PopupNavigation.RemovePageAsync(ImagePopUp); 
        }

        private async Task<bool> CheckCam()//vraag erom
        {
           
              
            // Returns true only when permission is still refused after asking, which tells the
            // caller to stop.
            if(await Permissions.CheckStatusAsync<Permissions.Camera>() != PermissionStatus.Granted)
              if(await Permissions.RequestAsync<Permissions.Camera>() != PermissionStatus.Granted)
                        return true;

            return false;
            
        }

        private async Task<bool> CheckFile()//vraag erom
        {
            
            

            if (await Permissions.CheckStatusAsync<Permissions.StorageRead>() != PermissionStatus.Granted)
                if (await Permissions.RequestAsync<Permissions.StorageRead>() != PermissionStatus.Granted)
                {
                    // On Android API 33 and later, a refused StorageRead still returns false, so
                    // the picker opens anyway.
                    if (OperatingSystem.IsAndroidVersionAtLeast(33))
                        return false;
                    return true;
                }
            return false;

        }

        private async void OpenFile()
        {
            if (await CheckFile()) return;
            SelectQR SelectQR = new SelectQR();
            SelectQR.QrSelected += SelectQR_QrSelected;
            SelectQR.QrResultAvailable += SelectQR_QrResultAvailable;
        }



        private async void OpenMail()
        {
            

            var mail = new Mail(true, false);
            mail.AcitvateCodeReady += Mail_AcitvateCodeReady;


            await Navigation.PushAsync(mail);


        }
        private void Mail_AcitvateCodeReady(object sender, EventArgs e)
        {
            var random = new Random();
            string[,] Licensevars = (string[,])sender;
            
            // Builds a 205-character string, with each character picked at random from "123abc".
            // This string takes the place of a scanned code.
            string comp = new string(Enumerable.Repeat("123abc", 205)
              .Select(s => s[random.Next(s.Length)]).ToArray());

            var QRHandler = new QRLicHandler();
            QRHandler.QrResultAvailable += QRHandler_QrResultAvailable;
            QRHandler.Run(comp, Licensevars);
        }
        

        


        /// <summary>
        /// A null sender means the user tapped the scan button, so camera permission is checked
        /// first. A picked image passes its decoded text as sender and skips that check.
        /// </summary>
        private async void OpenScanpage(object sender, EventArgs e, string QRstr = "")
        {
            if(sender == null)
                if (await CheckCam()) return;

            var Scan = new ScannerPage();
            // An empty QRstr opens the camera scanner. Any other text goes straight to
            // QRLicHandler, and the scanner page is never pushed.
            if (QRstr.Length <= 0)
                await Navigation.PushAsync(Scan);
            else
            {
                var QRHandler = new QRLicHandler();
                QRHandler.QrResultAvailable += QRHandler_QrResultAvailable;
                QRHandler.Run(QRstr, null);
            }

            Scan.OnScanResult += (Result, a) =>
            {
                if (Result != null)
                {
                    MainThread.BeginInvokeOnMainThread(async () => { Navigation.RemovePage(Scan); });
                    var QRHandler = new QRLicHandler();
                    QRHandler.QrResultAvailable += QRHandler_QrResultAvailable;
                    QRHandler.Run(Result.ToString(), null);
                   
                }
                
            };
            
        }


        /// <summary>
        /// sender is a string array. Two items mean success, and item 1 is passed to GoToMain. Four
        /// items give a two-button alert and then manual entry. Three items give a one-button
        /// alert.
        /// </summary>
        internal void QRHandler_QrResultAvailable(object sender, EventArgs e)
        {
            if (sender.GetType().Equals(typeof(string[])) & ((string[])sender).Length< 3)
            {
                GoToMain(((string[])sender)[1], new EventArgs());           
            }
            else if(((string[])sender).Length > 3)
            {
                DisplayAlert(((string[])sender)[0],((string[])sender)[1], ((string[])sender)[2], ((string[])sender)[3]);
                GoToManual(null, EventArgs.Empty);
            }
            else DisplayAlert(((string[])sender)[0], ((string[])sender)[1], ((string[])sender)[2]);
        }

        bool done = false;
        private async void ContentPage_Appearing(object sender, EventArgs e)
        {

            // Width and Height stay -1 until the first layout pass, so this loop polls every 50 ms
            // until both are measured.
            while (LBLHead.Width == -1 || IMGlogoEnd.Height == -1)
                await Task.Delay(50);

            if (!done & LBLHead.Width > 0)
            {
                await Task.Delay(50);
                done = true;
            }
        }

    }
}
