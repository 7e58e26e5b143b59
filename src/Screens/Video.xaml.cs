/*
 * A video screen that resolves which clip to play from its constructor arguments and plays it in a
 * MediaElement sized to the screen. The constructor reads text files under local app data: a color
 * file, a workout file and a video list whose lines are URLs. It picks a URL from an explicit
 * link, a fixed line near the end of the list, or an exercise name matched against file names in
 * the list. ContentPage_Appearing then plays that URL, or warns and leaves when no match was
 * found, and ContentPage_Disappearing stops and disposes the player.
 */
using System.Net;
using System.Runtime.CompilerServices;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Views;
using Font = Microsoft.Maui.Font;
using Application = Microsoft.Maui.Controls.Application;
using Device = Microsoft.Maui.Controls.Device;

namespace Jalvino.Screens;

public partial class Video
{
    #region Variables
    private ExceptionToString exceptionToString = new ExceptionToString();

    /// <summary>
    /// Set by MediaPlayer_Playing; nothing shown here reads it.
    /// </summary>
    private bool  Playing = false;

    string LocalPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

    string url;
    /// <summary>
    /// Copy of url taken once the constructor has resolved it; ContentPage_Appearing plays this
    /// copy, not url.
    /// </summary>
    string urlo;

    readonly Slider slider;

    #endregion
    #region paths
    string DataPath;
    string KleurPath;
    string WorkoutPath;
    string WorkoutPathDay;
    string VidPath;
    bool Locked;
    private string StrAID;
    /// <summary>
    /// Created with the page and added to VideoGrid in the constructor, so the source set on
    /// appearing plays inside that grid.
    /// </summary>
    CommunityToolkit.Maui.Views.MediaElement MediaElementMain = new CommunityToolkit.Maui.Views.MediaElement();

    
    #endregion

    public Video()
	{
	}
    /// <summary>
    /// AID is one of: "C1"/"C2" for fixed list lines, a string over 10 characters used as the URL
    /// itself, or "day;exercise" indices. isWeek false selects the day files, and CardioType "p" or
    /// "e" selects pre- or end-cardio instead of exercises.
    /// </summary>
    public Video(ScreenSize ScreenSize1, string AID = "", Boolean? isWeek = null, string CardioType = "")

    {
        InitializeComponent();
        try
        {
            StrAID = AID;
            DataPath = Path.Combine(LocalPath, "Data");
            KleurPath = Path.Combine(DataPath, "Color.txt");
            WorkoutPath = Path.Combine(DataPath, "Workout.txt");
            WorkoutPathDay = Path.Combine(DataPath, "WorkoutDay.txt");
            VidPath = Path.Combine(DataPath, "Vid.txt");

            // Only an explicit false switches to the day video list; true and null keep Vid.txt.
            if (isWeek == false)
            {
                VidPath = Path.Combine(DataPath, "VidDay.txt");
            }

            if (!Directory.Exists(DataPath))
            {
                Directory.CreateDirectory(DataPath);
            }
            if (!File.Exists(KleurPath))
            {
                // The two literals are joined, so the file's first line holds both colors back to
                // back with no separator.
                File.WriteAllLines(KleurPath, new string[] { "#00133B" + "#13EADE" });
            }

            string[] TextC = File.ReadAllLines(KleurPath);
            // The first 7 characters form the first color and the remainder the second, matching
            // the single-line layout written above.
            Color TextKleur = Color.FromArgb(TextC[0].Substring(0, 7));
            Color AchtG = Color.FromArgb(TextC[0].Substring(7));

            url = "";

            if (AID.Length > 0)
            {
                if (AID == "C1")
                {
                    var Data = File.ReadAllLines(VidPath);
                    // "C1" takes the third-to-last line of the video list and "C2" the
                    // second-to-last; fewer lines than that throws and lands in the catch.
                    url = Data[Data.Length - 3];

                }
                else if (AID == "C2")
                {
                    var Data = File.ReadAllLines(VidPath);
                    url = Data[Data.Length - 2];
                }
                else if (AID.Length > 10)
                {
                    url = AID;
                }
                else
                {
                    string[] ExID = AID.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    // "2;5" gives x = 2 (day index) and y = 5 (item index within that day);
                    // non-numeric or missing parts throw into the catch.
                    int x = Convert.ToInt32(ExID[0]);
                    int y = Convert.ToInt32(ExID[1]);

                    Workout MyTempWorkout = new Workout();
                    if(isWeek == true)
                    {
                        MyTempWorkout.ReadFile(WorkoutPath);

                    }
                    else if (isWeek == false)
                    {
                        MyTempWorkout.ReadFile(WorkoutPathDay);
                    }
                    else
                    {
                        MyTempWorkout.ReadFile("");
                    }


                    string ExName = "";

                    // A non-empty CardioType other than "p" or "e" leaves ExName empty, so
                    // matching normally fails.
                    if (CardioType != null && CardioType.Length > 0)
                    {
                        if (CardioType == "p")
                            ExName = MyTempWorkout.Days[x].PreCardio[y].Name;
                        if (CardioType == "e")
                            ExName = MyTempWorkout.Days[x].EndCardio[y].Name;
                    }
                    else
                        ExName = MyTempWorkout.Days[x].Exercises[y].Name;

                    var VidData = File.ReadAllLines(VidPath);

                    // getVidNames returns one entry per line, so the index found is also the index
                    // of the URL in VidData; the first match wins.
                    int id = Array.IndexOf(getVidNames(VidData), ExName);
                    if (id == -1)
                        url = "niks";
                    else
                    url = VidData[id];

                }
            }

            urlo = url; int Miss = 85;
            // On Android the third row of totalgrid is removed and only 1 unit is reserved instead
            // of 85.
            if (Device.RuntimePlatform == "Android")
            {
                this.totalgrid.RowDefinitions.RemoveAt(2);
                Miss = 1;
            }


            List<double> heights = new List<double>();
            List<double> widths = new List<double>();
            // Height and width are each capped so the video box stays 2:3 and fits the screen.
            // Example, 400 x 900 off Android: heights min(815, 600) = 600, widths min(400, 600) =
            // 400, giving 400 x 600.
            heights.Add(ScreenSize1.Height - Miss);
            heights.Add(ScreenSize1.Width * 1.5);
            widths.Add(ScreenSize1.Width);
            widths.Add(ScreenSize1.Height / 1.5);
                    VideoGrid.RowDefinitions.Add (new RowDefinition { Height = new GridLength(heights.Min()) });
                    VideoGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength(widths.Min()) });

