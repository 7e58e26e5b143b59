// Stand-in for the PancakeView package (not served here): a content view that keeps its corner
// radius and border; nothing is drawn.
namespace PancakeView
{
    public class Border
    {
        public Color Color { get; set; }
        public double Thickness { get; set; }
    }

    public class PancakeView : ContentView
    {
        public CornerRadius CornerRadius { get; set; }
        public Border Border { get; set; }
    }
}
