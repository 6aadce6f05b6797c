// Stands in for the Android host: the Android side of Xamarin.Forms (Forms.Init, the Forms
// activity, renderer bases, effects and extension methods). Forms.Init gives the served
// Xamarin.Forms its platform services so it runs headless: main-thread work goes to the main
// Looper (the one UI loop the host pumps), timers are real, and nothing is drawn.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.OS;
using Android.Runtime;
using Xamarin.Forms.Internals;
using AContext = global::Android.Content.Context;
using AView = global::Android.Views.View;

namespace Xamarin.Forms
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportRendererAttribute : HandlerAttribute
	{
		public ExportRendererAttribute(Type handler, Type target) : base(handler, target) { }
		public ExportRendererAttribute(Type handler, Type target, Type[] supportedVisuals) : base(handler, target, supportedVisuals) { }
	}

	public static class Forms
	{
		static string[] _flags = new string[0];

		public static AContext Context { get; private set; }
		public static bool IsInitialized { get; private set; }

		public static void SetFlags(params string[] flags)
		{
			if (IsInitialized)
				throw new InvalidOperationException("SetFlags must be called before Init");
			_flags = flags;
		}

		/// <summary>
		/// Gives Xamarin.Forms its Android platform: services on the main Looper (prepared on the
		/// calling thread if the host has not), the screen's device info, the system resources and
		/// the renderers, effects and fonts that assemblies export.
		/// </summary>
		public static void Init(AContext activity, Bundle bundle)
		{
			Context = activity;
			if (IsInitialized)
				return;
			Looper.EnsurePrepared();
			Device.SetFlags(_flags);
			Device.PlatformServices = new AndroidPlatformServices();
			Device.Info = new AndroidDeviceInfo(activity);
			Device.SetIdiom(TargetIdiom.Phone);
			DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
			Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
			IsInitialized = true;
		}

		sealed class AndroidDeviceInfo : DeviceInfo
		{
			readonly global::Android.Util.DisplayMetrics _metrics;
			public AndroidDeviceInfo(AContext context) { _metrics = context.Resources.DisplayMetrics; CurrentOrientation = DeviceOrientation.Portrait; }
			public override Size PixelScreenSize => new Size(_metrics.WidthPixels, _metrics.HeightPixels);
			public override Size ScaledScreenSize => new Size(_metrics.WidthPixels / _metrics.Density, _metrics.HeightPixels / _metrics.Density);
			public override double ScalingFactor => _metrics.Density;
		}

		sealed class SystemResourcesProvider : ISystemResourcesProvider
		{
			public IResourceDictionary GetSystemResources() => new ResourceDictionary();
		}

		sealed class LooperTicker : Ticker
		{
			Timer _timer;
			protected override void EnableTimer() => _timer = new Timer(_ => new Handler(Looper.MainLooper).Post(() => SendSignals(16)), null, 16, 16);
			protected override void DisableTimer() { _timer?.Dispose(); _timer = null; }
		}

		sealed class AndroidPlatformServices : IPlatformServices
		{
			static readonly HttpClient Http = new HttpClient();

			public bool IsInvokeRequired => !Looper.MainLooper.IsCurrentThread;
			public string RuntimePlatform => Device.Android;
			public OSAppTheme RequestedTheme => OSAppTheme.Light;

			public void BeginInvokeOnMainThread(Action action) => new Handler(Looper.MainLooper).Post(action);

			/// <summary>Calls back on the UI loop every interval while the callback returns true.</summary>
			public void StartTimer(TimeSpan interval, Func<bool> callback)
			{
				var handler = new Handler(Looper.MainLooper);
				var ms = (long)Math.Max(0, interval.TotalMilliseconds);
				void Tick() { if (callback()) handler.PostDelayed(Tick, ms); }
				handler.PostDelayed(Tick, ms);
			}

			public Ticker CreateTicker() => new LooperTicker();
			public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

			public string GetHash(string input) => Hex(SHA256.Create(), input);
			public string GetMD5Hash(string input) => Hex(MD5.Create(), input);
			static string Hex(HashAlgorithm h, string input) { using (h) return string.Concat(h.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2"))); }

			/// <summary>Android's text sizes, in scaled pixels.</summary>
			public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
			{
				NamedSize.Micro => 10,
				NamedSize.Small => 12,
				NamedSize.Medium => 14,
				NamedSize.Large => 18,
				NamedSize.Body => 16,
				NamedSize.Caption => 12,
				NamedSize.Header => 96,
				NamedSize.Title => 24,
				NamedSize.Subtitle => 16,
				_ => 14,
			};

			public Color GetNamedColor(string name) => Color.Default;

			public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
			{
				var response = await Http.GetAsync(uri, cancellationToken).ConfigureAwait(false);
				if (!response.IsSuccessStatusCode)
					return null;
				return await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
			}

			public IIsolatedStorageFile GetUserStoreForApplication() => new FileStore(Path.Combine(global::Android.App.Application.DataDirectory, "files"));

			public void OpenUriAction(Uri uri)
				=> global::Android.App.Application.Context.StartActivity(new global::Android.Content.Intent(global::Android.Content.Intent.ActionView, global::Android.Net.Uri.Parse(uri.ToString())));

			public void QuitApplication() => (Context as global::Android.App.Activity)?.Finish();

			/// <summary>Nothing is drawn, so a native view takes no room.</summary>
			public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(Size.Zero);
		}

		sealed class FileStore : IIsolatedStorageFile
		{
			readonly string _root;
			public FileStore(string root) { _root = root; Directory.CreateDirectory(root); }
			string P(string path) => Path.Combine(_root, path);
			public Task CreateDirectoryAsync(string path) { Directory.CreateDirectory(P(path)); return Task.CompletedTask; }
			public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(P(path)));
			public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(P(path)));
			public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(P(path))));
			public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => Task.FromResult<Stream>(new FileStream(P(path), mode, access));
			public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(new FileStream(P(path), mode, access, share));
		}
	}
}