            MediaElementMain.ShouldAutoPlay = true;
            MediaElementMain.ShouldShowPlaybackControls = true;
                    MediaElementMain.ShouldKeepScreenOn = true;
                    MediaElementMain.ShouldMute = false;
        VideoGrid.Children.Add(MediaElementMain);
        }
        catch (Exception ex)
        {
            this.DisplayAlert(Translate.Get("Video"), Translate.Get("Openen video mislukt.") + Environment.NewLine + Environment.NewLine + exceptionToString.GetMessage(ex), Translate.Get("Oké"));
        }
    }

    //----------------------CONTROLS---------------------------------------//

    void MediaPlayer_Playing(object sender, EventArgs e)
    {
        // Video is playing
        Playing = true;
    }
    public bool URLExist(string url)
    {
        try
        {
            // Any response within 4000 ms counts as existing. Every WebException path returns
            // false; only a TimeoutException also shows an alert.
            WebRequest req = WebRequest.Create(url);
            req.Timeout = 4000;
            req.GetResponse().Close();
            return true;
        }
        catch(WebException ex)
        {
            Console.WriteLine(ex.Message);
            if(ex.Message.Contains("remote name could not be resolved")){
                return false;
            }
        }
        catch (TimeoutException ex)
        {
            Console.WriteLine(ex.Message);
            this.DisplayAlert("", Translate.Get("Kan geen verbinding met de server maken."), Translate.Get("Oké"));

            return false;
        }

        return false;
    }
    private void ContentPage_Disappearing(object sender, EventArgs e)
    {
        try
        {
            MediaElementMain.Stop();
            // Errors from stopping or disposing are swallowed so leaving the page never fails.
            MediaElementMain.Dispose();
        }
        catch (Exception ex)
        {

        }
    }


    
    /// <summary>
    /// Maps each list line to a display name at the same index. Example: ".../Bench%20Press.mp4"
    /// ends in ".mp4", so 4 characters are cut from the file name and "%20" becomes a space, giving
    /// "Bench Press". Lines under 5 characters become "-" to keep indices aligned.
    /// </summary>
    public string[] getVidNames(string[] Data)
    {

        string[] data1 = new string[Data.Length];
        int t = 0; foreach (string s in Data)
        {
            if (s.Length < 5)
            {
                    data1[t++] = "-";
                continue;
            }
            string Name;
            if (s.Substring(s.Length - 4, 4).Contains("."))
                Name = Path.GetFileName(s).Substring(0, Path.GetFileName(s).Length - 4);
            else
                Name = Path.GetFileName(s);
            if (Name.Contains("%20"))
                Name = Name.Replace("%20", " ");
            data1[t++] = Name;
        } return data1;
    }

    private void ContentPage_Appearing(object sender, EventArgs e)
    {

        if (url == "niks2")
        {

        }
        else if (url == "niks")
        {
            this.DisplayAlert("", Translate.Get("Voor de gekozen oefening is geen video beschikbaar."), Translate.Get("Oké"));
            // url then becomes "niks2" so a later Appearing does nothing instead of repeating the
            // alert and navigation.
            this.Navigation.PopAsync();
            url = "niks2";
        }
        else
        {
            try
            {
                var MS = CommunityToolkit.Maui.Views.MediaSource.FromUri(urlo);
                this.MediaElementMain.Source = MS;
                this.MediaElementMain.Play();
            }
            catch (Exception ex)
            {
                this.DisplayAlert(Translate.Get("Video"), Translate.Get("Openen video mislukt.") + Environment.NewLine + Environment.NewLine + exceptionToString.GetMessage(ex), Translate.Get("Oké"));
            }
        }
    }
    void Showfirst()
    {
        // The marker file's existence means the data-usage warning has been shown once; it is
        // written right after the alert.
        var FirstPath = System.IO.Path.Combine(DataPath, "FRST.txt");
        if (!File.Exists(FirstPath))
        {
            DisplayAlert("", Translate.Get("Let op video's verbruiken data, wanneer mogelijk gebruik WiFi."), Translate.Get("Oké"));

            File.WriteAllLines(FirstPath, new string[] { "First" });
        }
    }
    public bool CheckInternetConnection()
    {
        try
        {
            // Returns true only if a read stream to a fixed public address opens; only
            // WebException is caught.
            using (var client = new WebClient())
            using (var stream = client.OpenRead("http://www.google.com"))
            {
                return true;
            }
        }
        catch (WebException)
        {
            return false;
        }
    }


    /// <summary>
    /// Available screen dimensions passed in so the constructor can size VideoGrid.
    /// </summary>
    public struct ScreenSize
    {
        public double Height;
        public double Width;
    }
}
