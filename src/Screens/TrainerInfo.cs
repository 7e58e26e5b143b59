/*
 * Builds display data for a trainer card from a list of "<key>value" strings, with colours, texts,
 * a main image and a list of icon-plus-description entries. The TrainerInfo constructor first sets
 * defaults, then walks each entry in order, splitting it with getkey and getval and routing it by
 * key. Image entries and each IcoSpe share one disk cache under LocalApplicationData/Data/IMGS,
 * keyed by the file name at the end of the URL path. A cached file less than a day old is reused;
 * otherwise the image is downloaded synchronously and overwrites it.
 */
using CommunityToolkit.Maui.Core;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using RGPopup.Maui;
using RGPopup.Maui.Pages;
using RGPopup.Maui.Services;
using System.Net;

namespace Jalvino.Screens
{
    /// <summary>
    /// Keys it recognises are img, quote, quote-kleur, naam, ico-spe, meer, vlak-kleur, meer-kleur
    /// and naam-kleur; any other key is skipped silently.
    /// </summary>
    internal class TrainerInfo
    {
        public Image Image;
        public string Quote;
        public Color QuoteColor;
        public string Name;
        public string More;
        public Color PlainColor;
        public Color MoreColor;
        public Color NameColor;

        /// <summary>
        /// Filled in the order the ico-spe entries appear, so repeated entries add up rather than
        /// replace each other.
        /// </summary>
        public List<IcoSpe> icoSpes;


        public TrainerInfo(string[] data)
        {
            // Defaults come first so that any key missing from data leaves an empty text, black
            // colour or empty AspectFit image instead of null.
            this.Image = new Image { HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand, Aspect = Aspect.AspectFit };
            this.Quote = "";
            this.QuoteColor = Colors.Black;
            this.Name = "";
            this.More = "";
            this.PlainColor = Colors.Black;
            this.MoreColor = Colors.Black;
            this.NameColor = Colors.Black;
            this.icoSpes = new List<IcoSpe>();

            foreach (string s in data)
            {
                switch (getkey(s))
                {
                    case "img":
                        string dir = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Data"), "IMGS");
                        Image img = new Image { HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand, Aspect = Aspect.AspectFill };
                        // The Uri constructor throws on a relative or malformed string, which
                        // aborts the whole constructor. A URI that parses but is not well formed
                        // hits the break and keeps the previous Image.
                        Uri source = new Uri(getval(s));
                        if (!source.IsWellFormedOriginalString()) break;

                        string fileName = Path.GetFileName(source.LocalPath);
                        bool cached = false;

                        if (File.Exists(Path.Combine(dir, fileName)))
                        {
                            // Freshness goes by creation time: a file created 20 hours ago is
                            // reused, one created 30 hours ago is downloaded again.
                            DateTime lastWritten = File.GetCreationTime(Path.Combine(dir, fileName));
                            DateTime length = DateTime.Now.AddDays(-1);
                            if (lastWritten > length)
                            {
                                img.Source = Path.Combine(dir, fileName);
                                cached = true;
                            }
                        }

                        if (!cached)
                        {
                            using WebClient webClient = new();
                            // Blocks the calling thread until the download ends. A network error
                            // throws out of the constructor, and the IMGS folder is not created
                            // here.
                            webClient.DownloadFile(getval(s), Path.Combine(dir, fileName));
                            img.Source = Path.Combine(dir, fileName);
                        }
                        // If several img entries appear, the last one that loads wins.
                        this.Image = img;
                        break;

                    case "quote":
                        this.Quote = getval(s);
                        break;

                    case "quote-kleur":
                        // FromArgb parses a hex colour string such as "#FF0000"; the other colour
                        // keys use it the same way.
                        this.QuoteColor = Color.FromArgb(getval(s));
                        break;

                    case "naam":
                        this.Name = getval(s);
                        break;

                    case "ico-spe":
                        this.icoSpes.Add(new IcoSpe(getval(s)));
                        break;

                    case "meer":
                        this.More = getval(s);
                        break;

                    case "vlak-kleur":
                        this.PlainColor = Color.FromArgb(getval(s));
                        break;

                    case "meer-kleur":
                        this.MoreColor = Color.FromArgb(getval(s));
                        break;

                    case "naam-kleur":
                        this.NameColor = Color.FromArgb(getval(s));
                        break;
                }
            }
        }
        private string getkey(string element)
        {
            // The key runs from the second character up to the first '>': "<quote>Go" has '>' at
            // index 6, giving Substring(1, 5) = "quote". Without a '>' the length becomes negative
            // and Substring throws.
            return element.Substring(1, element.IndexOf(">") - 1);
        }
        private string getval(string element)
        {
            // Takes everything after the first '>': for "<quote>Go" that is Substring(7, 2) =
            // "Go", and an entry ending in '>' gives "".
            return element.Substring(element.IndexOf(">") + 1, element.Length - (element.IndexOf(">") + 1));
        }
    }

    /// <summary>
    /// One icon entry, built from a "description#url" value; it is downloaded and cached the same
    /// way as the main image.
    /// </summary>
    internal class IcoSpe
    {
        public string Descr;
        public Image Icon;

        public IcoSpe(string data)
        {
            string dir = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Data"), "IMGS");


                // Empty pieces are dropped, so "a##b" still yields "a" and "b". With fewer than
                // two pieces, sdata[1] throws.
                string[] sdata = data.Split('#', StringSplitOptions.RemoveEmptyEntries);
                this.Descr = sdata[0];
                
            


                Image img = new Image { WidthRequest = 6000, Aspect = Aspect.AspectFit, HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand };
            Uri source = new Uri(sdata[1]);
                // When the URL is not well formed, Icon stays null, so callers should check it
                // before use.
                if (source.IsWellFormedOriginalString())
            {
                string fileName = Path.GetFileName(source.LocalPath);
                bool cached = false;
                
                if (File.Exists(Path.Combine(dir, fileName)))
                {
                    DateTime lastWritten = File.GetCreationTime(Path.Combine(dir, fileName));
                    DateTime length = DateTime.Now.AddDays(-1);
                    if (lastWritten > length)
                    {
                        img.Source = Path.Combine(dir, fileName);
                        cached = true;
                    }
                }
                if (!cached)
                {
                    using WebClient webClient = new ();
                    webClient.DownloadFile(sdata[1], Path.Combine(dir, fileName));
                    img.Source = Path.Combine(dir, fileName);
                }
                this.Icon = img;
            }
        }
        
    }
}
