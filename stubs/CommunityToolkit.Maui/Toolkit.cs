// Stand-in for the CommunityToolkit.Maui package (not served here): the members this app calls.
// The behaviour tints nothing and the media element plays nothing; they keep what they are given.
using Microsoft.Maui.Hosting;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/dotnet/2022/maui/toolkit", "CommunityToolkit.Maui.Behaviors")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/dotnet/2022/maui/toolkit", "CommunityToolkit.Maui.Views")]

namespace CommunityToolkit.Maui
{
    public static class AppBuilderExtensions
    {
        public static MauiAppBuilder UseMauiCommunityToolkit(this MauiAppBuilder builder) => builder;
    }
}

namespace CommunityToolkit.Maui.Core
{
    public enum MediaElementState { None, Playing, Stopped }
}

namespace CommunityToolkit.Maui.Core.Extensions
{
    public static class ObservableCollectionExtensions
    {
        public static System.Collections.ObjectModel.ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> items) => new(items);
    }
}

namespace CommunityToolkit.Maui.Behaviors
{
    public class IconTintColorBehavior : Behavior<View>
    {
        public static readonly BindableProperty TintColorProperty = BindableProperty.Create(nameof(TintColor), typeof(Color), typeof(IconTintColorBehavior));

        public Color TintColor
        {
            get => (Color)GetValue(TintColorProperty);
            set => SetValue(TintColorProperty, value);
        }
    }
}

namespace CommunityToolkit.Maui.Views
{
    using CommunityToolkit.Maui.Core;

    public class MediaSource
    {
        public Uri Uri { get; private set; }

        public static MediaSource FromUri(string uri) => new MediaSource { Uri = new Uri(uri) };
    }

    public class MediaElement : View, IDisposable
    {
        public MediaSource Source { get; set; }
        public bool ShouldAutoPlay { get; set; }
        public bool ShouldShowPlaybackControls { get; set; }
        public bool ShouldKeepScreenOn { get; set; }
        public bool ShouldMute { get; set; }
        public MediaElementState CurrentState { get; private set; }

        public void Play() => CurrentState = MediaElementState.Playing;

        public void Stop() => CurrentState = MediaElementState.Stopped;

        public void Dispose() => Source = null;
    }
}
