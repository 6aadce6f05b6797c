// Stands in for the Android host: Android.OS, with the one UI loop (the main Looper) that a host
// program pumps. Work posted to the main thread, Forms' BeginInvokeOnMainThread, timers and
// await continuations on the UI thread all run on that loop, one at a time, on the thread that
// pumps it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Android.Runtime;

namespace Android.OS
{
	public enum BuildVersionCodes
	{
		Lollipop = 21, LollipopMr1 = 22, M = 23, N = 24, NMr1 = 25, O = 26, OMr1 = 27, P = 28, Q = 29, R = 30, S = 31, SV2 = 32, Tiramisu = 33,
	}

	/// <summary>The vibrator service; this device has none, so Context.GetSystemService gives null for it.</summary>
	public abstract class Vibrator : Java.Lang.Object
	{
		public abstract void Vibrate(long milliseconds);
	}

	public static class Build
	{
		public static string Manufacturer => "TelleTix";
		public static string Model => "Device stand-in";
		public static string Brand => "TelleTix";

		public static class VERSION
		{
			/// <summary>A fixed modern API level.</summary>
			public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
			public static string Release => "13";
		}
	}

	/// <summary>
	/// The main UI loop. The host binds it to its thread with <see cref="PrepareMainLooper"/> and
	/// then pumps it with <see cref="Loop"/> (until <see cref="Quit"/>) or <see cref="PumpUntil"/>.
	/// </summary>
	public sealed class Looper : Java.Lang.Object
	{
		static readonly Looper Main = new Looper();
		readonly object _gate = new object();
		readonly List<(long due, long seq, Action action)> _queue = new List<(long, long, Action)>();
		long _seq;
		bool _quit;

		Looper() { }

		public static Looper MainLooper => Main;
		public Thread Thread { get; private set; }
		public bool IsCurrentThread => Thread == System.Threading.Thread.CurrentThread;

		public static Looper MyLooper() => Main.IsCurrentThread ? Main : null;

		/// <summary>Makes the calling thread the UI thread, with a synchronization context that posts to this loop.</summary>
		public static void PrepareMainLooper()
		{
			Main.Thread = System.Threading.Thread.CurrentThread;
			SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(Main));
		}

		internal static void EnsurePrepared()
		{
			if (Main.Thread == null)
				PrepareMainLooper();
		}

		internal void Post(Action action, long delayMillis = 0)
		{
			lock (_gate)
			{
				_queue.Add((Environment.TickCount64() + delayMillis, _seq++, action));
				Monitor.PulseAll(_gate);
			}
		}

		internal bool Remove(Action action)
		{
			lock (_gate)
				return _queue.RemoveAll(x => x.action == action) > 0;
		}

		/// <summary>Runs the loop on the calling UI thread until <see cref="Quit"/> is called.</summary>
		public static void Loop()
		{
			Main._quit = false;
			Main.PumpUntil(() => Main._quit, Timeout.InfiniteTimeSpan);
		}

		public void Quit()
		{
			lock (_gate)
			{
				_quit = true;
				Monitor.PulseAll(_gate);
			}
		}

		/// <summary>
		/// Runs due work on the calling thread (which must be the UI thread) until <paramref name="done"/>
		/// is true or the timeout passes; returns whether <paramref name="done"/> became true.
		/// </summary>
		public bool PumpUntil(Func<bool> done, TimeSpan timeout)
		{
			if (!IsCurrentThread)
				throw new InvalidOperationException("The UI loop is pumped on its own thread.");
			var end = timeout == Timeout.InfiniteTimeSpan ? long.MaxValue : Environment.TickCount64() + (long)timeout.TotalMilliseconds;
			while (true)
			{
				if (done())
					return true;
				Action next = null;
				lock (_gate)
				{
					var now = Environment.TickCount64();
					if (now >= end)
						return false;
					var wait = end - now;
					var at = -1;
					for (var i = 0; i < _queue.Count; i++)
						if (at < 0 || _queue[i].due < _queue[at].due || (_queue[i].due == _queue[at].due && _queue[i].seq < _queue[at].seq))
							at = i;
					if (at >= 0 && _queue[at].due <= now)
					{
						next = _queue[at].action;
						_queue.RemoveAt(at);
					}
					else
					{
						if (at >= 0)
							wait = Math.Min(wait, _queue[at].due - now);
						Monitor.Wait(_gate, (int)Math.Min(wait, 50));
					}
				}
				next?.Invoke();
			}
		}

