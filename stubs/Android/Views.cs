// Stands in for the Android host: views, widgets, graphics, text and resources. There is no
// screen: views keep their properties and children, measure to what they are given, and
// drawing calls paint nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android
{
	/// <summary>The platform's own resource ids.</summary>
	public static class Resource
	{
		public static class Attribute
		{
			public const int StateChecked = 16842912;
			public const int StateSelected = 16842913;
			public const int StatePressed = 16842919;
		}

		public static class Id
		{
			public const int Message = 16908299;
			public const int Text1 = 16908308;
			public const int Content = 16908290;
		}

		public static class Layout
		{
			public const int SelectDialogItem = 17367057;
			public const int SimpleListItem1 = 17367043;
		}

		public static class String
		{
			public const int Cancel = 17039360;
			public const int Ok = 17039370;
		}

		public static class Dimension
		{
			public const int StatusBarHeight = 17105526;
			public const int NavigationBarHeight = 17105522;
		}
	}

	public static class Manifest
	{
		public static class Permission
		{
			public const string UseBiometric = "android.permission.USE_BIOMETRIC";
			public const string UseFingerprint = "android.permission.USE_FINGERPRINT";
			public const string Camera = "android.permission.CAMERA";
			public const string RecordAudio = "android.permission.RECORD_AUDIO";
		}
	}
}

namespace Android.Content.Res
{
	public class Configuration : Java.Lang.Object
	{
		public Java.Util.Locale Locale { get; set; } = Java.Util.Locale.Default;
		/// <summary>The device runs in the light (day) mode.</summary>
		public UiMode UiMode { get; set; } = UiMode.TypeNormal | UiMode.NightNo;
	}

	[System.Flags]
	public enum UiMode { TypeNormal = 1, NightNo = 16, NightYes = 32, NightMask = 48 }

	public class ColorStateList : Java.Lang.Object
	{
		public ColorStateList(int[][] states, int[] colors) { States = states; Colors = colors; }
		public int[][] States { get; }
		public int[] Colors { get; }
		public int DefaultColor => Colors.Length > 0 ? Colors[Colors.Length - 1] : 0;
		public static ColorStateList ValueOf(Color color) => new ColorStateList(new[] { new int[0] }, new[] { color.ToArgb() });
	}

	public class AssetManager : Java.Lang.Object
	{
		internal static readonly AssetManager App = new AssetManager();

		/// <summary>Assets are files under the data folder's assets/.</summary>
		public Stream Open(string fileName)
		{
			var path = System.IO.Path.Combine(Android.App.Application.DataDirectory, "assets", fileName);
			if (!File.Exists(path))
				throw new Java.IO.FileNotFoundException(fileName);
			return File.OpenRead(path);
		}
	}

	/// <summary>
	/// Resources of a phone screen. Ids are those of the resource designer classes in the loaded
	/// assemblies, found by type and name; the platform's own dimensions are known here.
	/// </summary>
	public class Resources : Java.Lang.Object
	{
		public static readonly Resources System = new Resources();
		static readonly Dictionary<string, int> PlatformDimensDp = new Dictionary<string, int> { { "status_bar_height", 24 }, { "navigation_bar_height", 48 } };

		public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();
		public Configuration Configuration { get; private set; } = new Configuration();

		public void UpdateConfiguration(Configuration config, DisplayMetrics metrics) { Configuration = config; }

		public int GetIdentifier(string name, string defType, string defPackage)
		{
			if (name == null)
				return 0;
			var colon = name.IndexOf(':');
			if (colon >= 0)
				return 0;
			if (defPackage == "android")
				return defType == "dimen" && name == "status_bar_height" ? Android.Resource.Dimension.StatusBarHeight
					: defType == "dimen" && name == "navigation_bar_height" ? Android.Resource.Dimension.NavigationBarHeight : 0;
			foreach (var f in DesignerFields(defType))
				if (f.Name == name)
					return (int)f.GetValue(null);
			return 0;
		}

