using System;
using System.Globalization;
using Resx;

namespace TelleTix.Extensions
{
	/// <summary>
	/// Dates of list rows, as short as the day allows.
	/// </summary>
	public static class DateTimeExtensions
	{
		/// <summary>
		/// A server time (UTC, or unmarked and taken as UTC) in the device's time zone: the time for
		/// today, "Yesterday" for yesterday, else the date.
		/// </summary>
		public static string LocalPrettify(this DateTime value)
		{
			var local = value.Kind == DateTimeKind.Local ? value : value.ToLocalTime();
			return local.Date == DateTime.Today
				? local.ToString("HH:mm", CultureInfo.InvariantCulture)
				: local.DatePrettify();
		}

		/// <summary>
		/// The time of a local date, as a chat bubble shows it.
		/// </summary>
		public static string TimePrettify(this DateTime local)
		{
			return local.ToString("HH:mm", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// When a contact was last active (local time): the time for today, else the day and time.
		/// </summary>
		public static string LastSeenPrettify(this DateTime local)
		{
			return local.Date == DateTime.Today ? local.TimePrettify() : local.DatePrettify() + " " + local.TimePrettify();
		}

		/// <summary>
		/// A local date: "Yesterday" for yesterday, else the date.
		/// </summary>
		public static string DatePrettify(this DateTime local)
		{
			return local.Date == DateTime.Today.AddDays(-1)
				? SR.Yesterday
				: local.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
		}
	}
}
