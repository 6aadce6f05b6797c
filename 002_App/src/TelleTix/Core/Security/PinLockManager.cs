/*
 * Decides when the app must ask for its PIN and keeps PIN state in secure storage. Each setting is
 * stored as a string under a fixed key and parsed on every read. Suspend and resume drive a static
 * stopwatch and a stored suspend time. ShouldAskPin checks these against the suspend timeout,
 * unless an unlock happened after the last suspend. Failed attempts are counted, and the wait
 * before the next try grows with the count. Setting or clearing the PIN resets the count and
 * passes the old PIN to the cache manager.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using App.Core.Caching;
using TelleTix.Core.Ioc;
using TelleTix.Core.Logging;

namespace TelleTix.Core.Security
{
	public class PinLockManager
	{
		//returns TRUE if need to lock app
		public static bool AppBackbuttonClosed { get; set; } = false;
		
		public const int MaxAttempsCount = 7;

		public const int DefaultPinLength = 4;

		private readonly ISecureStorage _storage;

		private const string DtPattern  = "yyyy-MM-dd-HH-mm-ss-fff";
		private const string DtPattern2 = "yyyy-MM-dd-HH-mm-ss";
		/// <summary>
		/// Both formats are accepted on read, so values stored with or without milliseconds still
		/// parse; writes always use the millisecond form.
		/// </summary>
		private readonly string[] DtPatterns = new []{DtPattern,DtPattern2};

		private const string SuspendTimeKey = "SuspendTime";
		/// <summary>
		/// Shared by all instances. It is restarted on suspend and stopped on resume, so its
		/// elapsed time covers the last suspension, or zero before any suspend.
		/// </summary>
		private static readonly Stopwatch Sw = new Stopwatch();
		private static readonly TimeSpan DefaultSuspendTimeout = TimeSpan.FromSeconds(300); //5 minutes
		private const string SuspendTimeoutKey = "SuspendTimeout";

		private static readonly TimeSpan UnlockTimeout = TimeSpan.FromSeconds(60);
		private const string LastUnlockTimeKey = "LastUnlockTime";
		//for 1 minute we trust app that the user is already unlocked
		private static DateTime _unlockTime = DateTime.MinValue;

		private const string PinKey = "pin";
		public string Pin
		{
			get => _storage.GetSecure(null, PinKey);
			private set => _storage.SetSecure(null, PinKey, value);
		}

		private const string PinLockEnabledKey = "PinLockEnabledKey";

		//this can be modified by storage
		private const string AllowFingerprintKey = "AllowFingerprintKey";

		//optional
		private const string ForcePinToAllowFingerpintKey = "ForcePinToAllowFingerpintKey";

		private const string LastAttemptTimeKey = "LastAttemptTimeKey";

		private const string AttempsCountKey = "AttempsCountKey";

		public PinLockManager(ISecureStorage storage)
		{
			_storage = storage;
		}

		public DateTime SuspendTime
		{
			get
			{
				string s = _storage.GetSecure(null, SuspendTimeKey);

				// A missing value reads as MaxValue, which SuspendedTimeout treats as never
				// suspended.
				if (string.IsNullOrEmpty(s))
					return DateTime.MaxValue;

				return DateTime.ParseExact(s, DtPatterns, null, DateTimeStyles.None);
			}
			private set => _storage.SetSecure(null, SuspendTimeKey, value.ToString(DtPattern));
		}

		public TimeSpan SuspendTimeout
		{
			get
			{
				string s = _storage.GetSecure(null, SuspendTimeoutKey);
				if (string.IsNullOrEmpty(s))
					return DefaultSuspendTimeout;

				// Stored as milliseconds in invariant culture; the default of 300 seconds
				// corresponds to 300000.
				return TimeSpan.FromMilliseconds(long.Parse(s));
			}
			set => _storage.SetSecure(null, SuspendTimeoutKey, value.TotalMilliseconds.ToString(CultureInfo.InvariantCulture));
		}

		public DateTime LastUnlockTime
		{
			get
			{
				string s = _storage.GetSecure(null, LastUnlockTimeKey);

				if (string.IsNullOrEmpty(s))
					return DateTime.MaxValue;

				return DateTime.ParseExact(s, DtPatterns, null, DateTimeStyles.None);
			}
			set => _storage.SetSecure(null, LastUnlockTimeKey, value.ToString(DtPattern));
		}

		private DateTime LastAttemptTime
		{
			get
			{
				string s = _storage.GetSecure(null, LastAttemptTimeKey);

				if (string.IsNullOrEmpty(s))
					return DateTime.MinValue;

				return DateTime.ParseExact(s, DtPatterns, null, DateTimeStyles.None);
			}
			set => _storage.SetSecure(null, LastAttemptTimeKey, value.ToString(DtPattern));
		}

		private int AttempsCount
		{
			get
			{
				string s = _storage.GetSecure(null, AttempsCountKey);

				if (string.IsNullOrEmpty(s))
					return 0;

				return int.Parse(s);
			}
			set => _storage.SetSecure(null, AttempsCountKey, value.ToString());
		}

		private bool PinLockEnabled
		{
			get => !string.IsNullOrEmpty(_storage.GetSecure(null, PinLockEnabledKey));
			// False writes null, which the secure storage turns into a delete, so disabled means
			// the key is absent.
			set => _storage.SetSecure(null, PinLockEnabledKey, value ? "true" : null);
		}

		public bool AllowFingerprint
		{
			get
			{
				// Forcing the PIN overrides the stored preference. With nothing stored,
				// fingerprint is allowed.
				if (ForcePinToAllowFingerpint)
					return false;

				string s = _storage.GetSecure(null, AllowFingerprintKey);
				if (string.IsNullOrEmpty(s))
					return true;

				return s == "true";
			}
			set => _storage.SetSecure(null, AllowFingerprintKey, value ? "true" : "false");
		}

		public bool ForcePinToAllowFingerpint
		{
			get
			{
				string s = _storage.GetSecure(null, ForcePinToAllowFingerpintKey);

				if (string.IsNullOrEmpty(s))
					return false;

				return s == "true";
			}
			set => _storage.SetSecure(null, ForcePinToAllowFingerpintKey, value ? "true" : "false");
		}

		public bool IsPinLockEnabled()
		{
			return PinLockEnabled && PinSpecified();
		}

		public bool ShouldAskPin()
		{
			if (!IsPinLockEnabled())
				return false;

			//compare with last successful attempt
			if (_unlockTime > SuspendTime)
				return false;

			// Asks if any one of these holds: the stopwatch reached the timeout, the stored
			// suspend time is older than the timeout or lies in the future, or the app was closed
			// by the back button. Example: suspend at 10:00 with the 5-minute default and resume
			// at 10:06. The stopwatch shows 6 minutes, so the PIN is asked.
			return StopwatchTimeout() || SuspendedTimeout() || AppBackbuttonClosed;
		}

		private bool StopwatchTimeout()
		{
			return Sw.ElapsedMilliseconds >= SuspendTimeout.TotalMilliseconds;
		}

		private bool UnlockedRecently()
		{
			DateTime lu = LastUnlockTime;

			if (lu == DateTime.MaxValue)
				return false;

			return lu.Add(UnlockTimeout) <= DateTime.UtcNow;
		}

		private bool SuspendedTimeout()
		{
			DateTime st = SuspendTime;

			if (st == DateTime.MaxValue)
				return false;

			// A suspend time later than now counts as timed out.
			if (st > DateTime.UtcNow)
				return true;

			return st.Add(SuspendTimeout) <= DateTime.UtcNow;
		}

		public bool IsPinValid(string pin)
		{
			// Plain string comparison. With no PIN stored, Pin is null and only a null argument
			// matches.
			return pin == Pin;
		}

		public int GetPinLength()
		{
			string p = Pin;
			// With no PIN stored, the default length of 4 is reported.
			return string.IsNullOrEmpty(p) ? DefaultPinLength : p.Length;
		}

		public void OnResume()
		{
			Sw.Stop();
		}

		public void OnSuspend()
		{
			//snapshot
			var dt = DateTime.UtcNow;
			SuspendTime = dt;

			Logger.Info(this, $"OnSuspend SuspendTime={dt}");

			Sw.Restart();
		}

		public void OnUnlock()
		{
			LastUnlockTime = DateTime.UtcNow;
			// This static copy lives only in memory, so after a restart it is MinValue and no
			// longer skips the check in ShouldAskPin.
			_unlockTime = DateTime.UtcNow;

			AttempsCount = 0;
			AppBackbuttonClosed = false;
		}

		public int GetRemainingAttempts()
		{
			// Example: after 3 failures, 7 - 3 = 4 attempts remain.
			return MaxAttempsCount - AttempsCount;
		}

		public DateTime GetNextAttemptTime()
		{
			int ac = AttempsCount;
			DateTime lat = LastAttemptTime;

			// The wait is counted from the last failed attempt. Example: 3 failures with the last
			// at 12:00:00 gives 12:01:00. Zero or one failure allows a try now, and six or more
			// mean one hour.
			switch (ac)
			{
				case 0:
				case 1:
					return DateTime.UtcNow;
				case 2:
					return lat.AddSeconds(15);
				case 3:
					return lat.AddMinutes(1);
				case 4:
					return lat.AddMinutes(3);
				case 5:
					return lat.AddMinutes(10);
				default:
					return lat.AddHours(1);
			}
		}

		public void OnFail()
		{
			LastAttemptTime = DateTime.UtcNow;
			// Read, increment and write go through storage, so the count survives restarts.
			AttempsCount++;
		}

		public void SetPin(string pin)
		{
			string oldPin = Pin;
			Pin = pin;
			// Any PIN change, including clearing it, starts the failure count again.
			AttempsCount = 0;

			if (string.IsNullOrEmpty(pin))
			{
				// Clearing the PIN also disables the lock, but setting a non-empty PIN does not
				// enable it.
				PinLockEnabled = false;
			}

			var cm = Resolver.Resolve<SqliteCacheManager>();
			// The previous PIN, possibly null, is handed over only after the new one is stored.
			cm.UpdateDbKeys(oldPin);
		}

		public void SetEnabled(bool enabled)
		{
			PinLockEnabled = enabled;

			if (!enabled)
			{
				// Disabling clears the PIN, which also resets attempts and triggers the cache key
				// update.
				SetPin(null);
			}
		}

		public bool PinSpecified()
		{
			return !string.IsNullOrEmpty(Pin);
		}
	}
}