		static IEnumerable<FieldInfo> DesignerFields(string type)
		{
			foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
				foreach (var t in types)
					if (t.IsNested && string.Equals(t.Name, type, StringComparison.OrdinalIgnoreCase) && t.DeclaringType.Name == "Resource")
						foreach (var f in t.GetFields(BindingFlags.Public | BindingFlags.Static))
							if (f.FieldType == typeof(int))
								yield return f;
			}
		}

		public int GetDimensionPixelSize(int id)
		{
			var name = id == Android.Resource.Dimension.StatusBarHeight ? "status_bar_height" : id == Android.Resource.Dimension.NavigationBarHeight ? "navigation_bar_height" : null;
			if (name == null)
				throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
			return (int)(PlatformDimensDp[name] * DisplayMetrics.Density);
		}

		/// <summary>Boolean resources take their default (phone) values, which are false.</summary>
		public bool GetBoolean(int id)
		{
			if (!DesignerFields("Boolean").Any(f => (int)f.GetValue(null) == id))
				throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
			return false;
		}

		public string GetString(int id) => throw new NotFoundException("String resource ID #0x" + id.ToString("x"));

		/// <summary>Raw resources are files under the data folder's res/raw/, named by the resource's name.</summary>
		public Stream OpenRawResource(int id)
		{
			var f = DesignerFields("Raw").FirstOrDefault(x => (int)x.GetValue(null) == id);
			var path = f == null ? null : global::System.IO.Path.Combine(Android.App.Application.DataDirectory, "res", "raw", f.Name);
			if (path == null || !File.Exists(path))
				throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
			return File.OpenRead(path);
		}

		public static Theme NewTheme() => new Theme();

		public class Theme : Java.Lang.Object
		{
			/// <summary>Theme attributes are not resolved on this host.</summary>
			public bool ResolveAttribute(int resid, TypedValue outValue, bool resolveRefs) => false;
		}

		public class NotFoundException : Java.Lang.Exception
		{
			public NotFoundException(string message) : base(message) { }
		}
	}
}

namespace Android.Util
{
	public class DisplayMetrics : Java.Lang.Object
	{
		public float Density { get; set; } = 3f;
		public float ScaledDensity { get; set; } = 3f;
		public int DensityDpi { get; set; } = 480;
		public int WidthPixels { get; set; } = 1080;
		public int HeightPixels { get; set; } = 2340;
	}

	public interface IAttributeSet : IJavaObject { }

	public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

	public class TypedValue : Java.Lang.Object
	{
		public int Data { get; set; }
		public static int ComplexToDimensionPixelSize(int data, DisplayMetrics metrics) => (int)(data * metrics.Density);
	}

	public static class Log
	{
		public static int Debug(string tag, string msg) { global::System.Diagnostics.Debug.WriteLine($"D/{tag}: {msg}"); return 0; }
		public static int Error(string tag, string msg) { global::System.Diagnostics.Debug.WriteLine($"E/{tag}: {msg}"); return 0; }
		public static int Error(string tag, string format, params object[] args) => Error(tag, string.Format(format, args));
		public static int Info(string tag, string msg) { global::System.Diagnostics.Debug.WriteLine($"I/{tag}: {msg}"); return 0; }
	}

	[Flags]
	public enum Base64Flags { Default = 0, NoPadding = 1, NoWrap = 2, Crlf = 4, UrlSafe = 8 }

	public static class Base64
	{
		public static string EncodeToString(byte[] input, Base64Flags flags)
		{
			var s = Convert.ToBase64String(input);
			if (flags.HasFlag(Base64Flags.UrlSafe))
				s = s.Replace('+', '-').Replace('/', '_');
			if (flags.HasFlag(Base64Flags.NoPadding))
				s = s.TrimEnd('=');
			if (!flags.HasFlag(Base64Flags.NoWrap))
				s += "\n";
			return s;
		}
	}
}

