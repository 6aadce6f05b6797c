// Stands in for the Android host: device features the parts read (media attributes, the phone's
// ringtone and call tones, which only keep what sounds, NFC tags, the contacts provider). The device's NFC reads the tags a host hands in: a tag with a link, or
// a bank card whose chip holds its number and expiry. The address book is empty.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Runtime;

namespace Android.Media
{
	public enum AudioContentType { Unknown = 0, Speech = 1, Music = 2, Movie = 3, Sonification = 4 }
	public enum AudioUsageKind { Unknown = 0, Media = 1, NotificationRingtone = 6, Notification = 5 }
	public enum Stream { VoiceCall = 0, System = 1, Ring = 2, Music = 3, Alarm = 4, Notification = 5 }

	public class AudioAttributes : Java.Lang.Object
	{
		public AudioContentType ContentType { get; private set; }
		public AudioUsageKind Usage { get; private set; }
		public Stream LegacyStreamType { get; private set; }

		public class Builder : Java.Lang.Object
		{
			readonly AudioAttributes _a = new AudioAttributes();
			public Builder SetContentType(AudioContentType contentType) { _a.ContentType = contentType; return this; }
			public Builder SetUsage(AudioUsageKind usage) { _a.Usage = usage; return this; }
			public Builder SetLegacyStreamType(Stream streamType) { _a.LegacyStreamType = streamType; return this; }
			public AudioAttributes Build() => _a;
		}
	}

	/// <summary>The audio service: it keeps where a call's sound goes (there is no speaker or earpiece).</summary>
	public class AudioManager : Java.Lang.Object
	{
		public bool SpeakerphoneOn { get; set; }
	}

	public enum RingtoneType { Ringtone = 1, Notification = 2, Alarm = 4, All = 7 }

	/// <summary>The phone's sounds (ringtones); there is no audio output, the device shows which sounds.</summary>
	public static class RingtoneManager
	{
		public static Android.Net.Uri GetDefaultUri(RingtoneType type) => Android.Net.Uri.Parse("content://settings/system/" + type.ToString().ToLowerInvariant());
		public static Ringtone GetRingtone(Android.Content.Context context, Android.Net.Uri uri) => new Ringtone(uri.ToString());
	}

	/// <summary>A sound that plays until stopped: it only keeps that it sounds (Sounding).</summary>
	public class Ringtone : Java.Lang.Object
	{
		static readonly List<string> Playing = new List<string>();
		readonly string _name;

		internal Ringtone(string name) { _name = name; }

		/// <summary>What sounds now, as the device shows it.</summary>
		public static string[] Sounding { get { lock (Playing) return Playing.ToArray(); } }

		public bool IsPlaying { get { lock (Playing) return Playing.Contains(_name); } }
		public void Play() { lock (Playing) if (!Playing.Contains(_name)) Playing.Add(_name); }
		public void Stop() { lock (Playing) Playing.Remove(_name); }
	}

	public enum Tone { SupBusy = 17, SupRingtone = 23 }

	/// <summary>The call tones (ringback, busy), kept as sounding as a ringtone is.</summary>
	public class ToneGenerator : Java.Lang.Object
	{
		Ringtone _tone;

		public ToneGenerator(Stream streamType, int volume) { }

		public bool StartTone(Tone toneType)
		{
			StopTone();
			(_tone = new Ringtone("tone " + toneType)).Play();
			return true;
		}

		public void StopTone() => _tone?.Stop();
		public void Release() => StopTone();
	}
}

namespace Android.Nfc
{
	public static class NfcAdapter
	{
		public const string ActionTagDiscovered = "android.nfc.action.TAG_DISCOVERED";
		public const string ActionTechDiscovered = "android.nfc.action.TECH_DISCOVERED";
		public const string ActionNdefDiscovered = "android.nfc.action.NDEF_DISCOVERED";
		public const string ExtraTag = "android.nfc.extra.TAG";
	}

	/// <summary>
	/// A tag the host hands in with its technologies and, for NDEF tags, its message; a bank card's
	/// chip (IsoDep) holds the card's number and expiry (MM/YY).
	/// </summary>
	public sealed class Tag : Java.Lang.Object, Android.OS.IParcelable
	{
		public Tag(string[] techList, NdefMessage ndefMessage = null) { TechList = techList; NdefMessage = ndefMessage; }
		public static Tag BankCard(string number, string expiry) => new Tag(new[] { "android.nfc.tech.IsoDep" }) { CardNumber = number, CardExpiry = expiry };
		internal string[] TechList { get; }
		internal NdefMessage NdefMessage { get; }
		internal string CardNumber { get; private set; }
		internal string CardExpiry { get; private set; }
		public string[] GetTechList() => (string[])TechList.Clone();
		public int DescribeContents() => 0;
		public void WriteToParcel(Android.OS.Parcel dest, Android.OS.ParcelableWriteFlags flags) { }
	}

	public sealed class NdefMessage : Java.Lang.Object
	{
		readonly NdefRecord[] _records;
		public NdefMessage(params NdefRecord[] records) { _records = records; }
		public NdefRecord[] GetRecords() => (NdefRecord[])_records.Clone();
	}

	public sealed class NdefRecord : Java.Lang.Object
	{
		readonly Android.Net.Uri _uri;
		NdefRecord(Android.Net.Uri uri) { _uri = uri; }
		public static NdefRecord CreateUri(string uri) => new NdefRecord(Android.Net.Uri.Parse(uri));
		public Android.Net.Uri ToUri() => _uri;
	}
}

