// Stand-in for the Microcharts.Maui package (not served here): the chart keeps its entries and the
// view keeps its chart; nothing is drawn.
using SkiaSharp;

namespace Microcharts
{
    public class ChartEntry
    {
        public ChartEntry(float? value) => Value = value;

        public float? Value { get; }
        public string Label { get; set; }
        public string ValueLabel { get; set; }
        public SKColor Color { get; set; }
    }

    public abstract class Chart
    {
        public IEnumerable<ChartEntry> Entries { get; set; }
        public float LabelTextSize { get; set; }
    }

    public class LineChart : Chart
    {
    }
}

namespace Microcharts.Maui
{
    public class ChartView : View
    {
        public Chart Chart { get; set; }
    }
}