namespace Android.Net
{
	public class Uri : Java.Lang.Object, Android.OS.IParcelable
	{
		readonly string _value;
		Uri(string value) { _value = value; }
		public static Uri Parse(string uriString) => new Uri(uriString);
		public string Scheme => _value.IndexOf(':') is var i && i > 0 ? _value.Substring(0, i) : null;
		public string LastPathSegment => System.Uri.UnescapeDataString(_value.Split('?', '#')[0].TrimEnd('/').Split('/')[^1]);
		public override string ToString() => _value;
		public int DescribeContents() => 0;
		public void WriteToParcel(Android.OS.Parcel dest, Android.OS.ParcelableWriteFlags flags) { }
	}
}

namespace Android.Views
{
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
	public enum MeasureSpecMode { Unspecified = 0, AtMost = int.MinValue, Exactly = 1073741824 }
	public enum DescendantFocusability { BeforeDescendants = 131072, AfterDescendants = 262144, BlockDescendants = 393216 }
	public enum FocusSearchDirection { Backward = 1, Forward = 2, Left = 17, Up = 33, Right = 66, Down = 130 }
	public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3 }
	public enum KeyEventActions { Down = 0, Up = 1, Multiple = 2 }
	public enum ShowAsAction { Never = 0, IfRoom = 1, Always = 2, WithText = 4 }

	[Flags]
	public enum GravityFlags { NoGravity = 0, Left = 3, Right = 5, Top = 48, Bottom = 80, Center = 17, CenterVertical = 16, CenterHorizontal = 1, Start = 8388611, End = 8388613 }

	[Flags]
	public enum SystemUiFlags { Visible = 0, LowProfile = 1, HideNavigation = 2, Fullscreen = 4, LayoutStable = 256, LayoutFullscreen = 1024, LightStatusBar = 8192 }

	[Flags]
	public enum StatusBarVisibility { Visible = 0, Hidden = 1 }

	[Flags]
	public enum WindowManagerFlags { KeepScreenOn = 128, Fullscreen = 1024, ShowWhenLocked = 524288, TurnScreenOn = 2097152, DismissKeyguard = 4194304, Secure = 8192 }

	public enum Keycode
	{
		Back = 4, Menu = 82, Headsethook = 79, MediaPlayPause = 85, MediaStop = 86, MediaNext = 87, MediaPrevious = 88, MediaPlay = 126, MediaPause = 127,
	}

	public class KeyEvent : Java.Lang.Object, Android.OS.IParcelable
	{
		public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
		public KeyEventActions Action { get; }
		public Keycode KeyCode { get; }
		public int DescribeContents() => 0;
		public void WriteToParcel(Android.OS.Parcel dest, Android.OS.ParcelableWriteFlags flags) { dest.WriteInt((int)Action); dest.WriteInt((int)KeyCode); }
	}

	public class MotionEvent : Java.Lang.Object
	{
		readonly float _x, _y;
		public MotionEvent(MotionEventActions action, float x, float y) { Action = action; _x = x; _y = y; }
		public MotionEventActions Action { get; set; }
		public float GetX() => _x;
		public float GetY() => _y;
	}

	public static class ViewConfiguration
	{
		public static int LongPressTimeout => 400;
	}

	public class WindowManagerLayoutParams : Java.Lang.Object
	{
		public float ScreenBrightness { get; set; } = -1f;
		public WindowManagerFlags Flags { get; set; }
		public int CopyFrom(WindowManagerLayoutParams o) { ScreenBrightness = o.ScreenBrightness; Flags = o.Flags; return 0; }
	}

	/// <summary>A window: its attributes, bar colours and decor view, with nothing to draw on.</summary>
	public class Window : Java.Lang.Object
	{
		public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams();
		public View DecorView { get; } = new Android.Widget.FrameLayout(Android.App.Application.Context);
		public int StatusBarColor { get; private set; }
		public int NavigationBarColor { get; private set; }
		public Drawable BackgroundDrawable { get; private set; }
		public void SetStatusBarColor(Color color) => StatusBarColor = color.ToArgb();
		public void SetNavigationBarColor(Color color) => NavigationBarColor = color.ToArgb();
		public void AddFlags(WindowManagerFlags flags) => Attributes.Flags |= flags;
		public void ClearFlags(WindowManagerFlags flags) => Attributes.Flags &= ~flags;
		public void SetBackgroundDrawable(Drawable drawable) => BackgroundDrawable = drawable;
	}

	public class ContextThemeWrapper : ContextWrapper
	{
		public ContextThemeWrapper(Context @base) : base(@base) { }
		protected ContextThemeWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	public interface IMenuItem : IJavaObject
	{
		int ItemId { get; }
		Drawable Icon { get; }
		Java.Lang.ICharSequence TitleFormatted { get; }
		IMenuItem SetShowAsAction(ShowAsAction actionEnum);
	}

	public interface IMenu : IJavaObject
	{
		IMenuItem Add(int groupId, int itemId, int order, string title);
		IMenuItem FindItem(int id);
		IMenuItem GetItem(int index);
		void RemoveItem(int id);
		int Size();
	}

	public abstract class ActionMode : Java.Lang.Object
	{
		public abstract IMenu Menu { get; }
		public abstract void Finish();

		public interface ICallback : IJavaObject
		{
			bool OnActionItemClicked(ActionMode mode, IMenuItem item);
			bool OnCreateActionMode(ActionMode mode, IMenu menu);
			void OnDestroyActionMode(ActionMode mode);
			bool OnPrepareActionMode(ActionMode mode, IMenu menu);
		}
	}

	/// <summary>A view: its context, layout box, padding, visibility, background and listeners.</summary>
	public class View : Java.Lang.Object
	{
		public static readonly IList<int> EmptyStateSet = new int[0];
		public static readonly IList<int> SelectedStateSet = new[] { Android.Resource.Attribute.StateSelected };

		public View(Context context) { Context = context; }
		protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { Context = Android.App.Application.Context; }
		public View(Context context, IAttributeSet attrs) : this(context) { }
		public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) { }

		public Context Context { get; }
		public Android.Content.Res.Resources Resources => Context.Resources;
		public int Id { get; set; }
		public ViewStates Visibility { get; set; }
		public bool Enabled { get; set; } = true;
		public bool Clickable { get; set; }
		public Drawable Background { get; set; }
		public StatusBarVisibility SystemUiVisibility { get; set; }
		public IViewParent Parent { get; internal set; }
		public Android.Animation.StateListAnimator StateListAnimator { get; set; }
		public bool NestedScrollingEnabled { get; set; }
		public int PaddingLeft { get; private set; }
		public int PaddingTop { get; private set; }
		public int PaddingRight { get; private set; }
		public int PaddingBottom { get; private set; }
		public int Left { get; private set; }
		public int Top { get; private set; }
		public int Right { get; private set; }
		public int Bottom { get; private set; }
		public int Width => Right - Left;
		public int Height => Bottom - Top;
		public int MeasuredWidth { get; private set; }
		public int MeasuredHeight { get; private set; }
		public int ScrollX { get; set; }
		public int ScrollY { get; set; }
		public bool IsScrollContainer { get; set; }
		public bool Focusable { get; set; }
		public bool FocusableInTouchMode { get; set; }

		public event EventHandler<LayoutChangeEventArgs> LayoutChange;

		public void SetPadding(int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
		public void SetBackground(Drawable background) => Background = background;
		public void SetBackgroundDrawable(Drawable background) => Background = background;
		public void SetBackgroundColor(Color color) => Background = new ColorDrawable(color);
		public virtual View FindViewById(int id) => Id == id ? this : null;
		public void SetOnTouchListener(IOnTouchListener l) => TouchListener = l;
		internal IOnTouchListener TouchListener { get; private set; }
		public virtual bool OnTouchEvent(MotionEvent e) => Clickable;
		/// <summary>Takes the focus when the view can hold it and is shown.</summary>
		public virtual bool RequestFocus(FocusSearchDirection direction, Rect previouslyFocusedRect) => Focusable && Visibility == ViewStates.Visible;
		public void Invalidate() { }
		public void RequestLayout() { }

		public bool Post(Action action) { Android.OS.Looper.MainLooper.Post(action); return true; }
		public bool PostDelayed(Action action, long delayMillis) { Android.OS.Looper.MainLooper.Post(action, delayMillis); return true; }

		public void Measure(int widthMeasureSpec, int heightMeasureSpec) => OnMeasure(widthMeasureSpec, heightMeasureSpec);

		public void Layout(int l, int t, int r, int b)
		{
			var changed = l != Left || t != Top || r != Right || b != Bottom;
			int ol = Left, ot = Top, or = Right, ob = Bottom;
			Left = l; Top = t; Right = r; Bottom = b;
			OnLayout(changed, l, t, r, b);
			if (changed)
				LayoutChange?.Invoke(this, new LayoutChangeEventArgs(l, t, r, b, ol, ot, or, ob));
		}

		protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
			=> SetMeasuredDimension(GetDefaultSize(0, widthMeasureSpec), GetDefaultSize(0, heightMeasureSpec));

		protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom) { }
		protected virtual void OnDraw(Canvas canvas) { }
		protected virtual void OnAttachedToWindow() { }
		protected virtual void OnDetachedFromWindow() { }

		protected void SetMeasuredDimension(int measuredWidth, int measuredHeight) { MeasuredWidth = measuredWidth; MeasuredHeight = measuredHeight; }

		public static int GetDefaultSize(int size, int measureSpec)
			=> MeasureSpec.GetMode(measureSpec) == MeasureSpecMode.Unspecified ? size : MeasureSpec.GetSize(measureSpec);

		public static class MeasureSpec
		{
			const int ModeMask = 3 << 30;
			public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & ~ModeMask) | ((int)mode & ModeMask);
			public static int GetSize(int measureSpec) => measureSpec & ~ModeMask;
			public static MeasureSpecMode GetMode(int measureSpec) => (MeasureSpecMode)(measureSpec & ModeMask);
		}

		public interface IOnTouchListener : IJavaObject
		{
			bool OnTouch(View v, MotionEvent e);
		}

		public class LayoutChangeEventArgs : EventArgs
		{
			public LayoutChangeEventArgs(int left, int top, int right, int bottom, int oldLeft, int oldTop, int oldRight, int oldBottom)
			{
				Left = left; Top = top; Right = right; Bottom = bottom; OldLeft = oldLeft; OldTop = oldTop; OldRight = oldRight; OldBottom = oldBottom;
			}
			public int Left { get; } public int Top { get; } public int Right { get; } public int Bottom { get; }
			public int OldLeft { get; } public int OldTop { get; } public int OldRight { get; } public int OldBottom { get; }
		}
	}

	public interface IViewParent : IJavaObject
	{
		IViewParent Parent { get; }
	}

	/// <summary>A view that holds children in order.</summary>
	public class ViewGroup : View, IViewParent
	{
		readonly List<View> _children = new List<View>();

		public ViewGroup(Context context) : base(context) { }
		protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
		public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

		public int ChildCount => _children.Count;
		public DescendantFocusability DescendantFocusability { get; set; }
		public event EventHandler<ChildViewAddedEventArgs> ChildViewAdded;
		public event EventHandler<ChildViewRemovedEventArgs> ChildViewRemoved;

		public View GetChildAt(int index) => index >= 0 && index < _children.Count ? _children[index] : null;

		public virtual void AddView(View child)
		{
			_children.Add(child);
			child.Parent = this;
			OnViewAdded(child);
			ChildViewAdded?.Invoke(this, new ChildViewAddedEventArgs(this, child));
		}

		public virtual void RemoveView(View view)
		{
			if (!_children.Remove(view))
				return;
			view.Parent = null;
			OnViewRemoved(view);
			ChildViewRemoved?.Invoke(this, new ChildViewRemovedEventArgs(this, view));
		}

		public virtual void OnViewAdded(View child) { }
		public virtual void OnViewRemoved(View child) { }
		public virtual bool ShouldDelayChildPressedState() => true;

		public override View FindViewById(int id) => base.FindViewById(id) ?? _children.Select(c => c.FindViewById(id)).FirstOrDefault(v => v != null);

		public class ChildViewAddedEventArgs : EventArgs
		{
			public ChildViewAddedEventArgs(View parent, View child) { Parent = parent; Child = child; }
			public View Parent { get; }
			public View Child { get; }
		}

		public class ChildViewRemovedEventArgs : EventArgs
		{
			public ChildViewRemovedEventArgs(View parent, View child) { Parent = parent; Child = child; }
			public View Parent { get; }
			public View Child { get; }
		}
	}
}

