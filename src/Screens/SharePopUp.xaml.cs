using Microsoft.Maui;
using Newtonsoft.Json;
using RGPopup.Maui.Pages;
using System;


namespace Jalvino.Screens;

public partial class SharePopUp : PopupPage
{
    string LocalPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
    string DataPath;
    string WorkoutPath;

    public SharePopUp()
	{
	}

    /// <summary>
    /// Handles both the Delen and Post buttons; sender tells which one was tapped.
    /// </summary>
    private async void Button_Clicked(object sender, EventArgs e)
    {
           
    }


}
