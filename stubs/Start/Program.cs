// The Android host's part for a start on this machine: installs the platform stand-in, points the
// app's server addresses at the gym server stand-in named as argument (none: the app's defaults),
// starts the app as MauiProgram builds it, opens its window as Android does and prints the page shown.
using AndroidHost;
using Jalvino;
using Microsoft.Extensions.DependencyInjection;

Host.Install();
if (args.Length > 0)
    Host.UseServer(args[0].TrimEnd('/') + "/", 2525);

var app = MauiProgram.CreateMauiApp();
var window = Host.Start((Application)app.Services.GetRequiredService<IApplication>());
var page = window.Page is NavigationPage navigation ? navigation.CurrentPage : window.Page;
Console.WriteLine(page.GetType().Name + (string.IsNullOrEmpty(page.Title) ? "" : ": " + page.Title));
foreach (var label in page.GetVisualTreeDescendants().OfType<Label>())
    Console.WriteLine("  " + label.Text);