namespace Android.Animation
{
	public class StateListAnimator : Java.Lang.Object { }
}

namespace Android.Webkit
{
	public class WebView : Android.Widget.AbsoluteLayout
	{
		public WebView(Context context) : base(context) { }
	}
}

namespace Android.Widget
{
	using Android.Text;
	using Android.Views;

	public class FrameLayout : ViewGroup
	{
		public FrameLayout(Context context) : base(context) { }
		protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
		public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
	}

	public class AbsoluteLayout : ViewGroup
	{
		public AbsoluteLayout(Context context) : base(context) { }
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout(Context context) : base(context) { }
	}

	public class ScrollView : FrameLayout
	{
		public ScrollView(Context context) : base(context) { }
	}

	public interface IAdapter : IJavaObject
	{
		int Count { get; }
	}

	public interface IListAdapter : IAdapter { }

	public class HeaderViewListAdapter : Java.Lang.Object, IListAdapter
	{
		public HeaderViewListAdapter(IListAdapter adapter) { WrappedAdapter = adapter; }
		public IListAdapter WrappedAdapter { get; }
		public int Count => WrappedAdapter?.Count ?? 0;
	}

	public abstract class AbsListView : ViewGroup
	{
		protected AbsListView(Context context) : base(context) { }
		public IListAdapter Adapter { get; set; }
		public int Count => Adapter?.Count ?? 0;
		public int FirstVisiblePosition { get; protected set; }
		public int LastVisiblePosition => Math.Min(Count, FirstVisiblePosition + ChildCount) - 1;
	}

