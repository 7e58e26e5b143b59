// The Android host's part for a start on this machine: installs the platform stand-in, points the
// app's server addresses at the gym server stand-in named as argument (none: the app's defaults),
// starts the app as MauiProgram builds it, opens its window as Android does and prints the page shown.
using AndroidHost;
using Jalvino;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Storage;

Host.Install();
if (args.Length > 0)
{
    string server = args[0].TrimEnd('/') + "/";
    Preferences.Set("API_Adres", server + "api/");
    Preferences.Set("LIC_Web", server);
    Preferences.Set("LIC_Activatie", server + "Activatie/");
    Preferences.Set("LIC_SFTP", new Uri(server).Host);
    Preferences.Set("VID_Link", server + "VideoLink/");
    Preferences.Set("MAIL_SMTP", new Uri(server).Host);
    Preferences.Set("MAIL_Port", 2525);
}

var app = MauiProgram.CreateMauiApp();
var window = Host.Start((Application)app.Services.GetRequiredService<IApplication>());
var page = window.Page is NavigationPage navigation ? navigation.CurrentPage : window.Page;
Console.WriteLine(page.GetType().Name + (string.IsNullOrEmpty(page.Title) ? "" : ": " + page.Title));
foreach (var label in page.GetVisualTreeDescendants().OfType<Label>())
    Console.WriteLine("  " + label.Text);
