namespace Jalvino
{
    public class SelectQR
    {
        public event EventHandler QrSelected;
        public event EventHandler QrResultAvailable;

        public SelectQR()
        {
            PickPhoto();
        }

        async void PickPhoto()
        {
            try
            {
                // The callers subscribe right after new SelectQR(), so the events are raised only
                // after the picker has been awaited.
                await Task.Yield();
                FileResult photo = await MediaPicker.PickPhotoAsync();
                if (photo == null) return;

                QrSelected?.Invoke(photo.FullPath, EventArgs.Empty);
                string QR = await Task.Run(() => new Insight_API().PostQR(photo.FullPath));
                MainThread.BeginInvokeOnMainThread(() => QrResultAvailable?.Invoke(QR, EventArgs.Empty));
            }
            catch (Exception) { }
        }
    }
}
