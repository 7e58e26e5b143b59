namespace Jalvino.Tests;

public class ActivationTests : Fixture
{
    [Fact]
    public void AnExpiredCodeDoesNotActivate()
    {
        string[] msg = null;
        var handler = new QRLicHandler();
        handler.QrResultAvailable += (s, e) => msg = (string[])s;
        handler.Run(new string('a', 205), new[,]
        {
            { "primary_color", "#00133B" }, { "secondary_color", "#13EADE" }, { "name", "TestGym" },
            { "einddatum", "2020-01-01 00" }, { "insights_access", "1" },
        });
        Assert.Equal(new[] { "Licentie", "Geldigheid van licentie is verlopen.", "Oké" }, msg);
        Assert.False(File.Exists(Path.Combine(Data, "Lic.txt")));
    }

    [Theory]
    [InlineData(true, "Licentie: De gescande QR-code is van een training of programma. Activeer eerst de app om deze te kunnen scannen.")]
    [InlineData(false, "Kan geen QR-code vinden in de foto.")]
    public void AnUploadedPhotoGoesThroughTheQrServiceToTheLicenceHandler(bool withCode, string alert)
    {
        Host.PickedFile = Photo(withCode ? TrainingCode(Server + "TestGym/Week.txt") : null);
        var page = new ScanLicense();
        Host.Show(page);
        // OpenFile's Permissions check has no stand-in on plain net10.0: start where it goes next.
        var select = new SelectQR();
        select.QrSelected += Handler(page, "SelectQR_QrSelected");
        select.QrResultAvailable += Handler(page, "SelectQR_QrResultAvailable");
        Until(() => Alerted(Translate.Get(alert)));
    }

    [Fact]
    public void TheMailPageRefusesABadAddressAndAWrongCode()
    {
        var (mail, email, code, send, verify) = Open(new Mail(true, false));
        email.Text = "geen adres";
        Host.Tap(send);
        Until(() => Alerted(Translate.Get("e-mail adres is niet geldig.")));
        email.Text = "fout@jalvino.example";
        Host.Tap(send);
        Until(() => Alerted(Translate.Get("De code is verzonden.")));
        code.Text = "000000";
        Host.Tap(verify);
        Until(() => Alerted(Translate.Get("De code komt niet overeen.")));
        Assert.False(Preferences.ContainsKey("verified_email"));
    }

    [Fact]
    public void TheRightCodeVerifiesTheAddressAndTheActivationServerRefusesIt()
    {
        string adres = Guid.NewGuid().ToString("N") + "@jalvino.example", valid = null;
        var (mail, email, code, send, verify) = Open(new Mail(true, false));
        mail.NewValidMail += (s, e) => valid = (string)s;
        mail.AcitvateCodeReady += (s, e) => Assert.Fail("activated");
        email.Text = adres;
        Host.Tap(send);
        code.Text = MailedCode(adres);
        Host.Tap(verify);
        Until(() => Alerted(Translate.Get("Het e-mail adres kan niet gekoppeld worden.")));
        Assert.Equal(adres, Preferences.Get("verified_email", ""));
        Assert.Equal(adres, valid);

        Preferences.Set("LIC_Activatie", "http://127.0.0.1:1/Activatie/");
        Host.Tap(verify);
        Until(() => Alerted(Translate.Get("Het e-mail adres kan niet gecontroleerd worden, hiervoor is internet nodig.")));
    }

    static (Mail, Entry, Entry, View, View) Open(Mail mail)
    {
        Host.Show(mail);
        var entries = mail.GetVisualTreeDescendants().OfType<Entry>().ToList();
        var frames = mail.GetVisualTreeDescendants().OfType<Frame>().ToList();
        return (mail, entries[0], entries[1], frames[0], frames[1]);
    }

    static EventHandler Handler(object page, string name) => (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), page, name);

}