namespace Xamarin.Forms.Platform.Android
{
	using global::Android.Content.Res;
	using global::Android.Graphics.Drawables;
	using global::Android.Text;
	using EditText = global::Android.Widget.EditText;
	using SearchView = global::Android.Widget.SearchView;
	using AColor = global::Android.Graphics.Color;

	/// <summary>The Forms activity: LoadApplication makes the app current, and the app starts, sleeps and resumes with the activity.</summary>
	public class FormsAppCompatActivity : AndroidX.AppCompat.App.AppCompatActivity
	{
		Xamarin.Forms.Application _application;
		bool _started, _paused;

		public FormsAppCompatActivity() { }
		protected FormsAppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		protected void LoadApplication(Xamarin.Forms.Application application)
		{
			_application = application ?? throw new ArgumentNullException(nameof(application));
			Xamarin.Forms.Application.Current = application;
			// As the platform's renderers do: the page set as the main page appears once the
			// activity runs, and the one it replaces disappears.
			application.PropertyChanging += (s, e) => { if (e.PropertyName == nameof(Xamarin.Forms.Application.MainPage) && _started) application.MainPage?.SendDisappearing(); };
			application.PropertyChanged += (s, e) =>
			{
				if (e.PropertyName != nameof(Xamarin.Forms.Application.MainPage)) return;
				Follow(application.MainPage);
				if (_started) application.MainPage?.SendAppearing();
			};
			Follow(application.MainPage);
			// Nothing is drawn, so only a view that is nothing but its native side (a plain View
			// subclass with a renderer of its own, such as the call view) gets its renderer, made
			// with this activity as its page first appears and kept as long as the view lives.
			application.PageAppearing += (s, page) =>
			{
				foreach (var view in Descendants(page).OfType<View>().Where(v => v.GetType().BaseType == typeof(View) && !_renderers.TryGetValue(v, out _)))
					if (Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(view, this) is { } renderer)
					{
						_renderers.Add(view, renderer);
						renderer.SetElement(view);
					}
			};
			// A modal page appears as it is pushed and disappears as it is popped; the page it covers
			// (the modal under it, else the main page) disappears and appears again.
			application.ModalPushing += (s, e) => (application.MainPage?.Navigation.ModalStack.LastOrDefault() ?? application.MainPage)?.SendDisappearing();
			application.ModalPushed += (s, e) => e.Modal.SendAppearing();
			application.ModalPopped += (s, e) => { e.Modal.SendDisappearing(); (application.MainPage?.Navigation.ModalStack.LastOrDefault() ?? application.MainPage)?.SendAppearing(); };
			if (_started)
			{
				application.SendStart();
				application.MainPage?.SendAppearing();
			}
		}

		readonly System.Runtime.CompilerServices.ConditionalWeakTable<View, IVisualElementRenderer> _renderers = new System.Runtime.CompilerServices.ConditionalWeakTable<View, IVisualElementRenderer>();

