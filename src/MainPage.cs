namespace Jalvino
{
    public partial class MainPage : ContentPage
    {
        public MainPage(string gym, bool activated)
        {
        }
    }
}
