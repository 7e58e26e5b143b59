namespace Jalvino
{
    public class SelectQR
    {
        public event EventHandler QrSelected;
        public event EventHandler QrResultAvailable;
    }
}
