namespace Jalvino.Tests;

public class BasicsTests : Fixture
{
    [Fact]
    public void TranslateFollowsTheLanguageSetting()
    {
        Preferences.Set("Language", "Deutsch");
        Assert.Equal("Sprache", Translate.Get("Taal"));
        Preferences.Set("Language", "Svenska");
        Assert.Equal("Language", Translate.Get("Taal"));
        Assert.Equal("Onbekend", Translate.Get("Onbekend"));
        Preferences.Set("Language", "Nederlands");
        Assert.Equal("Taal", Translate.Get("Taal"));
    }

    [Fact]
    public void XamlTextsGoThroughTheConverter()
    {
        Preferences.Set("Language", "Deutsch");
        var page = new ScanLicense();
        Assert.Equal("Aktivieren Sie Ihre JalviNo Sport-App", ((Label)page.FindByName("LBLHead")).Text);
    }
}