		static IEnumerable<Element> Descendants(Element element) =>
			((IElementController)element).LogicalChildren.SelectMany(c => new[] { c }.Concat(Descendants(c)));

		/// <summary>A page pushed on a navigation page (the main page's or its flyout's detail) appears, the one it covers disappears, and back again when it is popped.</summary>
		static void Follow(Xamarin.Forms.Page page)
		{
			if (page is Xamarin.Forms.FlyoutPage f)
			{
				Follow(f.Detail);
				// As the flyout renderer does: the flyout page's detail appears and goes with it.
				f.Appearing += (s, e) => f.Detail?.SendAppearing();
				f.Disappearing += (s, e) => f.Detail?.SendDisappearing();
				f.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(Xamarin.Forms.FlyoutPage.Detail)) { Follow(f.Detail); f.Detail?.SendAppearing(); } };
			}
			if (page is Xamarin.Forms.NavigationPage n)
			{
				Xamarin.Forms.Page covered = n.CurrentPage;
				n.Pushed += (s, e) => { covered?.SendDisappearing(); e.Page.SendAppearing(); covered = e.Page; };
				n.Popped += (s, e) => { e.Page.SendDisappearing(); n.CurrentPage?.SendAppearing(); covered = n.CurrentPage; };
			}
		}

		protected override void OnStart()
		{
			base.OnStart();
			if (!_started && _application != null)
			{
				_application.SendStart();
				_application.MainPage?.SendAppearing();
			}
			_started = true;
		}

		protected override void OnPause()
		{
			base.OnPause();
			_paused = true;
			_application?.SendSleep();
		}

		protected override void OnResume()
		{
			base.OnResume();
			// The activity in front hosts the current application (another activity's may have covered it).
			if (_application != null)
				Xamarin.Forms.Application.Current = _application;
			if (_paused)
				_application?.SendResume();
			_paused = false;
		}

		/// <summary>As the platform's page renderers do as the window's views detach: the pages shown disappear.</summary>
		protected override void OnDestroy()
		{
			base.OnDestroy();
			if (_application?.MainPage is Xamarin.Forms.Page main)
				foreach (var page in main.Navigation.ModalStack.Reverse().Append(main))
					page.SendDisappearing();
		}

		/// <summary>Back goes to the app's page first; only when it does not handle it does the activity go back.</summary>
		public override void OnBackPressed()
		{
			if (_application?.MainPage?.SendBackButtonPressed() == true)
				return;
			base.OnBackPressed();
		}
	}

	public class FormsApplicationActivity : global::Android.App.Activity { }

	public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
	{
		public ElementChangedEventArgs(TElement oldElement, TElement newElement) { OldElement = oldElement; NewElement = newElement; }
		public TElement OldElement { get; }
		public TElement NewElement { get; }
	}

	public class VisualElementChangedEventArgs : ElementChangedEventArgs<VisualElement>
	{
		public VisualElementChangedEventArgs(VisualElement oldElement, VisualElement newElement) : base(oldElement, newElement) { }
	}

	public interface IVisualElementRenderer : IRegisterable, IDisposable
	{
		VisualElement Element { get; }
		VisualElementTracker Tracker { get; }
		global::Android.Views.ViewGroup ViewGroup { get; }
		AView View { get; }
		event EventHandler<VisualElementChangedEventArgs> ElementChanged;
		event EventHandler<PropertyChangedEventArgs> ElementPropertyChanged;
		SizeRequest GetDesiredSize(int widthConstraint, int heightConstraint);
		void SetElement(VisualElement element);
		void SetLabelFor(int? id);
		void UpdateLayout();
	}

	/// <summary>Keeps a renderer's view laid out at its element's bounds.</summary>
	public class VisualElementTracker : IDisposable
	{
		readonly IVisualElementRenderer _renderer;
		public VisualElementTracker(IVisualElementRenderer renderer) { _renderer = renderer; }

		public void UpdateLayout()
		{
			var e = _renderer.Element;
			var ctx = _renderer.View.Context;
			if (e == null) return;
			_renderer.View.Layout((int)ctx.ToPixels(e.X), (int)ctx.ToPixels(e.Y), (int)ctx.ToPixels(e.X + e.Width), (int)ctx.ToPixels(e.Y + e.Height));
		}

		public void Dispose() { }
	}

	public static class Platform
	{
		/// <summary>Creates the renderer registered for the element's type (a plain one when none is) and sets the element on it.</summary>
		public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, AContext context)
		{
			var renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(element, context) ?? new DefaultRenderer(context);
			renderer.SetElement(element);
			return renderer;
		}
	}

	public class DefaultRenderer : VisualElementRenderer<View>
	{
		public DefaultRenderer(AContext context) : base(context) { }
	}

	public class VisualElementRenderer<TElement> : global::Android.Views.ViewGroup, IVisualElementRenderer where TElement : VisualElement
	{
		protected VisualElementRenderer(AContext context) : base(context) { }
		[Obsolete] protected VisualElementRenderer() : base(global::Android.App.Application.Context) { }

		public TElement Element { get; private set; }
		public VisualElementTracker Tracker { get; private set; }
		public global::Android.Views.ViewGroup ViewGroup => this;
		AView IVisualElementRenderer.View => this;
		VisualElement IVisualElementRenderer.Element => Element;
		public event EventHandler<VisualElementChangedEventArgs> ElementChanged;
		public event EventHandler<PropertyChangedEventArgs> ElementPropertyChanged;
		event EventHandler<VisualElementChangedEventArgs> IVisualElementRenderer.ElementChanged { add => ElementChanged += value; remove => ElementChanged -= value; }

		public void SetElement(VisualElement element) => SetElement((TElement)element);

		public void SetElement(TElement element)
		{
			var old = Element;
			if (old != null) old.PropertyChanged -= OnPropertyChangedForward;
			Element = element;
			if (element != null) element.PropertyChanged += OnPropertyChangedForward;
			Tracker = Tracker ?? new VisualElementTracker(this);
			OnElementChanged(new ElementChangedEventArgs<TElement>(old, element));
			ElementChanged?.Invoke(this, new VisualElementChangedEventArgs(old, element));
		}

		void OnPropertyChangedForward(object sender, PropertyChangedEventArgs e)
		{
			OnElementPropertyChanged(sender, e);
			ElementPropertyChanged?.Invoke(this, e);
		}

		protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e) { }
		protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) { }
		public virtual SizeRequest GetDesiredSize(int widthConstraint, int heightConstraint) => new SizeRequest(Size.Zero);
		public void SetLabelFor(int? id) { }
		public void UpdateLayout() => Tracker?.UpdateLayout();

		protected override void Dispose(bool disposing)
		{
			if (disposing && Element != null) Element.PropertyChanged -= OnPropertyChangedForward;
			base.Dispose(disposing);
		}
	}

	public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : AView
	{
		protected ViewRenderer(AContext context) : base(context) { }
		[Obsolete] protected ViewRenderer() { }

		public TNativeView Control { get; private set; }

		protected void SetNativeControl(TNativeView control)
		{
			if (Control != null) RemoveView(Control);
			Control = control;
			AddView(control);
		}

		/// <summary>Makes the native control the first time an element is set; subclasses say how.</summary>
		protected virtual TNativeView CreateNativeControl() => null;

		protected override void OnElementChanged(ElementChangedEventArgs<TView> e)
		{
			base.OnElementChanged(e);
			if (e.NewElement != null && Control == null && CreateNativeControl() is TNativeView c)
				SetNativeControl(c);
		}
	}

	public class FormsEditText : EditText
	{
		public FormsEditText(AContext context) : base(context) { }
	}

	public class EntryRenderer : ViewRenderer<Entry, FormsEditText>
	{
		public EntryRenderer(AContext context) : base(context) { }
		protected override FormsEditText CreateNativeControl() => new FormsEditText(Context);
		protected virtual Drawable GetCloseButtonDrawable() => new ColorDrawable(AColor.Transparent);
		protected virtual global::Android.Text.Method.NumberKeyListener GetDigitsKeyListener(InputTypes inputTypes) => global::Android.Text.Method.DigitsKeyListener.GetInstance("0123456789");
	}

	public class EditorRenderer : ViewRenderer<Editor, FormsEditText>
	{
		public EditorRenderer(AContext context) : base(context) { }
		protected override FormsEditText CreateNativeControl() => new FormsEditText(Context);
	}

	public class PickerRenderer : ViewRenderer<Picker, EditText>
	{
		public PickerRenderer(AContext context) : base(context) { }
		protected override EditText CreateNativeControl() => new EditText(Context);
	}

	public class DatePickerRenderer : ViewRenderer<DatePicker, EditText>
	{
		public DatePickerRenderer(AContext context) : base(context) { }
		protected override EditText CreateNativeControl() => new EditText(Context);

		protected virtual global::Android.App.DatePickerDialog CreateDatePickerDialog(int year, int month, int day)
			=> new global::Android.App.DatePickerDialog(Context, (s, e) => Element.Date = e.Date, year, month, day);
	}

	public class CheckBoxRenderer : ViewRenderer<CheckBox, AndroidX.AppCompat.Widget.AppCompatCheckBox>
	{
		public CheckBoxRenderer(AContext context) : base(context) { }
		protected override AndroidX.AppCompat.Widget.AppCompatCheckBox CreateNativeControl() => new AndroidX.AppCompat.Widget.AppCompatCheckBox(Context);
	}

	public class RadioButtonRenderer : ViewRenderer<RadioButton, global::Android.Widget.RadioButton>
	{
		public RadioButtonRenderer(AContext context) : base(context) { }
		protected override global::Android.Widget.RadioButton CreateNativeControl() => new global::Android.Widget.RadioButton(Context);
	}

	public class SearchBarRenderer : ViewRenderer<SearchBar, SearchView>
	{
		public SearchBarRenderer(AContext context) : base(context) { }
		protected override SearchView CreateNativeControl() => new SearchView(Context);
	}

	public class ListViewRenderer : ViewRenderer<ListView, global::Android.Widget.ListView>
	{
		public ListViewRenderer(AContext context) : base(context) { }
		protected override global::Android.Widget.ListView CreateNativeControl() => new global::Android.Widget.ListView(Context);
	}

	/// <summary>
	/// A web view on this device: set on its element, it loads the source's address over HTTP with
	/// the site's cookies, tells Navigating before each address (a cancelled one is not loaded),
	/// follows a redirect as a new navigation and tells Navigated once a page has come. Nothing is
	/// drawn. The cookies a site sets are kept; a page's form is kept for its web view, to be
	/// filled in and sent.
	/// </summary>
	public class WebViewRenderer : ViewRenderer<WebView, global::Android.Webkit.WebView>, IWebViewDelegate
	{
		static readonly HttpClient Http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, UseCookies = false });

		public WebViewRenderer(AContext context) : base(context) { }
		protected override global::Android.Webkit.WebView CreateNativeControl() => new global::Android.Webkit.WebView(Context);

		protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
		{
			base.OnElementChanged(e);
			e.NewElement?.Source?.Load(this);
		}

		public void LoadHtml(string html, string baseUrl) => ((IWebViewController)Element).SendNavigated(
			new WebNavigatedEventArgs(WebNavigationEvent.NewPage, new HtmlWebViewSource { Html = html, BaseUrl = baseUrl }, baseUrl, WebNavigationResult.Success));

		public void LoadUrl(string url) => Go(url, null);

		async void Go(string url, HttpContent post)
		{
			var web = (IWebViewController)Element;
			while (true)
			{
				var source = new UrlWebViewSource { Url = url };
				var navigating = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, source, url);
				web.SendNavigating(navigating);
				if (navigating.Cancel)
					return;
				var result = WebNavigationResult.Failure;
				try
				{
					var request = new HttpRequestMessage(post == null ? HttpMethod.Get : HttpMethod.Post, url) { Content = post };
					post = null;
					if (global::Android.Webkit.CookieManager.Instance.GetCookie(url) is string cookie)
						request.Headers.Add("Cookie", cookie);
					var response = await Http.SendAsync(request);
					if (response.Headers.TryGetValues("Set-Cookie", out var set))
						foreach (var c in set)
							global::Android.Webkit.CookieManager.Instance.SetCookie(url, c);
					if ((int)response.StatusCode / 100 == 3 && response.Headers.Location != null)
					{
						url = new Uri(new Uri(url), response.Headers.Location).ToString();
						continue;
					}
					if (response.IsSuccessStatusCode)
						result = WebNavigationResult.Success;
					Pages.Remove(Element);
					if (WebForm.Read(this, url, await response.Content.ReadAsStringAsync()) is WebForm form)
						Pages.Add(Element, form);
				}
				catch (HttpRequestException)
				{
				}
				web.SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, source, url, result));
				return;
			}
		}

		static readonly System.Runtime.CompilerServices.ConditionalWeakTable<WebView, WebForm> Pages = new System.Runtime.CompilerServices.ConditionalWeakTable<WebView, WebForm>();

		/// <summary>The form on the page the web view shows, or null.</summary>
		public static WebForm FormOf(WebView web) => Pages.TryGetValue(web, out var form) ? form : null;

		/// <summary>
		/// A page's form as a user sees it: the page's headings and paragraphs, its fields (what is
		/// typed into them is kept) and its button, which sends the fields to the form's address.
		/// </summary>
		public sealed class WebForm
		{
			WebViewRenderer _view;
			string _action;
			public List<string> Texts { get; } = new List<string>();
			public List<(string Name, string Placeholder, bool Password)> Fields { get; } = new List<(string, string, bool)>();
			public Dictionary<string, string> Values { get; } = new Dictionary<string, string>();
			public string Button { get; private set; }

			internal static WebForm Read(WebViewRenderer view, string url, string html)
			{
				var form = System.Text.RegularExpressions.Regex.Match(html, "<form[^>]*action=\"([^\"]*)\"");
				if (!form.Success)
					return null;
				var page = new WebForm { _view = view, _action = new Uri(new Uri(url), System.Net.WebUtility.HtmlDecode(form.Groups[1].Value)).ToString() };
				foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(html, "<(h1|p)>([^<]+)</"))
					page.Texts.Add(System.Net.WebUtility.HtmlDecode(m.Groups[2].Value));
				foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(html, "<input([^>]*)>"))
				{
					var a = System.Text.RegularExpressions.Regex.Matches(m.Groups[1].Value, "(\\w+)=\"([^\"]*)\"").Cast<System.Text.RegularExpressions.Match>()
						.ToDictionary(x => x.Groups[1].Value, x => System.Net.WebUtility.HtmlDecode(x.Groups[2].Value));
					if (!a.TryGetValue("name", out var name))
						continue;
					page.Values[name] = a.TryGetValue("value", out var v) ? v : "";
					a.TryGetValue("type", out var type);
					if (type != "hidden")
						page.Fields.Add((name, a.TryGetValue("placeholder", out var ph) ? ph : name, type == "password"));
				}
				page.Button = System.Net.WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Match(html, "<button[^>]*>([^<]*)</button>").Groups[1].Value);
				return page;
			}

			/// <summary>Sends the form as its page's button does.</summary>
			public void Submit() => _view.Go(_action, new FormUrlEncodedContent(Values));
		}
	}

	public class SwipeViewRenderer : ViewRenderer<SwipeView, AView>
	{
		public SwipeViewRenderer(AContext context) : base(context) { }
	}

	public abstract class PlatformEffect : PlatformEffect<global::Android.Views.ViewGroup, AView> { }

	public static class ColorExtensions
	{
		public static AColor ToAndroid(this Color self)
			=> self.IsDefault ? AColor.Transparent : new AColor((byte)(self.R * 255), (byte)(self.G * 255), (byte)(self.B * 255), (byte)(self.A * 255));

		public static Color ToColor(this AColor color) => Color.FromRgba(color.R, color.G, color.B, color.A);
	}

	public static class PlatformConfigurationExtensions
	{
		public static IPlatformElementConfiguration<PlatformConfiguration.Android, T> OnThisPlatform<T>(this T element)
			where T : Element, IElementConfiguration<T>
			=> element.On<PlatformConfiguration.Android>();
	}

	public static class ContextExtensions
	{
		public static float ToPixels(this AContext self, double dp) => (float)Math.Round(dp * self.Resources.DisplayMetrics.Density);
		public static double FromPixels(this AContext self, double pixels) => pixels / self.Resources.DisplayMetrics.Density;
	}

	public static class FontExtensions
	{
		public static global::Android.Graphics.Typeface ToTypeFace(this string fontfamily, FontAttributes attr = FontAttributes.None)
			=> global::Android.Graphics.Typeface.Create(fontfamily, Style(attr));

		public static global::Android.Graphics.Typeface ToTypeface(this Font self)
			=> global::Android.Graphics.Typeface.Create(self.FontFamily ?? "sans-serif", Style(self.FontAttributes));

		internal static global::Android.Graphics.TypefaceStyle Style(FontAttributes a)
			=> (a.HasFlag(FontAttributes.Bold) ? global::Android.Graphics.TypefaceStyle.Bold : 0) | (a.HasFlag(FontAttributes.Italic) ? global::Android.Graphics.TypefaceStyle.Italic : 0);
	}

	public static class FormattedStringExtensions
	{
		/// <summary>The spans' texts as one string, each in its own colour (else the default one) and bold or italic style.</summary>
		public static SpannableString ToAttributed(this FormattedString formattedString, Font defaultFont, Color defaultForegroundColor, global::Android.Widget.TextView textView)
		{
			if (formattedString == null)
				return null;
			var ss = new SpannableString(string.Concat(formattedString.Spans.Select(x => x.Text)));
			var start = 0;
			foreach (var span in formattedString.Spans)
			{
				var end = start + (span.Text?.Length ?? 0);
				var color = span.TextColor.IsDefault ? defaultForegroundColor : span.TextColor;
				if (end > start && !color.IsDefault)
					ss.SetSpan(new global::Android.Text.Style.ForegroundColorSpan(color.ToAndroid()), start, end, SpanTypes.InclusiveExclusive);
				if (end > start && span.FontAttributes != FontAttributes.None)
					ss.SetSpan(new global::Android.Text.Style.StyleSpan(FontExtensions.Style(span.FontAttributes)), start, end, SpanTypes.InclusiveExclusive);
				start = end;
			}
			return ss;
		}
	}

	public static class KeyboardExtensions
	{
		public static InputTypes ToInputType(this Keyboard self)
			=> self == Keyboard.Numeric ? InputTypes.ClassNumber | InputTypes.NumberFlagDecimal
				: self == Keyboard.Telephone ? InputTypes.ClassPhone
				: InputTypes.ClassText | InputTypes.TextFlagCapSentences;
	}
}

