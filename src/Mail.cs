namespace Jalvino
{
    public partial class Mail : ContentPage
    {
        public event EventHandler AcitvateCodeReady;
        public event EventHandler NewValidMail;

        public Mail(bool a, bool verify)
        {
        }
    }
}
