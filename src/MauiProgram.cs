using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Hosting;
using Microsoft.Maui.Controls.Hosting;
using Microsoft.Maui;
using CommunityToolkit.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Storage;
#if ANDROID
using Microcharts.Maui;
using RGPopup.Maui.Extensions;
using ZXing.Net.Maui.Controls;
#endif
namespace Jalvino
{
    public static class MauiProgram
    {
        /// <summary>
        /// ///////////////////////////////////////////// Huidige versienummer van de App /////////////////////////////////////////////
        /// </summary>
        public static int Versionnr = 235;

        public static MauiApp CreateMauiApp()
        {
            var builder = MauiApp.CreateBuilder();
            builder
                .UseMauiApp<App>()
                .UseMauiCommunityToolkit()
                .ConfigureFonts(fonts =>
                {
                    fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
                    fonts.AddFont("OpenSans-Semibold.ttf", "OpenSansSemibold");
                    fonts.AddFont("LiberationSans-Bold.ttf", "ArialB");
                    fonts.AddFont("LiberationSans-Italic.ttf", "ArialI");
                    fonts.AddFont("LiberationSans-BoldItalic.ttf", "ArialBI");
                });

#if ANDROID
            builder.UseMauiCommunityToolkitMediaElement().UseMauiRGPopup().UseBarcodeReader().UseMicrocharts();
#endif
#if DEBUG
    		builder.Logging.AddDebug();
#endif
            var app = builder.Build();

            return app;
        }
    }
    
    internal class QRLicHandler
    {

        public string LicTime = "";
        public event EventHandler QrResultAvailable;
        public string[] msg = { "", "", "" };
        ExceptionToString exceptionToString = new ExceptionToString();
        public int Step = -1;