namespace Xamarin.Forms.Platform.Android.FastRenderers
{
	using TextView = global::Android.Widget.TextView;

	public class ButtonRenderer : AndroidX.AppCompat.Widget.AppCompatButton, IVisualElementRenderer
	{
		readonly Renderer<Button> _r;
		public ButtonRenderer(AContext context) : base(context) { _r = new Renderer<Button>(this, OnElementChanged, OnElementPropertyChanged); }
		[Obsolete] protected ButtonRenderer() : this(global::Android.App.Application.Context) { }
		protected Button Element => _r.Element;
		protected AndroidX.AppCompat.Widget.AppCompatButton Control => this;
		protected virtual void OnElementChanged(ElementChangedEventArgs<Button> e) => Text = e.NewElement?.Text;
		protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) { if (e.PropertyName == Button.TextProperty.PropertyName) Text = Element.Text; }
		VisualElement IVisualElementRenderer.Element => Element;
		VisualElementTracker IVisualElementRenderer.Tracker => _r.Tracker;
		global::Android.Views.ViewGroup IVisualElementRenderer.ViewGroup => null;
		global::Android.Views.View IVisualElementRenderer.View => this;
		public event EventHandler<VisualElementChangedEventArgs> ElementChanged { add => _r.ElementChanged += value; remove => _r.ElementChanged -= value; }
		public event EventHandler<PropertyChangedEventArgs> ElementPropertyChanged { add => _r.ElementPropertyChanged += value; remove => _r.ElementPropertyChanged -= value; }
		public SizeRequest GetDesiredSize(int widthConstraint, int heightConstraint) => new SizeRequest(Size.Zero);
		public void SetElement(VisualElement element) => _r.SetElement((Button)element);
		public void SetLabelFor(int? id) { }
		public void UpdateLayout() => _r.Tracker.UpdateLayout();
	}

	public class LabelRenderer : FormsTextView, IVisualElementRenderer
	{
		readonly Renderer<Label> _r;
		public LabelRenderer(AContext context) : base(context) { _r = new Renderer<Label>(this, OnElementChanged, OnElementPropertyChanged); }
		[Obsolete] protected LabelRenderer() : this(global::Android.App.Application.Context) { }
		protected Label Element => _r.Element;
		protected TextView Control => this;
		protected virtual void OnElementChanged(ElementChangedEventArgs<Label> e) => Text = e.NewElement?.Text;
		protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) { if (e.PropertyName == Label.TextProperty.PropertyName) Text = Element.Text; }
		VisualElement IVisualElementRenderer.Element => Element;
		VisualElementTracker IVisualElementRenderer.Tracker => _r.Tracker;
		global::Android.Views.ViewGroup IVisualElementRenderer.ViewGroup => null;
		global::Android.Views.View IVisualElementRenderer.View => this;
		public event EventHandler<VisualElementChangedEventArgs> ElementChanged { add => _r.ElementChanged += value; remove => _r.ElementChanged -= value; }
		public event EventHandler<PropertyChangedEventArgs> ElementPropertyChanged { add => _r.ElementPropertyChanged += value; remove => _r.ElementPropertyChanged -= value; }
		public SizeRequest GetDesiredSize(int widthConstraint, int heightConstraint) => new SizeRequest(Size.Zero);
		public void SetElement(VisualElement element) => _r.SetElement((Label)element);
		public void SetLabelFor(int? id) { }
		public void UpdateLayout() => _r.Tracker.UpdateLayout();
	}

	public class FrameRenderer : AndroidX.CardView.Widget.CardView, IVisualElementRenderer
	{
		readonly Renderer<Frame> _r;
		public FrameRenderer(AContext context) : base(context) { _r = new Renderer<Frame>(this, OnElementChanged, OnElementPropertyChanged); Background = new global::Android.Graphics.Drawables.GradientDrawable(); }
		[Obsolete] protected FrameRenderer() : this(global::Android.App.Application.Context) { }
		protected Frame Element => _r.Element;
		protected virtual void OnElementChanged(ElementChangedEventArgs<Frame> e) { }
		protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) { }
		VisualElement IVisualElementRenderer.Element => Element;
		VisualElementTracker IVisualElementRenderer.Tracker => _r.Tracker;
		global::Android.Views.ViewGroup IVisualElementRenderer.ViewGroup => this;
		global::Android.Views.View IVisualElementRenderer.View => this;
		public event EventHandler<VisualElementChangedEventArgs> ElementChanged { add => _r.ElementChanged += value; remove => _r.ElementChanged -= value; }
		public event EventHandler<PropertyChangedEventArgs> ElementPropertyChanged { add => _r.ElementPropertyChanged += value; remove => _r.ElementPropertyChanged -= value; }
		public SizeRequest GetDesiredSize(int widthConstraint, int heightConstraint) => new SizeRequest(Size.Zero);
		public void SetElement(VisualElement element) => _r.SetElement((Frame)element);
		public void SetLabelFor(int? id) { }
		public void UpdateLayout() => _r.Tracker.UpdateLayout();
	}

	public class FormsTextView : TextView
	{
		public FormsTextView(AContext context) : base(context) { }
	}

	/// <summary>The element bookkeeping the fast renderers share.</summary>
	sealed class Renderer<T> where T : VisualElement
	{
		readonly IVisualElementRenderer _owner;
		readonly Action<ElementChangedEventArgs<T>> _changed;
		readonly Action<object, PropertyChangedEventArgs> _property;
		public Renderer(IVisualElementRenderer owner, Action<ElementChangedEventArgs<T>> changed, Action<object, PropertyChangedEventArgs> property) { _owner = owner; _changed = changed; _property = property; }
		public T Element { get; private set; }
		public VisualElementTracker Tracker { get; private set; }
		public event EventHandler<VisualElementChangedEventArgs> ElementChanged;
		public event EventHandler<PropertyChangedEventArgs> ElementPropertyChanged;

		public void SetElement(T element)
		{
			var old = Element;
			if (old != null) old.PropertyChanged -= Forward;
			Element = element;
			if (element != null) element.PropertyChanged += Forward;
			Tracker = Tracker ?? new VisualElementTracker(_owner);
			_changed(new ElementChangedEventArgs<T>(old, element));
			ElementChanged?.Invoke(_owner, new VisualElementChangedEventArgs(old, element));
		}

		void Forward(object sender, PropertyChangedEventArgs e)
		{
			_property(sender, e);
			ElementPropertyChanged?.Invoke(_owner, e);
		}
	}
}

