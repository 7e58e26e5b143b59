/*
 * Builds an information page from local settings files and downloaded content. The constructor
 * creates the data folders, seeds and reads a colour file, then either starts CreateInfo or shows
 * a static intro image, depending on the workout argument. CreateInfo gets a text file whose
 * address comes from GYMInfo.txt, stores it as InfoList.txt and renders it. A first line
 * containing "<img>" gives a trainer card; otherwise each line is read as simple markup:
 * separators, headings, subheadings, images and plain text. Images are cached in the IMGS folder
 * for a day and open in a popup when tapped. Any failure in that process swaps in an embedded
 * fallback image.
 */
using CommunityToolkit.Maui.Core.Extensions;
using Newtonsoft.Json;
using RGPopup.Maui.Extensions;
using RGPopup.Maui.Pages;
using RGPopup.Maui.Services;
using System;
using System.Linq;
using System.Net.Mail;

namespace Jalvino.Screens;

public partial class Informatie : ContentPage
{
    /// <summary>
    /// Holds the popup most recently opened by tapping an image, so ContentPage_Disappearing can
    /// find and close it.
    /// </summary>
    ImagePopUp ImagePopUp;
    String LocalPath, DataPath, IMGSPath, KleurPath, Gyminfopath;

    /// <summary>
    /// IMGColor colours headings and subheadings; ACCColor colours the separator bars.
    /// </summary>
    Color IMGColor, ACCColor;
    StackLayout stack;
    /// <summary>
    /// The card layout scales its text and spacing from this width.
    /// </summary>
    HuidigeWorkout.ScreenSize SizeOfScreen;
    /// <summary>
    /// Workout -1 builds the page from downloaded content; any other value shows only the intro
    /// image. An omitted sizeOfScreen is the struct's default value.
    /// </summary>
    public Informatie(int Workout,HuidigeWorkout.ScreenSize sizeOfScreen = new HuidigeWorkout.ScreenSize())
    {
        SizeOfScreen = sizeOfScreen;
        InitializeComponent();

        LocalPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        DataPath = Path.Combine(LocalPath, "Data");
        IMGSPath = Path.Combine(DataPath, "IMGS");
        // Creates the IMGS folder up front, so image downloads always have a folder to write into.
        if (!Directory.Exists(IMGSPath)) {
            Directory.CreateDirectory(IMGSPath);
        }
        KleurPath = Path.Combine(DataPath, "Color.txt");
        if (!File.Exists(KleurPath))
        {
            // Seeds the colour file with one line holding two 7-character hex codes, written back
            // to back.
            File.WriteAllLines(KleurPath, new string[] { "#00133B#13EADE" });
        }
        Gyminfopath = Path.Combine(DataPath, "GYMInfo.txt");


        string[] Settings = File.ReadAllLines(KleurPath);
        // The first 7 characters ("#RRGGBB") give IMGColor, and the rest of the line gives
        // ACCColor. With the seeded line, these are "#00133B" and "#13EADE".
        IMGColor = Color.FromArgb(Settings[0].Substring(0, 7));
        ACCColor = Color.FromArgb(Settings[0].Substring(7));

        Logo.Source = "wlogo.png";
        if (Workout == -1)
        {
            // CreateInfo is async void and not awaited, so the page can appear before its content
            // is built.
            CreateInfo();

        }
        else {
            ZoomGrid.Add(new Image { Source = "intro_alg.jpg" }, 0, 0);
        }
        

    }