	public class ListView : AbsListView
	{
		public ListView(Context context) : base(context) { }
	}

	/// <summary>A text view: its text, colours, size, lines and listeners.</summary>
	public class TextView : View
	{
		Java.Lang.ICharSequence _text = new SpannableString("");
		readonly List<ITextWatcher> _watchers = new List<ITextWatcher>();

		public TextView(Context context) : base(context) { }
		protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
		public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

		public Java.Lang.ICharSequence TextFormatted
		{
			get => _text;
			set
			{
				var before = _text;
				_text = value ?? new SpannableString("");
				foreach (var w in _watchers.ToArray()) w.OnTextChanged(_text, 0, before.Length(), _text.Length());
				TextChanged?.Invoke(this, new TextChangedEventArgs(_text, 0, before.Length(), _text.Length()));
				foreach (var w in _watchers.ToArray()) w.AfterTextChanged(_text as IEditable ?? new SpannableStringBuilder(_text));
			}
		}

		public string Text { get => _text.ToString(); set => TextFormatted = new SpannableString(value ?? ""); }
		public string Hint { get; set; }
		public InputTypes InputType { get; set; }
		public float TextSize { get; set; } = 14 * 3f;
		public Typeface Typeface { get; set; } = Typeface.Default;
		public int CurrentTextColor { get; private set; } = Color.Black.ToArgb();
		public int CurrentHintTextColor { get; private set; }
		public bool LinksClickable { get; set; }
		public int LineCount => Math.Max(1, _text.ToString().Split('\n').Length);
		public int MaxLines { get; private set; } = int.MaxValue;
		public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
		public Android.Text.Method.IKeyListener KeyListener { get; set; }
		public TextUtils.TruncateAt Ellipsize { get; set; }
		public Paint Paint { get; } = new Paint();
		public Android.Text.Layout Layout => null;
		public int SelectionStart { get; private set; } = -1;
		public int SelectionEnd { get; private set; } = -1;
		public bool HasSelection => SelectionStart >= 0 && SelectionEnd > SelectionStart;
		public bool TextIsSelectable { get; private set; }
		public ActionMode.ICallback CustomSelectionActionModeCallback { get; set; }
		public void SetTextIsSelectable(bool selectable) { TextIsSelectable = selectable; Focusable = selectable; FocusableInTouchMode = selectable; }
		public event EventHandler<TextChangedEventArgs> TextChanged;