namespace Android.Nfc.Tech
{
	public sealed class Ndef : Java.Lang.Object
	{
		readonly Tag _tag;
		bool _connected;
		Ndef(Tag tag) { _tag = tag; }
		public static Ndef Get(Tag tag) => tag.TechList.Contains("android.nfc.tech.Ndef") ? new Ndef(tag) : null;
		public void Connect() => _connected = true;
		public NdefMessage CachedNdefMessage => _tag.NdefMessage;
		public NdefMessage NdefMessage => _connected ? _tag.NdefMessage : throw new InvalidOperationException("Not connected");
	}

	/// <summary>
	/// A bank card's chip over ISO-DEP: it answers READ RECORD (INS B2) with its record, a record
	/// template (70) holding the track 2 equivalent data (57: the number, separator D, the expiry
	/// as YYMM, service code 201, padded with F to whole bytes), then status 90 00; any other
	/// command is not supported (6D 00).
	/// </summary>
	public sealed class IsoDep : Java.Lang.Object
	{
		readonly Tag _tag;
		bool _connected;
		IsoDep(Tag tag) { _tag = tag; }
		public static IsoDep Get(Tag tag) => tag.TechList.Contains("android.nfc.tech.IsoDep") ? new IsoDep(tag) : null;
		public void Connect() => _connected = true;

		public byte[] Transceive(byte[] data)
		{
			if (!_connected)
				throw new InvalidOperationException("Not connected");
			if (data.Length < 2 || data[1] != 0xB2)
				return new byte[] { 0x6D, 0x00 };
			var track2 = _tag.CardNumber + "D" + _tag.CardExpiry.Substring(3, 2) + _tag.CardExpiry.Substring(0, 2) + "201";
			if (track2.Length % 2 == 1)
				track2 += "F";
			var value = Enumerable.Range(0, track2.Length / 2).Select(i => Convert.ToByte(track2.Substring(i * 2, 2), 16)).ToArray();
			return new byte[] { 0x70, (byte)(value.Length + 2), 0x57, (byte)value.Length }.Concat(value).Concat(new byte[] { 0x90, 0x00 }).ToArray();
		}
	}
}

namespace Android.Database
{
	public interface ICursor : IJavaObject
	{
		bool MoveToFirst();
		bool MoveToNext();
		int GetColumnIndex(string columnName);
		string GetString(int columnIndex);
		long GetLong(int columnIndex);
		void Close();
	}
}

namespace Android.Content
{
	using Android.Database;

	/// <summary>The content providers of this device: the contacts provider holds no rows; file links open the file.</summary>
	public class ContentResolver : Java.Lang.Object
	{
		internal static readonly ContentResolver Instance = new ContentResolver();

		public System.IO.Stream OpenInputStream(Android.Net.Uri uri) => System.IO.File.OpenRead(new System.Uri(uri.ToString()).LocalPath);

		public ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
			=> new RowCursor(projection ?? new string[0], new List<object[]>());

		sealed class RowCursor : Java.Lang.Object, ICursor
		{
			readonly string[] _columns;
			readonly List<object[]> _rows;
			int _at = -1;
			public RowCursor(string[] columns, List<object[]> rows) { _columns = columns; _rows = rows; }
			public bool MoveToFirst() { _at = 0; return _rows.Count > 0; }
			public bool MoveToNext() { _at++; return _at < _rows.Count; }
			public int GetColumnIndex(string columnName) => Array.IndexOf(_columns, columnName);
			public string GetString(int columnIndex) => _rows[_at][columnIndex]?.ToString();
			public long GetLong(int columnIndex) => Convert.ToInt64(_rows[_at][columnIndex]);
			public void Close() { }
		}
	}

	public abstract partial class Context
	{
		public virtual ContentResolver ContentResolver => ContentResolver.Instance;
		public Android.Content.PM.Permission CheckCallingOrSelfPermission(string permission) => Android.Content.PM.Permission.Granted;
	}
}

namespace Android.Provider
{
	public static class Settings
	{
		public const string ActionAppNotificationSettings = "android.settings.APP_NOTIFICATION_SETTINGS";
		public const string ExtraAppPackage = "android.provider.extra.APP_PACKAGE";

		public static class System
		{
			public static Android.Net.Uri DefaultNotificationUri { get; } = Android.Net.Uri.Parse("content://settings/system/notification_sound");
		}
	}

	public static class ContactsContract
	{
		public static class Contacts
		{
			public static Android.Net.Uri ContentUri { get; } = Android.Net.Uri.Parse("content://com.android.contacts/contacts");

			/// <summary>No contact has a photo on this device.</summary>
			public static System.IO.Stream OpenContactPhotoInputStream(Android.Content.ContentResolver cr, Android.Net.Uri contactUri) => null;
		}

		public static class Data
		{
			public static class InterfaceConsts
			{
				public const string ContactId = "contact_id";
				public const string DisplayName = "display_name";
				public const string PhotoThumbnailUri = "photo_thumb_uri";
				public const string PhotoUri = "photo_uri";
				public const string HasPhoneNumber = "has_phone_number";
			}
		}

		public static class CommonDataKinds
		{
			public static class Phone
			{
				public static Android.Net.Uri ContentUri { get; } = Android.Net.Uri.Parse("content://com.android.contacts/data/phones");
				public const string Number = "data1";
			}
		}
	}
}

namespace Android.Support.V4.Media.Session
{
	public class MediaSessionCompat : Java.Lang.Object
	{
		public sealed class Token : Java.Lang.Object { }
	}
}
