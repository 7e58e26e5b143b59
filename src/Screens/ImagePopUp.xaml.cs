using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui;
using RGPopup.Maui.Pages;
using RGPopup.Maui.Enums;
using RGPopup.Maui.Services;
using Microsoft.Maui.Controls.Shapes;
using System.Text;
using RGPopup.Maui.Animations;
using Microsoft.Maui.Devices;
using Microsoft.Maui.ApplicationModel;


namespace Jalvino.Screens;

public partial class ImagePopUp : PopupPage
{
    string Filename = "";
    bool Savename = false;
    string GNotePath = "";
    public bool SaveBtn = false;

    public ImagePopUp(ImageSource image)
    {
        try
        {
            InitializeComponent();
            Image picture = new Image { Source = image, Aspect = Aspect.AspectFit };
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) =>
            {
                Exit(s, e);
            };
            picture.GestureRecognizers.Add(tap);
            Frame1.Content = picture;
        }
        catch (Exception)
        {
        }
    }

    public ImagePopUp()
    {
        try
        {
            InitializeComponent();

            Frame1.BackgroundColor = Colors.Black;
            ActivityIndicator activityindicator = new()
            {
                IsRunning = true,
                IsVisible = true,
                HeightRequest = 80,
                Color = Colors.White,
                Scale = 2,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            // The spinner is drawn at scale 2 elsewhere but at normal size on Android.
            if (DeviceInfo.Platform == DevicePlatform.Android)
                activityindicator.Scale = 1;

            Frame1.Content = activityindicator;
            // The wide side padding narrows the black frame down to a small box around the
            // spinner.
            stack1.Padding = new Thickness(100, 0);
        }
        catch (Exception)
        {
        }
    }

    public ImagePopUp(string name)
    {
        InitializeComponent();
        Grid Audiogrid = new Grid();

        Audiogrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        Audiogrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

        Audiogrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        Audiogrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });



        Frame1.BackgroundColor = Colors.Black;

        stack1.Padding = new Thickness(100, 0);
    }

    public ImagePopUp(Color IMGColor, Color ACCColor,HuidigeWorkout.ScreenSize screenSize)
    {

        try
        {    
        
            InitializeComponent();
            
            // Dark grey at about 63% opacity, used to dim the page behind the menu.
            BackgroundColor = Color.FromHsla(0, 0, 0.1411, 0.627);
    
            Frame1.BackgroundColor = Colors.Black;
            Grid grid = new Grid();   
            // Anchors the menu to the top-right corner, 35 units down.
            stack0.VerticalOptions = LayoutOptions.Start;
            stack0.HorizontalOptions = LayoutOptions.End;
            stack0.TranslationY = 35;
             
            IconTintColorBehavior iconTintColorBehavior = new IconTintColorBehavior { TintColor = IMGColor };
            IconTintColorBehavior iconTintColorBehaviorActive = new IconTintColorBehavior { TintColor = ACCColor };
            
            Image[] img = new Image[3] {
            new Image{ Source = "knop_chat.png", HorizontalOptions = LayoutOptions.Fill, VerticalOptions = LayoutOptions.Fill },
            new Image{ Source = "knop_chat.png", HorizontalOptions = LayoutOptions.Fill, VerticalOptions = LayoutOptions.Fill },
            new Image{ Source = "knop_chat.png", HorizontalOptions = LayoutOptions.Fill, VerticalOptions = LayoutOptions.Fill },     
            };

            foreach (Image i in img)
            {
                i.Behaviors.Add(iconTintColorBehavior);
            }

            Image[] Filter = new Image[3] {
            new Image{ Source = "filter_chat_wit.png", HorizontalOptions = LayoutOptions.Fill, VerticalOptions = LayoutOptions.Fill },
            new Image{ Source = "filter_chat_wit.png", HorizontalOptions = LayoutOptions.Fill, VerticalOptions = LayoutOptions.Fill },
            new Image{ Source = "filter_chat_wit.png", HorizontalOptions = LayoutOptions.Fill, VerticalOptions = LayoutOptions.Fill },
            };

            Image[] ImageIconen = new Image[3] {
            new Image{ Source = "icoon_chat_wit.png", HorizontalOptions = LayoutOptions.Fill, VerticalOptions = LayoutOptions.Fill},
            new Image{ Source = "icoon_licentie_wit.png", HorizontalOptions = LayoutOptions.Fill, VerticalOptions = LayoutOptions.Fill },
            new Image{ Source = "icoon_instellingen_wit.png", HorizontalOptions = LayoutOptions.Fill, VerticalOptions = LayoutOptions.Fill },
            };
            foreach (Image i in ImageIconen)
            {
                i.Behaviors.Add(iconTintColorBehaviorActive);
            }

            Grid[] GridP = new Grid[3];
            for (int i = 0; i < 3; i++)
            {
                
                GridP[i] = new Grid();
                Padding = new Thickness(0);
                // Children are layered in the order they are added: the button image, then the
                // filter, then the icon on top, scaled down to 35%.
                GridP[i].Children.Add(img[i]);
                GridP[i].Children.Add(Filter[i]);
                ImageIconen[i].Scale = 0.35;
                GridP[i].Children.Add(ImageIconen[i]);
            }

            var tapSettings = new TapGestureRecognizer();
            tapSettings.Tapped += (s, e) =>
            {
                Navigation.PushAsync(new Settings());
                // Removes the popup only while it is still on the popup stack, so a second tap
                // does not try to remove it again.
                if (PopupNavigation.PopupStack.Contains(this))
                {
                    PopupNavigation.RemovePageAsync(this);
                }
            };

            GridP[2].GestureRecognizers.Add(tapSettings);

            var tapProfile = new TapGestureRecognizer();
            tapProfile.Tapped += (s, e) =>
            {
                var profile = new Profile(true);
                profile.GoToManual += (sender, args) => App.GoToManual(profile, profile.QRHandler_QrResultAvailable);
                Navigation.PushAsync(profile);
                if (PopupNavigation.PopupStack.Contains(this))
                {
                    PopupNavigation.RemovePageAsync(this);
                }
            };
            GridP[1].GestureRecognizers.Add(tapProfile);
            

            // Grid.Add takes column then row, so profile sits above settings in a single column.
            grid.Add(GridP[1], 0, 0);
            grid.Add(GridP[2], 0, 1);

            grid.HeightRequest = 200;
            grid.WidthRequest = 100;
            grid.Padding = new Thickness(10);
            Frame1.Content = grid;

            stack1.Padding = new Thickness(200, 0, 0, 0);
        }
        catch (Exception)
        {
        }
    }

    public ImagePopUp(int Index, string NotePath, string ExerciseName, double textSize,List<int> DaysLenght)//Get text
    {
        try
        {
            InitializeComponent();
            GNotePath = NotePath;
            string TLin = "";
            try
            {
            string[] strCode = File.ReadAllLines(GNotePath);
            // A line with ';' holds its note as Base64 after the separator, and a line without one
            // is decoded whole. A missing file, an out-of-range Index or bad Base64 all leave TLin
            // empty, so the editor opens blank.
            if (strCode[Index].Contains(";"))
            {
                TLin = Encoding.UTF8.GetString(Convert.FromBase64String(strCode[Index].Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries)[1])).Replace("<lf>", Environment.NewLine);    
            }
            else
            {
                TLin = Encoding.UTF8.GetString(Convert.FromBase64String(strCode[Index])).Replace("<lf>", Environment.NewLine);
            }
            }
            catch (Exception)
            {
            }
            
            Frame1.BackgroundColor = Colors.Black;
            // Frame1's parent is stack1 from the XAML. Its padding is cleared so the note editor
            // gets the full width.
            var parent = Frame1.Parent as StackLayout;
            parent.Padding = 0;
       
            Frame frame = new Frame()
            {
                BackgroundColor = Colors.White, 
                Margin = new Thickness(0, 0, 0, 4),
                CornerRadius = 10,
                BorderColor = Colors.Black
            };


            Frame1.Content = frame;

            StackLayout stackLayout = new StackLayout
            {
                Margin = 0,
                Padding = 0
            };

            frame.Content = stackLayout;
            try
            {
                LabelFont notiteLabel = new LabelFont
                {
                    Text = Translate.Get("Notitie"),
                    TextColor = Colors.Black,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontAttributes = FontAttributes.Bold,
                    FontSize = textSize * 1.4,
                };
                
                stackLayout.Children.Add(notiteLabel);
                
                Border editorframe = new Border
                {
                    BackgroundColor = Colors.Transparent,
                    Stroke = Colors.Black,
                    Margin = 0,
                    Padding = 0,
                    StrokeThickness = 2,
                    StrokeShape = new RoundRectangle
                    {
                        CornerRadius = new CornerRadius(8)
                    },
                    HorizontalOptions = LayoutOptions.Fill
                    
                };
                CustomEditor customEditor = new CustomEditor
                {
                    MaxLength = 2048,
                    Text = TLin,
                    AutomationId = Index.ToString(),
                    HeightRequest = textSize * 8,
                    FontSize = textSize * 1.4,
                    IsReadOnly = false,
                    HorizontalOptions = LayoutOptions.Fill
                    
                };
                editorframe.Content = customEditor;
                
                
                stackLayout.Children.Add(editorframe);


                StackLayout stackLayout1 = new StackLayout
                {
                    Margin = 0,
                    Padding = 0,
                    Orientation = StackOrientation.Horizontal
                };
                stackLayout.Children.Add(stackLayout1);

                LabelFont save = new LabelFont
                {
                    Text = Translate.Get("Opslaan"),
                    TextColor = Colors.Black,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontAttributes = FontAttributes.Bold,
                    FontSize = textSize * 1.4,
                };
                stackLayout1.Children.Add(save);
                

                Grid grid = new Grid
                {
                    BackgroundColor = Colors.Transparent,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                };
                // A 1-unit-wide column holding a black BoxView, which draws a thin vertical
                // divider between Save and Close.
                grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1) });
                grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(textSize * 1.15) });

                BoxView boxView = new BoxView()
                {
                    BackgroundColor = Colors.Black,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };

                grid.Add(boxView, 0);

                stackLayout1.Children.Add(grid);

                LabelFont close = new LabelFont
                {
                    Text = Translate.Get("Afsluiten"),
                    TextColor = Colors.Black,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontAttributes = FontAttributes.Bold,
                    FontSize = textSize * 1.4,
                };
                stackLayout1.Children.Add(close);

                var tapSave = new TapGestureRecognizer();
                tapSave.Tapped += (s, e) =>
                {
                    Save(s, e, DaysLenght);
                };
                save.GestureRecognizers.Add(tapSave);

                var tapClose = new TapGestureRecognizer();
                tapClose.Tapped += (s, e) =>
                {
                    Exit(s, e);
                };
                close.GestureRecognizers.Add(tapClose);

            }
            catch (Exception)
            {
            }
        }
        catch (Exception)
        {
        }
    }

    private async void CheckCam()
    {
        // Requests the camera permission only when it is not already granted.
        PermissionStatus status = await Permissions.CheckStatusAsync<Permissions.Camera>();
        if (status != PermissionStatus.Granted)
        {
            await Permissions.RequestAsync<Permissions.Camera>();
        }
    }

    void Save(object sender, System.EventArgs ex, List<int> DaysLenght)
    {
        // The cast chain depends on the editor layout: sender is the save label, its Parent is the
        // button row, that row's Parent is the outer stack, and Children[1] of that stack is the
        // Border around the editor (0 is the title, 2 the button row). Reordering those children
        // breaks this lookup.
        CustomEditor customEditor = (CustomEditor)((Border)((StackLayout)((LabelFont)sender).Parent.Parent).Children[1]).Content;

        // The editor starts editable, so the first tap saves and locks it, and the next tap
        // unlocks it again. The same label acts as both the "Opslaan" and "Aanpassen" button.
        if (!customEditor.IsReadOnly)
        {
            ((LabelFont)sender).Text = Translate.Get("Aanpassen");
            try
            {
                if (!File.Exists(GNotePath))
                {
                    // The file is created only the first time, with one line per exercise plus one
                    // "#" separator between days. For DaysLenght {3,2} that is 3+2+2-1 = 6 lines,
                    // with "#" at index 3. An empty list gives a length of -1, which throws into
                    // the catch below, so nothing is written.
                    string[] trainingNoteString = new string[DaysLenght.Sum() + DaysLenght.Count - 1];

                    for (int i = 0; i < trainingNoteString.Length; i++)
                    {
                        trainingNoteString[i] = " ; ";
                    }
                    for (int i = 0; i < DaysLenght.Count - 1; i++)
                    {
                        trainingNoteString[DaysLenght.Take(i).Sum() + DaysLenght.Skip(i).Take(1).Sum()] = "#";
                    }
                    File.WriteAllLines(GNotePath, trainingNoteString);
                }


                string[] strCode = File.ReadAllLines(GNotePath);
                // Keeps whatever comes before the first ';' on the line and replaces only the note
                // after it. Newlines become "<lf>" and the text is Base64 encoded, so a note
                // always stays on one line. The constructor reads it back with the same UTF-8 and
                // "<lf>" scheme, so the two must change together.
                strCode[Convert.ToInt32(customEditor.AutomationId)] = strCode[Convert.ToInt32(customEditor.AutomationId)].Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries)[0] + ";"
                        + Convert.ToBase64String(Encoding.UTF8.GetBytes(customEditor.Text.Replace(Environment.NewLine, "<lf>")));
                // The whole file is rewritten, not just the changed line.
                File.WriteAllLines(GNotePath, strCode);
                

            }
            catch (Exception)
            {
            }
            
        }
        else
        {
            ((LabelFont)sender).Text = Translate.Get("Opslaan");
        }
        
        customEditor.IsReadOnly = !customEditor.IsReadOnly;
    }

    void Exit(object sender, System.EventArgs ex)
    {
        // Closes the popup only if it is still on the popup stack.
        if (PopupNavigation.PopupStack.Contains(this))
        {
            PopupNavigation.RemovePageAsync(this);
        }
    }
}