		public void SetText(Java.Lang.ICharSequence text, BufferType type) => TextFormatted = text;
		public void SetText(string text, BufferType type) => Text = text;
		public void SetTextColor(Color color) => CurrentTextColor = color.ToArgb();
		public void SetTextColor(Android.Content.Res.ColorStateList colors) => CurrentTextColor = colors.DefaultColor;
		public void SetHintTextColor(Color color) => CurrentHintTextColor = color.ToArgb();
		public void SetLinkTextColor(Color color) { }
		public void SetTextSize(ComplexUnitType unit, float size) => TextSize = unit == ComplexUnitType.Px ? size : size * Resources.DisplayMetrics.ScaledDensity;
		public void SetMaxLines(int maxLines) => MaxLines = maxLines;
		public void SetLines(int lines) => MaxLines = lines;
		public void SetLineSpacing(float add, float mult) { }
		public void SetIncludeFontPadding(bool includepad) { }
		public void SetTypeface(Typeface tf) => Typeface = tf;
		public void SetAutoSizeTextTypeUniformWithConfiguration(int autoSizeMinTextSize, int autoSizeMaxTextSize, int autoSizeStepGranularity, int unit) { }
		public void AddTextChangedListener(ITextWatcher watcher) => _watchers.Add(watcher);
		public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }
		public void RemoveTextChangedListener(ITextWatcher watcher) => _watchers.Remove(watcher);
	}

	public class EditText : TextView
	{
		public EditText(Context context) : base(context) { }
		protected EditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	public class Button : TextView
	{
		public Button(Context context) : base(context) { }
		protected Button(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	public class CompoundButton : Button
	{
		public CompoundButton(Context context) : base(context) { }
		public bool Checked { get; set; }
		public Android.Content.Res.ColorStateList ButtonTintList { get; set; }
	}

	public class CheckBox : CompoundButton
	{
		public CheckBox(Context context) : base(context) { }
	}

	public class RadioButton : CompoundButton
	{
		public RadioButton(Context context) : base(context) { }
	}

	public class ImageView : View
	{
		public ImageView(Context context) : base(context) { }
		public Android.Graphics.ColorFilter ColorFilter { get; private set; }
		public void SetColorFilter(Android.Graphics.Color color) => ColorFilter = new Android.Graphics.PorterDuffColorFilter(color, Android.Graphics.PorterDuff.Mode.SrcAtop);
	}

	public class SearchView : LinearLayout
	{
		public SearchView(Context context) : base(context) { }
		public string Query { get; set; }
		public string QueryHint { get; set; }
	}
}
