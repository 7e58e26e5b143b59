using System.Net;
using System.Net.Mail;

namespace Jalvino
{
    public partial class Mail : ContentPage
    {
        public event EventHandler AcitvateCodeReady;
        public event EventHandler NewValidMail;

        bool Verify;
        string Code = "";
        string SendTo = "";
        CustomEntry EMail;
        CustomEntry ECode;

        public Mail(bool a, bool verify)
        {
            Verify = verify;
            BackgroundColor = Colors.White;

            EMail = new CustomEntry() { Keyboard = Keyboard.Email, TextColor = Colors.Black, BackgroundColor = Colors.White };
            ECode = new CustomEntry() { Keyboard = Keyboard.Numeric, TextColor = Colors.Black, BackgroundColor = Colors.White };

            Frame FRMSend = Knop(Translate.Get("Verstuur verificatiecode"));
            TapGestureRecognizer TGRSend = new TapGestureRecognizer();
            TGRSend.Tapped += (s, e) => SendCode();
            FRMSend.GestureRecognizers.Add(TGRSend);

            Frame FRMVerify = Knop(Translate.Get("Verifiëren"));
            TapGestureRecognizer TGRVerify = new TapGestureRecognizer();
            TGRVerify.Tapped += (s, e) => CheckCode();
            FRMVerify.GestureRecognizers.Add(TGRVerify);

            Content = new StackLayout()
            {
                Margin = new Thickness(35, 0),
                Children =
                {
                    new LabelFont() { Text = Translate.Get(verify ? "Verifieer hier uw e-mail adres" : "Activeren met e-mail adres"), TextColor = Colors.Black, HorizontalTextAlignment = TextAlignment.Center, FontSize = 28, Margin = new Thickness(0, 10) },
                    new LabelFont(false, false) { Text = Translate.Get(verify ? "Dan weten wij zeker dat u het juiste e-mail adres gebruikt" : "Gebruik deze manier van activeren enkel wanneer dit is aangegeven"), TextColor = Colors.Black, HorizontalTextAlignment = TextAlignment.Center, Margin = new Thickness(0, 0, 0, 25) },
                    new LabelFont() { Text = Translate.Get("Vul hier uw e-mail adres in:"), TextColor = Colors.Black },
                    Rand(EMail),
                    new LabelFont(false, false) { Text = Translate.Get(verify ? "Het e-mail adres wordt enkel gebruikt voor de koppeling." : "Het e-mail adres wordt enkel gebruik voor de activatie"), TextColor = Colors.Black, FontSize = 12, Margin = new Thickness(0, 0, 0, 7) },
                    FRMSend,
                    new LabelFont() { Text = Translate.Get("Jouw verificatiecode:"), TextColor = Colors.Black, Margin = new Thickness(0, 18, 0, 0) },
                    Rand(ECode),
                    FRMVerify,
                }
            };
        }

        Frame Knop(string text)
        {
            return new Frame()
            {
                BackgroundColor = Colors.Black,
                BorderColor = Colors.Black,
                CornerRadius = 6,
                Padding = new Thickness(0, 6),
                Margin = new Thickness(0, 0, 0, 7),
                Content = new LabelFont() { Text = text, TextColor = Colors.White, HorizontalTextAlignment = TextAlignment.Center, FontSize = 18 }
            };
        }

        Border Rand(View view)
        {
            return new Border() { Stroke = Colors.Black, StrokeThickness = 2, Margin = new Thickness(1, 0, 1, 7), Content = view };
        }

        async void SendCode()
        {
            string adres = (EMail.Text ?? "").Trim();
            try
            {
                if (new MailAddress(adres).Address != adres) throw new FormatException();
            }
            catch (Exception)
            {
                await DisplayAlert(Translate.Get("E-mail"), Translate.Get("e-mail adres is niet geldig."), Translate.Get("Oké"));
                return;
            }

            Code = new Random().Next(100000, 1000000).ToString();
            SendTo = adres;
            try
            {
                await Task.Run(() =>
                {
                    using SmtpClient client = new SmtpClient(Preferences.Get("MAIL_SMTP", "smtp.example"), Preferences.Get("MAIL_Port", 25));
                    client.Send(new MailMessage("noreply@jalvino.example", adres, "Jalvino Sport", Translate.Get("Jouw verificatiecode:") + " " + Code));
                });
            }
            catch (Exception)
            {
                await DisplayAlert(Translate.Get("E-mail"), Translate.Get("Het e-mail adres kan niet gecontroleerd worden, hiervoor is internet nodig."), Translate.Get("Oké"));
                return;
            }
            await DisplayAlert(Translate.Get("E-mail"), Translate.Get("De code is verzonden."), Translate.Get("Oké"));
        }

        async void CheckCode()
        {
            if (Code.Length == 0 || (ECode.Text ?? "").Trim() != Code)
            {
                await DisplayAlert(Translate.Get("E-mail"), Translate.Get("De code komt niet overeen."), Translate.Get("Oké"));
                return;
            }

            Preferences.Set("verified_email", SendTo);
            NewValidMail?.Invoke(SendTo, EventArgs.Empty);

            if (!Verify)
                Activate(SendTo);
        }

        async void Activate(string adres)
        {
            string[,] Codes2D = null;
            string fout = "";
            try
            {
                // The activation file holds a key;value line for each setting of the licence.
                string tm = await Task.Run(() => new WebClient().DownloadString(Preferences.Get("LIC_Activatie", "http://203.0.113.20/Activatie/") + adres + ".txt"));
                string[] lines = tm.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Where(l => l.Contains(';')).ToArray();
                Codes2D = new string[lines.Length, 2];
                for (int i = 0; i < lines.Length; i++)
                {
                    Codes2D[i, 0] = lines[i].Substring(0, lines[i].IndexOf(';')).Trim();
                    Codes2D[i, 1] = lines[i].Substring(lines[i].IndexOf(';') + 1).Trim();
                }
            }
            catch (WebException ex)
            {
                if ((ex.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.NotFound)
                    fout = "Het e-mail adres kan niet gekoppeld worden.";
                else
                    fout = "Het e-mail adres kan niet gecontroleerd worden, hiervoor is internet nodig.";
            }
            catch (Exception)
            {
                fout = "Het e-mail adres kan niet gekoppeld worden.";
            }

            if (Codes2D != null)
                MainThread.BeginInvokeOnMainThread(() => AcitvateCodeReady?.Invoke(Codes2D, EventArgs.Empty));
            else
                MainThread.BeginInvokeOnMainThread(async () => await DisplayAlert(Translate.Get("E-mail"), Translate.Get(fout), Translate.Get("Oké")));
        }
    }
}