    private async void CreateInfo() {

        // Keeps a grid reference that the catch block assigns back to GymTextGrid when the card
        // path fails.
        Grid GymTextGridBACK = new Grid();
        bool isCard = false;
        try
        {

            string[] Settings = File.ReadAllLines(Gyminfopath);
            // The first line of GYMInfo.txt is used as a prefix, and "Algemeen.txt" is appended
            // with no separator, so the prefix must already end with one.
            string LinkSTTXT = Settings[0] + "Algemeen.txt";

            var webClient = new System.Net.WebClient();
            // The download is saved to InfoList.txt and then read back, so the lines come from
            // that stored copy.
            File.WriteAllText(Path.Combine(DataPath, "InfoList.txt"), await webClient.DownloadStringTaskAsync(LinkSTTXT));

            string[] Lines = File.ReadAllLines(Path.Combine(DataPath, "InfoList.txt"));



            // Only the first line decides the layout. An empty file throws here, and the catch
            // then shows the fallback image.
            if (Lines[0].Contains("<img>"))
            {
                GymTextGridBACK = GymTextGrid;
                isCard = true;
            }
            if (isCard)
            {

                // Scales against a 420-wide reference screen. A width of 840 gives 2.0, so
                // TextSize is 30, the name font is 126 and the More font is 38.4.
                double SizeChanger = SizeOfScreen.Width / 420.0;
                int TextSize = Convert.ToInt32(15.0 * SizeChanger);

                Title = " ";

                // TrainerInfo is built from the lines on a background thread.
                TrainerInfo trainer = await Task.Run(() => new TrainerInfo(Lines));

                double IconSize = (SizeOfScreen.Width - 76) / (2 * trainer.icoSpes.Count);
                double IcontextSize = (SizeOfScreen.Width - 76) / 8 / 1.5;

                GymTextGrid.Children.Clear();

                GymTextGrid.RowDefinitions.Clear();

                GymTextGrid.Padding = new Thickness(0);
                GymTextGrid.Margin = new Thickness(0);



                GymTextGrid.HorizontalOptions = LayoutOptions.CenterAndExpand;
                GymTextGrid.VerticalOptions = LayoutOptions.CenterAndExpand;
               
                // Makes 39 equal rows. The card spans rows 0 to 34 and the details stack rows 0 to
                // 33, so the text ends one row above the card's bottom edge.
                for (int i = 0; i < 39; i++)
                {
                    GymTextGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                }
                GymTextGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });


                // A white card with rounded corners that holds the trainer image.
                var grid = new PancakeView.PancakeView
                {

                    CornerRadius = 25,

                    BackgroundColor = Colors.White,
                    Margin = new Thickness(10),
                };
                GymTextGrid.Add(grid,0,0);
                Grid.SetRowSpan(grid, 35);
                grid.Content=trainer.Image;

                // Sits in the same cell as the card and is aligned to the end, so the name and
                // More text overlay the lower part of the image.
                var StackDetails = new StackLayout
                {

                    BackgroundColor = Colors.Transparent,

                    Margin = new Thickness(15),

                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.EndAndExpand,
                   
                };
                
                GymTextGrid.Add(StackDetails, 0, 0);
                Grid.SetRowSpan(StackDetails, 34);
                var Name = new LabelFont
                {
                    Text = trainer.Name,
                    FontAttributes = FontAttributes.Bold,
                   
                    FontSize = TextSize*4.2,
                    TextColor = trainer.NameColor,
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = TextAlignment.Start,
                    VerticalOptions=LayoutOptions.Start,
                    Margin =  new Thickness(0),
                    Padding = new Thickness(0),
                    
                };
                StackDetails.Children.Add(Name);
                var More = new LabelFont
                {
                    Text = trainer.More,
                    FontAttributes = FontAttributes.Bold,
                    FontSize = TextSize * 1.28,
                    TextColor = trainer.MoreColor,
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = TextAlignment.Center,
                   
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),

                };
                StackDetails.Children.Add(More);

            }
            // Branch order matters. A line is checked for "#", then square brackets, then curly
            // brackets, then a URL, so a line holding both brackets and a URL becomes a heading.
            // Empty lines add nothing.
            if (!isCard)
            {

                Grid grid = new Grid { Padding = new Thickness(6, 0, 6, 0) };
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                ZoomGrid.Add(grid, 0, 0);
                ScrollView scroll = new ScrollView { VerticalOptions = LayoutOptions.Start };
                grid.Add(scroll, 0, 0);
                stack = new StackLayout { Margin = new Thickness(0), };
                foreach (string line in Lines)
                {

                    if (line == "#")
                    {
                        {
                            BoxView boxView = new BoxView
                            {

                                HeightRequest = 18,
                                WidthRequest = 1000,
                                Color = ACCColor,

                            };
                            stack.Children.Add(boxView);

                        }

                    }
                    else if (line.Contains("[") && line.Contains("]"))
                    {

                        string T = line;
                        // Removes every bracket character in the line, not only the ones at the
                        // ends.
                        T = T.Replace("[", "");
                        T = T.Replace("]", "");

                        LabelFont label = new LabelFont { Text = T, HorizontalTextAlignment = TextAlignment.Center, FontSize = 22, TextColor = IMGColor, FontAttributes = FontAttributes.Bold, };
                        stack.Children.Add(label);

                    }
                    else if (line.Contains("{") && line.Contains("}"))
                    {

                        string T = line;
                        T = T.Replace("{", "");
                        T = T.Replace("}", "");

                        LabelFont label = new LabelFont { Text = T, HorizontalTextAlignment = TextAlignment.Center, FontSize = 17, TextColor = IMGColor, };
                        stack.Children.Add(label);

                    }
                    else if (line.Contains("http") && line.Contains("://"))
                    {



                        var img = new Image
                        {
                            Aspect = Aspect.AspectFit,
                            HorizontalOptions = LayoutOptions.CenterAndExpand,
                            VerticalOptions = LayoutOptions.CenterAndExpand,
                        };
                        // A line that contains "http" and "://" but is not an absolute URI throws
                        // here, which aborts the whole build and leads to the fallback image.
                        Uri uri = new Uri(line);

                        // Images whose URL fails this check are left out without any message.
                        if (uri.IsWellFormedOriginalString())
                        {
                            // The cache key is only the last path segment, so two URLs ending in
                            // the same file name share one cached file.
                            string imgname = Path.GetFileName(uri.LocalPath);
                            if (File.Exists(Path.Combine(IMGSPath, imgname)))
                            {
                                System.DateTime CREATIONTIME = File.GetCreationTime(Path.Combine(IMGSPath, imgname));
                                System.DateTime YESTERDAY = DateTime.Now.AddDays(-1);
                                // A cached file counts as fresh for 24 hours after its creation
                                // time. An older file is downloaded again over the same path.
                                if (CREATIONTIME > YESTERDAY)
                                {
                                    img.Source = Path.Combine(IMGSPath, imgname);

                                }
                                else
                                {
                                    webClient = new System.Net.WebClient();
                                    // Each download is awaited before the next line is handled, so
                                    // images load one at a time in file order.
                                    await webClient.DownloadFileTaskAsync(line, Path.Combine(IMGSPath, imgname));
                                    img.Source = Path.Combine(IMGSPath, imgname);

                                }
                            }
                            else {
                                webClient = new System.Net.WebClient();
                                await webClient.DownloadFileTaskAsync(line, Path.Combine(IMGSPath, imgname));
                                img.Source = Path.Combine(IMGSPath, imgname);

                            }
                            var tapGestureRecognizer = new TapGestureRecognizer();
                            // The handler captures this img, shows its source in a new popup and
                            // stores that popup in the field.
                            tapGestureRecognizer.Tapped += (s, e) =>
                            {


                                ImagePopUp = new ImagePopUp(img.Source);
                                PopupNavigation.PushAsync(ImagePopUp);
                            };
                            img.GestureRecognizers.Add(tapGestureRecognizer);
                            stack.Children.Add(img);

                        }






                    }

                    else if (line.Length > 0)
                    {
                        var label = new LabelFont
                        {
                            Text = line,
                            HorizontalTextAlignment = TextAlignment.Center,
                            FontSize = 12,
                            TextColor = Colors.Black

                        };
                        stack.Children.Add(label);

                    }






                }
                // The stack becomes the scroll content only after every line, including all
                // downloads, has been processed.
                scroll.Content = stack;
            }

        }
        catch (Exception e)
        {
            // Assigns back the grid reference saved before the card was built.
            if (isCard) {
                GymTextGrid = GymTextGridBACK;
            }
            // Whatever was added to ZoomGrid is replaced by the embedded intro image.
            ZoomGrid.Children.Clear();
            ZoomGrid.Add(new Image { Source = ImageSource.FromResource("Jalvino.Intro.IntroALG.jpg") }, 0, 0);
        }

    }

    /// <summary>
    /// Closes a tapped-image popup that is still open when the page goes away, so it does not stay
    /// on top of the next screen.
    /// </summary>
    private void ContentPage_Disappearing(object sender, EventArgs e)
    {
        if (PopupNavigation.PopupStack.Contains(ImagePopUp))
        {
            PopupNavigation.RemovePageAsync(ImagePopUp);

        }
    }
}
