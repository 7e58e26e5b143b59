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

    [Fact]
    public void WorkoutNameComesThroughEname()
    {
        var style = new Style { Ename = "KRACHTTRAINING" };
        Assert.Equal("KRACHTTRAINING", style.name);
    }

    [Fact]
    public void GetMessageListsInnerExceptions()
    {
        var ex = new Exception("buiten", new InvalidOperationException("binnen"));
        Assert.Equal("buiten" + Environment.NewLine + "binnen", new ExceptionToString().GetMessage(ex));
    }

    [Fact]
    public void LabelFontPicksTheFontOfItsStyle()
    {
        Assert.Equal("ArialB", new LabelFont().FontFamily);
        Assert.Equal("ArialI", new LabelFont(Italic: true, Bold: false).FontFamily);
        Assert.Equal("ArialBI", new LabelFont(Italic: true, Bold: true).FontFamily);
        Assert.Null(new LabelFont(Italic: false, Bold: false).FontFamily);
    }
}
