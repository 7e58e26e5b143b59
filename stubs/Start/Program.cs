// The Android host's part for a start on this machine: installs the platform stand-in, points the
// app's server addresses at the gym server stand-in named as argument,
// starts the app as MauiProgram builds it, opens its window as Android does and prints the page shown.
using AndroidHost;
using Jalvino;
using Microsoft.Extensions.DependencyInjection;

if (args.Length == 0)
{
    Console.Error.WriteLine("usage: dotnet run --project stubs/Start -- <gym server stand-in's URL, e.g. http://127.0.0.1:5080/>");
    return 1;
}
Host.Install();
Host.UseServer(args[0].TrimEnd('/') + "/", 2525);

var app = MauiProgram.CreateMauiApp();
var window = Host.Start((Application)app.Services.GetRequiredService<IApplication>());
var page = window.Page is NavigationPage navigation ? navigation.CurrentPage : window.Page;
Console.WriteLine(page.GetType().Name + (string.IsNullOrEmpty(page.Title) ? "" : ": " + page.Title));
foreach (var label in page.GetVisualTreeDescendants().OfType<Label>())
    Console.WriteLine("  " + label.Text);
return 0;