		static class Environment
		{
			public static long TickCount64() => System.Diagnostics.Stopwatch.GetTimestamp() * 1000 / System.Diagnostics.Stopwatch.Frequency;
		}
	}

	sealed class LooperSynchronizationContext : SynchronizationContext
	{
		readonly Looper _looper;
		public LooperSynchronizationContext(Looper looper) { _looper = looper; }
		public override void Post(SendOrPostCallback d, object state) => _looper.Post(() => d(state));
		public override void Send(SendOrPostCallback d, object state)
		{
			if (_looper.IsCurrentThread)
				d(state);
			else
			{
				using (var done = new ManualResetEventSlim())
				{
					_looper.Post(() => { try { d(state); } finally { done.Set(); } });
					done.Wait();
				}
			}
		}
		public override SynchronizationContext CreateCopy() => this;
	}

	public class Handler : Java.Lang.Object
	{
		public Handler() : this(Looper.MyLooper() ?? Looper.MainLooper) { }
		public Handler(Looper looper) { Looper = looper; }
		public Looper Looper { get; }
		public bool Post(Action action) { Looper.Post(action); return true; }
		public bool PostDelayed(Action action, long delayMillis) { Looper.Post(action, delayMillis); return true; }
		public void RemoveCallbacks(Action action) => Looper.Remove(action);
	}

	public interface IParcelable : IJavaObject
	{
		int DescribeContents();
		void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags);
	}

	[Flags]
	public enum ParcelableWriteFlags { None = 0, ReturnValue = 1 }

	public sealed class Parcel : Java.Lang.Object
	{
		readonly List<object> _values = new List<object>();
		int _read;
		public void WriteInt(int value) => _values.Add(value);
		public int ReadInt() => (int)_values[_read++];
	}

	/// <summary>A key/value bundle of extras, kept in memory.</summary>
	public class Bundle : Java.Lang.Object
	{
		readonly Dictionary<string, object> _values = new Dictionary<string, object>();
		public Bundle() { }
		public Bundle(Bundle other) { if (other != null) foreach (var kv in other._values) _values[kv.Key] = kv.Value; }
		public ICollection<string> KeySet() => _values.Keys;
		public bool ContainsKey(string key) => _values.ContainsKey(key);
		public bool IsEmpty => _values.Count == 0;
		public int Size() => _values.Count;
		public void Remove(string key) => _values.Remove(key);
		public void Clear() => _values.Clear();
		public void PutAll(Bundle other) { foreach (var kv in other._values) _values[kv.Key] = kv.Value; }
		public Java.Lang.Object Get(string key) => _values.TryGetValue(key, out var v) ? v as Java.Lang.Object ?? (v == null ? null : new Java.Lang.String(v.ToString())) : null;
		public void PutString(string key, string value) => _values[key] = value;
		public string GetString(string key) => _values.TryGetValue(key, out var v) ? v as string : null;
		public string GetString(string key, string defaultValue) => GetString(key) ?? defaultValue;
		public void PutInt(string key, int value) => _values[key] = value;
		public int GetInt(string key, int defaultValue = 0) => _values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
		public void PutLong(string key, long value) => _values[key] = value;
		public long GetLong(string key, long defaultValue = 0) => _values.TryGetValue(key, out var v) && v is long l ? l : defaultValue;
		public void PutBoolean(string key, bool value) => _values[key] = value;
		public bool GetBoolean(string key, bool defaultValue = false) => _values.TryGetValue(key, out var v) && v is bool b ? b : defaultValue;
		public void PutParcelable(string key, IParcelable value) => _values[key] = value;
		public Java.Lang.Object GetParcelable(string key) => _values.TryGetValue(key, out var v) ? v as Java.Lang.Object : null;
		public void PutIntArray(string key, int[] value) => _values[key] = value;
		public int[] GetIntArray(string key) => _values.TryGetValue(key, out var v) ? v as int[] : null;
		public void PutBundle(string key, Bundle value) => _values[key] = value;
		public Bundle GetBundle(string key) => _values.TryGetValue(key, out var v) ? v as Bundle : null;
	}

	public static class Environment
	{
		public static string DirectoryDownloads => "Download";
		public static string DirectoryDocuments => "Documents";
		public static string DirectoryPictures => "Pictures";

		public static Java.IO.File GetExternalStoragePublicDirectory(string type)
			=> new Java.IO.File(Path.Combine(Android.App.Application.DataDirectory, "external", type));
	}
}

namespace Android.Net.Wifi
{
	/// <summary>The Wi-Fi service; this device reports no Wi-Fi details, so Context.GetSystemService gives null for it.</summary>
	public abstract class WifiManager : Java.Lang.Object
	{
		public abstract WifiInfo ConnectionInfo { get; }
	}

	public abstract class WifiInfo : Java.Lang.Object
	{
		public abstract string SSID { get; }
		public abstract string BSSID { get; }
	}
}
