// Stand-in for the RGPopup.Maui package (not served here): popup pages on a real popup stack,
// nothing drawn. The animation only keeps the values the XAML sets.
namespace RGPopup.Maui.Enums
{
    public enum MoveAnimationOptions { Center, Left, Right, Top, Bottom }
}

namespace RGPopup.Maui.Animations
{
    using RGPopup.Maui.Enums;

    public class ScaleAnimation
    {
        public MoveAnimationOptions PositionIn { get; set; }
        public MoveAnimationOptions PositionOut { get; set; }
        public double ScaleIn { get; set; }
        public double ScaleOut { get; set; }
        public uint DurationIn { get; set; }
        public uint DurationOut { get; set; }
        public Easing EasingIn { get; set; }
        public Easing EasingOut { get; set; }
        public bool HasBackgroundAnimation { get; set; }
    }
}

namespace RGPopup.Maui.Pages
{
    public class PopupPage : ContentPage
    {
        public object Animation { get; set; }
    }
}

namespace RGPopup.Maui.Services
{
    using RGPopup.Maui.Pages;

    public static class PopupNavigation
    {
        static readonly List<PopupPage> stack = new();

        public static IReadOnlyList<PopupPage> PopupStack
        {
            get { lock (stack) return stack.ToList(); }
        }

        /// <summary>A popup is shown over the application's page, whose navigation it uses.</summary>
        public static Task PushAsync(PopupPage page, bool animate = true)
        {
            lock (stack) stack.Add(page);
            page.Parent = Application.Current?.MainPage;
            page.SendAppearing();
            return Task.CompletedTask;
        }

        public static Task RemovePageAsync(PopupPage page, bool animate = true)
        {
            lock (stack)
                if (!stack.Remove(page))
                    throw new InvalidOperationException("The page has not been pushed yet or has been removed already");
            page.SendDisappearing();
            page.Parent = null;
            return Task.CompletedTask;
        }
    }
}

namespace RGPopup.Maui.Extensions
{
    using RGPopup.Maui.Pages;
    using RGPopup.Maui.Services;

    public static class NavigationExtensions
    {
        public static Task PushPopupAsync(this INavigation navigation, PopupPage page, bool animate = true) => PopupNavigation.PushAsync(page, animate);
    }
}
