using System.Net;
using System.Net.Http.Json;
using System.Reflection;
using System.Text;
using System.Text.Json.Nodes;
using Jalvino.Screens;
using Newtonsoft.Json;

namespace Jalvino.Tests;

public class ProfileTests : Fixture
{
    readonly string email = Guid.NewGuid().ToString("N") + "@jalvino.example";

    public ProfileTests()
    {
        Write("Color.txt", "#00133B#13EADE");
        Write("GYM.txt", "TestGym");
    }

    Profile Open()
    {
        var page = new Profile(false);
        Host.Show(page);
        var ready = typeof(Profile).GetField("saveAvailable", BindingFlags.Instance | BindingFlags.NonPublic);
        Until(() => (bool)ready.GetValue(page));
        return page;
    }

    static HttpClient Client()
    {
        var client = new HttpClient();
        client.DefaultRequestHeaders.Add("Authorization", "Bearer YOUR_API_TOKEN");
        return client;
    }

    JsonNode Sporter()
    {
        using var response = Client().GetAsync(Server + "api/sporters?sporter_email_address=" + email + "&show_content=true").Result;
        return response.StatusCode == HttpStatusCode.OK ? JsonNode.Parse(response.Content.ReadAsStringAsync().Result) : null;
    }

    void PutSporter()
    {
        var client = Client();
        var gym = JsonNode.Parse(client.GetStringAsync(Server + "api/gyms?gym_name=TestGym").Result);
        var bio = new BioProfile { Name = "Zoë", Surname = "Pieters", Email = email, Birthday = "15-03-1990", Gender = 2 };
        client.PutAsJsonAsync(Server + "api/sporters", new
        {
            sporter_name = "Zoë Pieters", gym_id = (int)gym["gym_id"], sporter_email_address = email,
            bio_content = Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(bio))),
        }).Result.EnsureSuccessStatusCode();
        Preferences.Set("verified_email", email);
        Preferences.Set("API_S_UT", "2000-01-01T00:00:00Z");
    }

    [Fact]
    public void SaveIsRefusedWithoutANameAndASavedProfileReachesTheGymService()
    {
        var page = Open();
        Host.Tap(page.FindByName<Frame>("FRMS1"));
        Until(() => Alerted(Translate.Get("Om het profiel aan te maken is het nodig om een naam in te vullen.")));
        Assert.Null(Sporter());

        page.FindByName<Entry>("EName").Text = "Zoë";
        page.FindByName<Entry>("ESurname").Text = "Jansen";
        page.FindByName<Entry>("EEmail").Text = email;
        Host.Tap(page.FindByName<Frame>("FRMB1"));
        Host.Tap(page.FindByName<Frame>("FRMS1"));
        Until(() => (string)Sporter()?["sporter_name"] == "Zoë Jansen");
        var bio = JsonConvert.DeserializeObject<BioProfile>(Encoding.UTF8.GetString(Convert.FromBase64String((string)Sporter()["bio_content"])));
        Assert.Equal((1, "Zoë"), (bio.Gender, bio.Name));
    }

    [Fact]
    public void ANewerProfileOnTheGymServiceFillsTheForm()
    {
        PutSporter();
        var page = Open();
        Assert.Equal("Zoë", page.FindByName<Entry>("EName").Text);
        Assert.Equal("Pieters", page.FindByName<Entry>("ESurname").Text);
        Assert.Equal(email, page.FindByName<Entry>("EEmail").Text);
        Assert.Equal(new DateTime(1990, 3, 15), page.FindByName<DatePicker>("DPBirthday").Date);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void DeleteAndTheAnonymousSwitchRemoveTheSporter(bool delete)
    {
        PutSporter();
        new Insight_API(true);
        var page = Open();
        Host.Answers.Enqueue(true);
        if (delete) Host.Tap(page.FindByName<Frame>("FRMS2"));
        else page.FindByName<Switch>("SAnon").IsToggled = true;
        Until(() => Sporter() == null && Preferences.Get("Annon_Actif", false));
    }
}
