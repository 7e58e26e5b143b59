// Platform stand-in: plays the Android host for the start example and the tests. MAUI's Essentials
// throw on plain net10.0, so this installs small implementations through MAUI's own hooks (most are
// internal, so they are reached by reflection): a dispatcher and main thread that run at once,
// in-memory Preferences, Android's named font sizes, an Android DeviceInfo, a photo picker that
// hands back a file given to it, Share and Vibration that record what they are asked, and alerts and
// prompts answered from Answers after the asking handler has returned. MAUI's Permissions has no
// hook, so its checks throw here.
using System.Collections.Concurrent;
using System.Reflection;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;

namespace AndroidHost;

public static class Host
{
    public static readonly ConcurrentQueue<object> Answers = new();
    public static readonly ConcurrentQueue<string> Alerts = new();
    public static readonly ConcurrentQueue<object> Shared = new();
    public static int Vibrations;
    public static string PickedFile;

    static bool installed;

    public static void Install()
    {
        if (installed) return;
        installed = true;
        DispatcherProvider.SetCurrent(new Provider());
        DependencyService.RegisterSingleton<IFontNamedSizeService>(new FontSizes());
        Hook(typeof(Preferences), "SetDefault", new Prefs());
        Hook(typeof(MainThread), "SetCustomImplementation", (Func<bool>)(() => true), (Action<Action>)(a => a()));
        Hook(typeof(DeviceInfo), "SetCurrent", new Device());
        Hook(typeof(MediaPicker), "SetDefault", new Picker());
        Hook(typeof(Share), "SetDefault", new Sharer());
        Hook(typeof(Vibration), "SetDefault", new Vibrator());
    }

