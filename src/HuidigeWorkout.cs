namespace Jalvino
{
    public partial class HuidigeWorkout : ContentPage
    {
        public struct ScreenSize
        {
            public double Height;
            public double Width;
        }

        public int Index;

        public HuidigeWorkout(Day day, Style style, ScreenSize screenSize, int daysLength, string path, bool archive)
        {
        }
    }
}