        public async void Run(string QR, string[,] Codes2D = null)
        {
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                Step = 0;
                try
                {
                    Step = 1;
                    bool sq = false;
                    String result = QR;
                    String GName = "";
                    String GURL = "";
                    String GColor = "";
                    String Expiration = "";

                    String Gym = "";
                    String decoded = "";
                    String ext = "";
                    int modId = 0;
                    System.Exception exc = null;
                    Step = 2;
                    if (Codes2D != null) // is het 2D code of QR-code
                    {
                        Step = 601;
                        string pri = "";
                        string sec = "";
                        int checkCount = 0;

                        for (int w = 0; w < Codes2D.GetLength(0); w++)

                        {
                            switch (Codes2D[w, 0])
                            {
                                case "primary_color":
                                    pri = Codes2D[w, 1];
                                    checkCount |= 1 << 0;
                                    break;
                                case "secondary_color":
                                    sec = Codes2D[w, 1];
                                    checkCount |= 1 << 1;
                                    break;
                                case "name":
                                    GName = Codes2D[w, 1];
                                    GURL = Preferences.Get("LIC_Web", "http://203.0.113.10/") + GName + "/";
                                    checkCount |= 1 << 2;
                                    break;
                                case "einddatum":
                                    DateTime au;
                                    if (DateTime.TryParseExact(Codes2D[w, 1], "yyyy-MM-dd mm", null, System.Globalization.DateTimeStyles.None, out au))
                                    {
                                        if (DateTime.Compare(au, DateTime.Now) > 0)
                                        {
                                            Expiration = au.ToString("ddMMyy");
                                            checkCount |= 1 << 3;
                                        }
                                        else
                                        {
                                            Step = 602;
                                        }
                                    }
                                    break;
                                case "insights_access":
                                    int mr;
                                    bool Mtype = int.TryParse(Codes2D[w, 1], out mr);
                                    if (Mtype)
                                    {
                                        modId = mr;
                                        checkCount |= 1 << 4;
                                    }
                                    break;

                            }


                        }

                        GColor = pri + sec;
                        if (checkCount == 31)
                        {
                            sq = true;
                        }

                    }




                    if (result.Length < 198)
                    {
                        Step = 4;
                        Byte[] Res = new Byte[QR.Length - 1];
                        Byte[] Keys = new Byte[198];
                        Byte[] ResKeys = new Byte[QR.Length - 1];

                        Step = 5;
                        Res = Encoding.ASCII.GetBytes(QR);
                        Keys = Encoding.ASCII.GetBytes(string.Concat(Enumerable.Repeat("XOR_KEY_PLACEHOLDER_0123456789ABC", 6)));

                        Step = 6;
                        for (int q = 0; q < QR.Length - 1; q++)
                        {

                            ResKeys[q] = (byte)(Res[q] ^ Keys[q]);
                        }

                        Step = 7;
                        string q1 = Encoding.ASCII.GetString(ResKeys);
                        result = q1;
                        decoded = q1;
                        Step = 8;
                        if (result.Contains("http://"))
                        {
                            Step = 100;
                            if (result.IndexOf("#") == 6)
                            {
                                int mm;
                                int jj;
                                if (int.TryParse(result.Substring(0, 2), out mm) && int.TryParse(result.Substring(2, 4), out jj))
                                {
                                    if (jj == DateTime.Today.Year)
                                    {
                                        if (mm == DateTime.Today.Month)
                                        {
                                            Step = 101;
                                            try
                                            {
                                                sq = true;
                                                int indexHttp = result.IndexOf("http://");
                                                int indexLastSlash = result.LastIndexOf("/") + 1;
                                                GURL = result.Substring(indexHttp, indexLastSlash - indexHttp);
                                                if (indexLastSlash + 2 < result.Length)
                                                {
                                                    Expiration = result.Substring(indexLastSlash, 6);
                                                }
                                                if (indexLastSlash + 1 == result.Length || indexLastSlash + 7 == result.Length)
                                                {
                                                    int dd;

                                                    if (int.TryParse(result.Substring(result.Length - 1, 1), out dd))
                                                    {
                                                        modId = dd;
                                                    }
                                                }
                                                GName = result.Substring(20, indexHttp - 20);
                                                GColor = result.Substring(6, 14);
                                            }
                                            catch (System.Exception ex)
                                            {
                                                exc = ex;
                                                sq = false;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (result.IndexOf("#") == 12 & result.IndexOf("@") != 0)
                            {
                                Step = 200;
                                int yySc;
                                int mmSc;
                                int ddSc;
                                int hhSc;
                                int ssSc;
                                if (int.TryParse(result.Substring(0, 4), out yySc)
                                    && int.TryParse(result.Substring(4, 2), out mmSc)
                                    && int.TryParse(result.Substring(6, 2), out ddSc)
                                    && int.TryParse(result.Substring(8, 2), out hhSc)
                                    && int.TryParse(result.Substring(10, 2), out ssSc))
                                {
                                    DateTime QrCodeD = new DateTime(yySc, mmSc, ddSc, hhSc, ssSc, 0);

                                    double Vh = Math.Abs(((QrCodeD - DateTime.Now).TotalHours));
                                    double Vm = Math.Abs(((QrCodeD - DateTime.Now).TotalMinutes));
                                    Vm = Vm - (Math.Floor(Vh) * 60);

                                    if (Vh <= 3 && Vm <= 3)
                                    {
                                        Step = 201;
                                        try
                                        {
                                            sq = true;
                                            int indexHttp = result.IndexOf("http://");
                                            int indexLastSlash = result.LastIndexOf("/") + 1;
                                            GURL = result.Substring(indexHttp, indexLastSlash - indexHttp);
                                            if (indexLastSlash + 2 < result.Length)
                                            {
                                                Expiration = result.Substring(indexLastSlash, 6);
                                            }
                                            if (indexLastSlash + 1 == result.Length || indexLastSlash + 7 == result.Length)
                                            {
                                                int dd;

                                                if (int.TryParse(result.Substring(result.Length - 1, 1), out dd))
                                                {
                                                    modId = dd;
                                                }
                                            }
                                            GName = result.Substring(26, indexHttp - 26);
                                            GColor = result.Substring(12, 14);
                                        }
                                        catch (System.Exception ex)
                                        {
                                            exc = ex;
                                            sq = false;
                                        }
                                    }
                                    else
                                    {

                                        ext = "Gescande QR is verlopen. Deze was geldig tot: " + QrCodeD.ToLongDateString() + " " + QrCodeD.AddMinutes(3).ToShortTimeString() + "";
                                    }
                                }


                            }
                            else if (result.IndexOf("@") == 0)
                            {
                                Step = 300;
                                WebClient CheckClient = new WebClient();
                                string tm3 = null;

                                try
                                {

                                    tm3 = CheckClient.DownloadString(Preferences.Get("LIC_Activatie", "http://203.0.113.20/Activatie/") + result.Substring(0, 12) + ".txt");
                                    Gym = "/var/www/html/Activatie/" + result.Substring(0, 12) + ".txt";
                                }

                                catch (System.Exception ex)
                                {
                                    String message = ex.Message.ToString();
                                    if (ex is System.Net.WebException)
                                    {
                                        ext = "Kan geen verbinding met de server maken, probeer opnieuw.";
                                    }
                                    if (ex is System.Net.WebException && message == "The remote server returned an error: (404) Not Found.")
                                    {
                                        ext = "Gescande QR is verlopen. Deze is reeds verbruikt.";
                                    }
                                }
                               
                                if (tm3 != null)
                                {
                                    Step = 301;
                                    try
                                    {

                                        sq = true;
                                        int indexHttp = result.IndexOf("http://");
                                        int indexLastSlash = result.LastIndexOf("/") + 1;
                                        GURL = result.Substring(indexHttp, indexLastSlash - indexHttp);
                                        if (indexLastSlash + 2 < result.Length)
                                        {
                                            Expiration = result.Substring(indexLastSlash, 6);
                                        }
                                        if (indexLastSlash + 1 == result.Length || indexLastSlash + 7 == result.Length)
                                        {
                                            int dd;

                                            if (int.TryParse(result.Substring(result.Length - 1, 1), out dd))
                                            {
                                                modId = dd;
                                            }
                                        }
                                        GName = result.Substring(26, indexHttp - 26);
                                        GColor = result.Substring(12, 14);
                                    }
                                    catch (System.Exception ex)
                                    {
                                        exc = ex;
                                        sq = false;
                                    }

                                }

                            }

                        }
                        else if (result.Contains("#"))
                        {
                            Step = 400;
                            int mm;
                            int jj;
                            if (int.TryParse(result.Substring(0, 2), out mm) && int.TryParse(result.Substring(2, 4), out jj))
                            {
                                if (jj == DateTime.Today.Year)
                                {
                                    if (mm == DateTime.Today.Month)
                                    {
                                        Step = 401;
                                        try
                                        {
                                            sq = true;
                                            if (result.Length < 26)
                                            {
                                                GName = result.Substring(20);
                                            }
                                            else
                                            {
                                                if (Digitonly(result.Substring(20, 6)))
                                                {
                                                    Expiration = result.Substring(20, 6);
                                                    GName = result.Substring(26);
                                                }
                                                else
                                                {
                                                    GName = result.Substring(20);
                                                }

                                            }

                                            GColor = result.Substring(6, 14);
                                        }
                                        catch (System.Exception ex)
                                        {
                                            exc = ex;
                                            sq = false;
                                        }
                                    }

                                }
                            }
                        }


                        else
                        {
                            Step = 500;
                            int mm;
                            int jj;
                            if (int.TryParse(result.Substring(0, 2), out mm) && int.TryParse(result.Substring(2, 4), out jj))
                            {
                                if (jj == DateTime.Today.Year)
                                {
                                    if (mm == DateTime.Today.Month)
                                    {
                                        sq = true;
                                        GName = result.Substring(6);

                                    }
                                }
                            }

                        }
                    }
                    if (sq)
                    {
                        DateTime parsedDT;
                        if (Expiration.Length == 6)
                        {
                            //Overschrijft alleen bij juist gelezen QR
                            try
                            {
                                parsedDT = Convert.ToDateTime(Expiration[..2] + "/" + Expiration.Substring(2, 2) + "/" + ("20" + Expiration.Substring(4, 2)));
                            }
                            catch
                            {

                                parsedDT = DateTime.Now.AddDays(42);
                                try
                                {
                                    var year = Convert.ToInt32("20" + Expiration.Substring(4, 2));
                                    var month = Convert.ToInt32(Expiration.Substring(2, 2));
                                    var dat = Convert.ToInt32(Expiration[..2]);
                                    parsedDT = new DateTime(year, month, dat);
                                }
                                catch
                                {
                                    parsedDT = DateTime.Now.AddDays(42);
                                }
                            }
                        }
                        else
                        {
                            parsedDT = DateTime.Now.AddDays(42);
                        }

                        var LocPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Data");
                        var LicPath = Path.Combine(LocPath, "Lic.txt");
                        var LicStr = parsedDT.Year.ToString() + ";" + parsedDT.Month.ToString() + ";" + parsedDT.Day.ToString() + ";";
                        File.WriteAllLines(LicPath, new[] { LicStr });
                        LicTime = parsedDT.Day.ToString() + " " + parsedDT.ToString("MMMM") + " " + parsedDT.Year.ToString();
                        File.WriteAllLines(Path.Combine(LocPath, "GYM.txt"), new[] { GName });
                        File.WriteAllLines(Path.Combine(LocPath, "Color.txt"), new[] { GColor });

                        switch (modId)
                        {
                            case 1:
                                File.WriteAllLines(Path.Combine(LocPath, "Mail.txt"), new[] { "req" });
                                break;
                            case 2:
                                File.WriteAllLines(Path.Combine(LocPath, "Mail.txt"), new[] { "pos" });
                                break;
                            default:
                                File.WriteAllLines(Path.Combine(LocPath, "Mail.txt"), new[] { "non" });
                                break;
                        }

                        if (GURL.Length > 5)
                        {
                            File.WriteAllLines(Path.Combine(LocPath, "GYMInfo.txt"), new[] { GURL });
                        }

                        if (Gym.Length > 0)
                        {
                            SFTP s = new SFTP(Preferences.Get("LIC_SFTP", "203.0.113.20"));
                            s.deleteFile(Gym);
                        }
                        QrResultAvailable(new[] { LicTime, GName }, EventArgs.Empty);
                    }
                    else
                    {
                        if (Step != 602)
                        {
                            Step = 3;
                        }

                        if (exc != null)
                        {
                            msg = new[] { "Licentie", "Gescande QR incorrect." + Environment.NewLine + Environment.NewLine + exceptionToString.GetMessage(exc), "Oké" };
                        }
                        else if (ext.Length > 0)
                        {
                            msg = new[] { "Licentie", ext, "Oké" };
                        }

                        else if (decoded.StartsWith("http") & decoded.EndsWith(".txt"))
                        {
                            msg = new[] { "Licentie", "De gescande QR-code is van een training of programma. Activeer eerst de app om deze te kunnen scannen.", "Oké" };
                        }

                        else
                        {
                            msg = new[] { "Licentie", "Gescande QR incorrect.", "Oké" };
                        }

                        if (Step == 602)
                        {
                            msg = new[] { "Licentie", "Geldigheid van licentie is verlopen.", "Oké" };
                        }

                        QrResultAvailable(msg, EventArgs.Empty);
                    }

                }
                catch (System.Exception ex)
                {
                    msg = new[] { "Licentie", "Fout " + Step + " bij scannen activatiecode, probeer het handmatig.", "Ja", "Nee" };
                    QrResultAvailable(msg, EventArgs.Empty);
                }
            });
        }

        private bool Digitonly(String data)
        {
            String digitsOnly = "0123456789";
            Boolean isDigitsOnly = true;
            String str = data;
            foreach (char c in str)
            {
                if (digitsOnly.Contains(c) == false)
                    isDigitsOnly = false;
            }
            return isDigitsOnly;
        }
    }


    public class ScanWorkoutQ
    {
        public Jalvino.Screens.ScannerPage Scan = new Jalvino.Screens.ScannerPage();
        Jalvino.Screens.ImagePopUp ImagePopUp;
        private string HistoryPath;
        private string WorkoutPath;
        private string DataPath;
        string LocalPath;
        private string CoachPath;
        public bool license;
        public string PathHis;
        bool firstscan = true;
        public event EventHandler Scanned;
        public event EventHandler ScannedVid;
        public ScanWorkoutQ()
        {
            LocalPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            DataPath = Path.Combine(LocalPath, "Data");
            WorkoutPath = Path.Combine(DataPath, "Workout.txt");
            HistoryPath = Path.Combine(DataPath, "History");
            CoachPath = Path.Combine(DataPath, "Coach.txt");


        }
        public void RunQr(string StrResult)
        {
            try
            {
                string QRResult = StrResult;

                MainThread.BeginInvokeOnMainThread(async () =>
                {


                    if (QRResult.Length < 99)
                    {

                        Byte[] Res = new Byte[QRResult.Length - 1];
                        Byte[] Keys = new Byte[99];
                        Byte[] ResKeys = new Byte[QRResult.Length - 1];
                        Res = Encoding.ASCII.GetBytes(QRResult);
                        Keys = Encoding.ASCII.GetBytes(string.Concat(Enumerable.Repeat("XOR_KEY_PLACEHOLDER_0123456789ABC", 3)));

                        for (int q = 0; q < QRResult.Length - 1; q++)
                        {

                            ResKeys[q] = (byte)(Res[q] ^ Keys[q]);
                        }

                        bool allDay = false;
                        try
                        {
                            String outp = Encoding.ASCII.GetString(ResKeys);
                            WebClient GymName = new WebClient();
                            string s1 = GymName.DownloadString(outp);
                            allDay = Convert.ToBoolean(s1.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries)[0].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)[0]);
                            if (!allDay)
                            {
                                WorkoutPath = Path.Combine(DataPath, "WorkoutDay.txt");
                            }
                          

                            if (File.Exists(WorkoutPath))
                            {
                                var NameHis = DateTime.Today.ToString("dd-MM-yyyy") + " " + DateTime.Now.ToString("t") + ".txt";
                                PathHis = Path.Combine(HistoryPath, NameHis);
                                if (!File.Exists(PathHis))
                                {
                                    File.Copy(WorkoutPath, PathHis);
                                }
                            }

                            else PathHis = "no";

                            File.WriteAllText(WorkoutPath, s1);

                            var Lines = File.ReadLines(WorkoutPath).First().Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                            if (Lines.Contains(File.ReadLines(Path.Combine(DataPath, "GYM.txt")).First()))
                            {
                                license = true;
                            }
                            else
                            {
                                if (Lines.Length < 4)
                                {
                                    license = true;
                                }
                                else
                                {
                                    int Checker;
                                    if (Int32.TryParse(Lines[3], out Checker))
                                    {
                                        license = true;
                                    }
                                    else
                                    {
                                        license = false;
                                    }
                                }

                            }
                            if (File.Exists(CoachPath))
                                File.Delete(CoachPath);
                            if (Lines.Length > 5 && Lines[5] == "1")
                                Preferences.Set("FeedbackOn",true);

                        }
                         catch (System.Exception ex)
                              {
                                 fault = true;
                                 extext = ex;
                            }
                          
                        string day = "";
                        if (allDay)
                        {
                            day = "week";
                            Preferences.Set("WorkoutStartDT", DateTime.Now);
                        }
                        else
                        {
                            day = "day";
                        }
                        Scanned.Invoke(day, EventArgs.Empty);
                    }


                });



            }
            catch (System.Exception ex)
            {
                fault = true;
                extext = ex;
            }
        }
        public struct VidResult
        {
            public bool Ok;
            public string url;
        }
        public void GetVidUrl(string RText)
        {
            VidResult vid = new VidResult();
            vid.Ok = false;
            vid.url = "";
            try
            {
                WebClient vidlink = new WebClient();
                var link = vidlink.DownloadString(Preferences.Get("VID_Link", "http://203.0.113.30/VideoLink/") + RText + ".txt");
                if (link.Contains("http://") | link.Contains("https://"))
                {
                    vid = new VidResult()
                    {
                        url = link,
                        Ok = true
                    };
                }
            }
            catch
            {
            }
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                ScannedVid.Invoke(vid, EventArgs.Empty);
            });
        }
        public bool fault;
        public System.Exception extext;
        public bool CheckInternetConnection()
        {
            String url = "http://google.com";
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Timeout = 3500; //set the timeout to 3.5 seconds to keep the user from waiting too long for the page to load
                request.GetResponse().Close(); //request the webpage and then close the connection

                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }
        public void NoLic()
        {
            if (PathHis != "no")
            {
                File.Copy(PathHis, WorkoutPath, true);
                File.Delete(PathHis);
            }
            else
            {
                File.Delete(WorkoutPath);
            }
        }
        public async void OpenScanpage()
        {
            try
            {
                Scan.OnScanResult += (Result, e) =>
                {
                    if (Result != null)
                    {
                        if (!firstscan)
                            return;

                        firstscan = false;
                        string iD = Result.ToString();

                        if (iD.All(char.IsLetter))
                        {
                            GetVidUrl(iD);
                        }
                        else
                        {
                            RunQr(iD);
                        }
                    }
                };
            }
            catch (Exception)
            {

            }
        }
    }
}