    static void Hook(Type type, string method, params object[] args) =>
        type.GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, args);

    /// <summary>Points the app's server address settings at the gym server stand-in.</summary>
    public static void UseServer(string server, int smtpPort)
    {
        string host = new Uri(server).Host;
        Preferences.Set("API_Adres", server + "api/");
        Preferences.Set("LIC_Web", server);
        Preferences.Set("LIC_Activatie", server + "Activatie/");
        Preferences.Set("LIC_SFTP", host);
        Preferences.Set("VID_Link", server + "VideoLink/");
        Preferences.Set("MAIL_SMTP", host);
        Preferences.Set("MAIL_Port", smtpPort);
    }

    /// <summary>Opens the application's window as Android does, and answers its alerts.</summary>
    public static Window Start(Application app)
    {
        var window = (Window)((IApplication)app).CreateWindow(null);
        Attach(window);
        return window;
    }

    /// <summary>Shows a page in a navigation page in a new application's window.</summary>
    public static NavigationPage Show(Page page)
    {
        var app = new Application { MainPage = new NavigationPage(page) };
        Start(app);
        return (NavigationPage)app.MainPage;
    }

    static void Attach(Window window)
    {
        Subscribe(window);
        Enable(window.Page);
        window.DescendantAdded += (s, e) =>
        {
            Subscribe(window);
            Enable(e.Element);
        };
    }

    /// <summary>Answers the window's alerts; MAUI drops this subscription when the window's page changes.</summary>
    static void Subscribe(Window window)
    {
        var manager = typeof(Window).GetProperty("AlertManager", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
        var type = typeof(Window).Assembly.GetType("Microsoft.Maui.Controls.Platform.DelegateAlertSubscription");
        var none = System.Linq.Expressions.Expression.Lambda(type.GetConstructors()[0].GetParameters()[3].ParameterType,
            System.Linq.Expressions.Expression.Constant(null, type.GetInterfaces()[0])).Compile();
        var subscription = type.GetConstructors()[0].Invoke(new object[] {
            (Func<Page, AlertArguments, Task<bool>>)((p, a) => Answer(a.Title, a.Message, a.Accept != null, false)),
            (Func<Page, ActionSheetArguments, Task<string>>)((p, a) => Answer(a.Title, "", true, a.Cancel)),
            (Func<Page, PromptArguments, Task<string>>)((p, a) => Answer<string>(a.Title, a.Message, true, null)),
            none });
        manager.GetType().GetField("_subscription", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(manager, subscription);
    }

    /// <summary>Marks pages as shown and delivers the alerts they asked for before that.</summary>
    static void Enable(Element element)
    {
        if (element is Page page && !page.IsPlatformEnabled)
        {
            page.IsPlatformEnabled = true;
            Layout(page);
            typeof(Page).GetMethod("FlushPendingActions", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { page, EventArgs.Empty });
        }
        foreach (var child in ((IElementController)element).LogicalChildren)
            Enable(child);
    }

    /// <summary>Lays a page and its layouts out on a 420 x 800 screen, as a platform's handlers would.</summary>
    static void Layout(Page page)
    {
        ((IView)page).Measure(420, 800);
        ((IView)page).Arrange(new Rect(0, 0, 420, 800));
        foreach (var layout in new[] { page }.Concat(page.GetVisualTreeDescendants()).OfType<ICrossPlatformLayout>().OfType<IView>())
        {
            ((ICrossPlatformLayout)layout).CrossPlatformMeasure(layout.Frame.Width, layout.Frame.Height);
            ((ICrossPlatformLayout)layout).CrossPlatformArrange(new Rect(0, 0, layout.Frame.Width, layout.Frame.Height));
        }
    }

    /// <summary>Takes the next answer now and gives it later, after the asking handler has returned, as a user does.</summary>
    static Task<T> Answer<T>(string title, string message, bool asks, T none)
    {
        Alerts.Enqueue(title + ": " + message);
        T answer = asks && Answers.TryDequeue(out var given) ? (T)given : none;
        return Task.Delay(20).ContinueWith(_ => answer, TaskScheduler.Default);
    }

    /// <summary>Delivers a tap to each tap gesture of the view.</summary>
    public static void Tap(View view)
    {
        var send = typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.Instance | BindingFlags.NonPublic);
        foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
            send.Invoke(tap, new object[] { view, null });
    }

    class FontSizes : IFontNamedSizeService
    {
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) =>
            size switch { NamedSize.Micro => 10, NamedSize.Small => 14, NamedSize.Medium => 17, NamedSize.Large => 22, _ => 14 };
    }

    class Provider : IDispatcherProvider
    {
        readonly Dispatcher dispatcher = new();

        public IDispatcher GetForCurrentThread() => dispatcher;
    }

    class Dispatcher : IDispatcher
    {
        public bool IsDispatchRequired => false;

        public bool Dispatch(Action action)
        {
            action();
            return true;
        }

        public bool DispatchDelayed(TimeSpan delay, Action action)
        {
            Task.Delay(delay).ContinueWith(_ => action());
            return true;
        }

        public IDispatcherTimer CreateTimer() => new Timer();
    }

    class Timer : IDispatcherTimer
    {
        System.Threading.Timer timer;

        public TimeSpan Interval { get; set; }
        public bool IsRepeating { get; set; } = true;
        public bool IsRunning => timer != null;

        public event EventHandler Tick;

        public void Start() => timer ??= new System.Threading.Timer(_ =>
        {
            if (!IsRepeating) Stop();
            Tick?.Invoke(this, EventArgs.Empty);
        }, null, Interval, IsRepeating ? Interval : Timeout.InfiniteTimeSpan);

        public void Stop()
        {
            timer?.Dispose();
            timer = null;
        }
    }

    class Prefs : IPreferences
    {
        readonly ConcurrentDictionary<string, object> values = new();

        static string Key(string key, string shared) => shared + "/" + key;

        public bool ContainsKey(string key, string sharedName = null) => values.ContainsKey(Key(key, sharedName));

        public void Remove(string key, string sharedName = null) => values.TryRemove(Key(key, sharedName), out _);

        public void Clear(string sharedName = null)
        {
            foreach (var key in values.Keys.Where(k => k.StartsWith(sharedName + "/")))
                values.TryRemove(key, out _);
        }

        public void Set<T>(string key, T value, string sharedName = null)
        {
            if (value == null) Remove(key, sharedName);
            else values[Key(key, sharedName)] = value;
        }

        public T Get<T>(string key, T defaultValue, string sharedName = null) =>
            values.TryGetValue(Key(key, sharedName), out var value) ? (T)Convert.ChangeType(value, typeof(T)) : defaultValue;
    }

    class Device : IDeviceInfo
    {
        public string Model => "Stand-in";
        public string Manufacturer => "Stand-in";
        public string Name => "Stand-in";
        public string VersionString => "14";
        public Version Version => new(14, 0);
        public DevicePlatform Platform => DevicePlatform.Android;
        public DeviceIdiom Idiom => DeviceIdiom.Phone;
        public DeviceType DeviceType => DeviceType.Virtual;
    }

    class Picker : IMediaPicker
    {
        static FileResult Picked() => PickedFile == null ? null : new FileResult(PickedFile);

        public bool IsCaptureSupported => false;

        public Task<FileResult> PickPhotoAsync(MediaPickerOptions options = null) => Task.FromResult(Picked());

        public Task<List<FileResult>> PickPhotosAsync(MediaPickerOptions options = null) => Task.FromResult(new List<FileResult> { Picked() });

        public Task<FileResult> CapturePhotoAsync(MediaPickerOptions options = null) => Task.FromResult<FileResult>(null);

        public Task<FileResult> PickVideoAsync(MediaPickerOptions options = null) => Task.FromResult(Picked());

        public Task<List<FileResult>> PickVideosAsync(MediaPickerOptions options = null) => Task.FromResult(new List<FileResult> { Picked() });

        public Task<FileResult> CaptureVideoAsync(MediaPickerOptions options = null) => Task.FromResult<FileResult>(null);
    }

    class Sharer : IShare
    {
        public Task RequestAsync(ShareTextRequest request) => Record(request);

        public Task RequestAsync(ShareFileRequest request) => Record(request);

        public Task RequestAsync(ShareMultipleFilesRequest request) => Record(request);

        static Task Record(object request)
        {
            Shared.Enqueue(request);
            return Task.CompletedTask;
        }
    }

    class Vibrator : IVibration
    {
        public bool IsSupported => true;

        public void Vibrate() => Interlocked.Increment(ref Vibrations);

        public void Vibrate(TimeSpan duration) => Vibrate();

        public void Cancel() { }
    }
}