namespace Xamarin.Forms.Platform.Android.AppCompat
{
	using global::Android.Content.Res;

	public class NavigationPageRenderer : VisualElementRenderer<NavigationPage>
	{
		public NavigationPageRenderer(AContext context) : base(context) { }

		protected override void OnElementChanged(ElementChangedEventArgs<NavigationPage> e)
		{
			base.OnElementChanged(e);
			if (e.NewElement != null && ChildCount == 0)
				AddView(new AndroidX.AppCompat.Widget.Toolbar(Context));
		}

		protected virtual void OnToolbarItemPropertyChanged(object sender, PropertyChangedEventArgs e) { }
		protected virtual Task<bool> OnPopViewAsync(Page page, bool animated) => Task.FromResult(true);
		protected virtual Task<bool> OnPopToRootAsync(Page page, bool animated) => Task.FromResult(true);
		protected virtual Task<bool> OnPushAsync(Page view, bool animated) => Task.FromResult(true);
	}

	public class TabbedPageRenderer : VisualElementRenderer<TabbedPage>
	{
		public TabbedPageRenderer(AContext context) : base(context) { }
		public Color BarSelectedItemColor => Element?.SelectedTabColor ?? Color.Default;
		protected virtual ColorStateList GetItemTextColorStates() => null;
	}
}
