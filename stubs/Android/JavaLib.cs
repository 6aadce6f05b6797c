// Stands in for the Android host: the Java class library the parts call (java.io, java.util,
// java.security, javax.crypto, org.json) and Xamarin.Android.Net, done with .NET's own classes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Android.Runtime;

namespace Java.IO
{
	public class IOException : Java.Lang.Exception
	{
		public IOException(string message) : base(message) { }
	}

	public class FileNotFoundException : IOException
	{
		public FileNotFoundException(string message) : base(message) { }
	}

	public interface ISerializable : IJavaObject { }

	public class File : Java.Lang.Object
	{
		public File(string path) { AbsolutePath = System.IO.Path.GetFullPath(path); }
		public File(File parent, string child) : this(System.IO.Path.Combine(parent.AbsolutePath, child)) { }
		public string AbsolutePath { get; private set; }
		public string Path => AbsolutePath;
		public string Name => System.IO.Path.GetFileName(AbsolutePath);
		public bool Exists() => System.IO.File.Exists(AbsolutePath) || Directory.Exists(AbsolutePath);
		public bool Mkdirs() { if (Directory.Exists(AbsolutePath)) return false; Directory.CreateDirectory(AbsolutePath); return true; }
		public bool Delete() { if (!System.IO.File.Exists(AbsolutePath)) return false; System.IO.File.Delete(AbsolutePath); return true; }

		public bool RenameTo(File dest)
		{
			if (!System.IO.File.Exists(AbsolutePath))
				return false;
			System.IO.File.Move(AbsolutePath, dest.AbsolutePath);
			return true;
		}

		public override string ToString() => AbsolutePath;
	}
}

namespace Java.Lang.Reflect
{
	public sealed class Field : Java.Lang.Object { }
}

namespace Java.Util
{
	public sealed class Locale : Java.Lang.Object
	{
		readonly System.Globalization.CultureInfo _culture;
		public Locale(string language) { _culture = new System.Globalization.CultureInfo(language); Language = language; }
		Locale(System.Globalization.CultureInfo c) { _culture = c; Language = c.TwoLetterISOLanguageName; }
		public static Locale Default => new Locale(System.Globalization.CultureInfo.CurrentCulture);
		public string Language { get; }
		public string ISO3Country => _culture.Name.Contains('-') ? new System.Globalization.RegionInfo(_culture.Name).ThreeLetterISORegionName : "";
		public override string ToString() => _culture.Name.Replace('-', '_');
	}

	public sealed class Date : Java.Lang.Object { }

	public static class Arrays
	{
		public static byte[] CopyOfRange(byte[] original, int from, int to)
		{
			var r = new byte[to - from];
			Array.Copy(original, from, r, 0, Math.Min(r.Length, original.Length - from));
			return r;
		}
	}

	public interface IEnumeration : IJavaObject
	{
		bool HasMoreElements { get; }
		Java.Lang.Object NextElement();
	}
}

namespace Java.Util.Regex
{
	[Flags]
	public enum RegexOptions { None = 0, CaseInsensitive = 2, Multiline = 8, Dotall = 32 }

	public sealed class Pattern : Java.Lang.Object
	{
		internal readonly System.Text.RegularExpressions.Regex Regex;

		Pattern(string regex, RegexOptions flags)
		{
			var o = System.Text.RegularExpressions.RegexOptions.None;
			if (flags.HasFlag(RegexOptions.CaseInsensitive)) o |= System.Text.RegularExpressions.RegexOptions.IgnoreCase;
			if (flags.HasFlag(RegexOptions.Multiline)) o |= System.Text.RegularExpressions.RegexOptions.Multiline;
			if (flags.HasFlag(RegexOptions.Dotall)) o |= System.Text.RegularExpressions.RegexOptions.Singleline;
			Regex = new System.Text.RegularExpressions.Regex(regex, o);
		}

		public static Pattern Compile(string regex) => new Pattern(regex, RegexOptions.None);
		public static Pattern Compile(string regex, RegexOptions flags) => new Pattern(regex, flags);
		public Matcher Matcher(string input) => new Matcher(this, input);
		public Matcher Matcher(Java.Lang.ICharSequence input) => new Matcher(this, input.ToString());
	}

	public sealed class Matcher : Java.Lang.Object
	{
		readonly Pattern _pattern;
		readonly string _input;
		System.Text.RegularExpressions.Match _match;

		internal Matcher(Pattern pattern, string input) { _pattern = pattern; _input = input; }

		public bool Matches()
		{
			_match = _pattern.Regex.Match(_input);
			while (_match.Success && (_match.Index != 0 || _match.Length != _input.Length))
				_match = _match.NextMatch();
			return _match.Success;
		}

		public bool Find()
		{
			_match = _match == null ? _pattern.Regex.Match(_input) : _match.NextMatch();
			return _match.Success;
		}

		public int Start() => _match.Index;
		public int End() => _match.Index + _match.Length;
		public string Group() => _match.Value;
		public string Group(int group) => _match.Groups[group].Success ? _match.Groups[group].Value : null;
	}
}

namespace Java.Util.Concurrent
{
	public interface IExecutor : IJavaObject
	{
		void Execute(Java.Lang.IRunnable command);
	}

	public interface IExecutorService : IExecutor
	{
		void Shutdown();
	}

	public static class Executors
	{
		public static IExecutorService NewSingleThreadExecutor() => new SingleThreadExecutor();

		/// <summary>Runs its commands one after another on the thread pool.</summary>
		sealed class SingleThreadExecutor : Java.Lang.Object, IExecutorService
		{
			Task _last = Task.CompletedTask;
			bool _shutdown;

			public void Execute(Java.Lang.IRunnable command)
			{
				if (_shutdown)
					throw new InvalidOperationException("Executor is shut down.");
				lock (this)
					_last = _last.ContinueWith(_ => command.Run(), TaskScheduler.Default);
			}

			public void Shutdown() => _shutdown = true;
		}
	}
}

namespace Java.Security
{
	public interface IKey : IJavaObject
	{
		string Algorithm { get; }
		string Format { get; }
		byte[] GetEncoded();
	}

	public sealed class MessageDigest : Java.Lang.Object
	{
		readonly IncrementalHash _hash;
		MessageDigest(HashAlgorithmName name) { _hash = IncrementalHash.CreateHash(name); }

		public static MessageDigest GetInstance(string algorithm) => algorithm.ToUpperInvariant() switch
		{
			"SHA-256" => new MessageDigest(HashAlgorithmName.SHA256),
			"SHA-1" => new MessageDigest(HashAlgorithmName.SHA1),
			"MD5" => new MessageDigest(HashAlgorithmName.MD5),
			"SHA-512" => new MessageDigest(HashAlgorithmName.SHA512),
			_ => throw new NoSuchAlgorithmException(algorithm + " MessageDigest not available"),
		};

		public void Update(byte[] input) => _hash.AppendData(input);
		public byte[] Digest() => _hash.GetHashAndReset();
	}

	public class NoSuchAlgorithmException : Java.Lang.Exception
	{
		public NoSuchAlgorithmException(string message) : base(message) { }
	}

	public class InvalidKeyException : Java.Lang.Exception
	{
		public InvalidKeyException(string message) : base(message) { }
	}

	/// <summary>
	/// A key store of secret-key entries. Its file holds the entries encrypted with a key derived
	/// from the store password; loading with another password fails as on a device.
	/// </summary>
	public sealed class KeyStore : Java.Lang.Object
	{
		static readonly byte[] Magic = Encoding.ASCII.GetBytes("TTKS1");
		/// <summary>The device's own store ("AndroidKeyStore"): keys the keystore service keeps for the app.</summary>
		internal static readonly Dictionary<string, byte[]> DeviceEntries = new Dictionary<string, byte[]>();
		readonly Dictionary<string, byte[]> _entries;
		readonly bool _device;
		bool _loaded;

		KeyStore(bool device) { _device = device; _entries = device ? DeviceEntries : new Dictionary<string, byte[]>(); }

		public static string DefaultType => "BKS";

		public static KeyStore GetInstance(string type) => new KeyStore(type == "AndroidKeyStore");

		public void Load(Java.Security.KeyStore.ILoadStoreParameter param) => Load(null, null);

		public IKey GetKey(string alias, char[] password) { Check(); return _entries.TryGetValue(alias, out var b) ? new RawKey(b) : null; }

		public void Load(Stream stream, char[] password)
		{
			_loaded = true;
			if (_device)
				return;
			_entries.Clear();
			if (stream == null)
				return;
			var all = new MemoryStream();
			stream.CopyTo(all);
			var bytes = all.ToArray();
			if (bytes.Length < 32)
				throw new Java.IO.IOException("Wrong version of key store.");
			byte[] plain;
			try
			{
				using (var aes = Cipher(password, bytes.Take(16).ToArray()))
				using (var dec = aes.CreateDecryptor())
					plain = dec.TransformFinalBlock(bytes, 16, bytes.Length - 16);
			}
			catch (CryptographicException)
			{
				throw new Java.IO.IOException("Key store was tampered with, or password was incorrect");
			}
			if (!plain.Take(Magic.Length).SequenceEqual(Magic))
				throw new Java.IO.IOException("Key store was tampered with, or password was incorrect");
			using (var r = new BinaryReader(new MemoryStream(plain, Magic.Length, plain.Length - Magic.Length)))
				for (var n = r.ReadInt32(); n > 0; n--)
					_entries[r.ReadString()] = r.ReadBytes(r.ReadInt32());
		}

		public void Store(Stream stream, char[] password)
		{
			Check();
			var plain = new MemoryStream();
			plain.Write(Magic, 0, Magic.Length);
			using (var w = new BinaryWriter(plain, Encoding.UTF8, true))
			{
				w.Write(_entries.Count);
				foreach (var kv in _entries)
				{
					w.Write(kv.Key);
					w.Write(kv.Value.Length);
					w.Write(kv.Value);
				}
			}
			var salt = new byte[16];
			using (var rng = RandomNumberGenerator.Create())
				rng.GetBytes(salt);
			using (var aes = Cipher(password, salt))
			using (var enc = aes.CreateEncryptor())
			{
				var data = plain.ToArray();
				var cipher = enc.TransformFinalBlock(data, 0, data.Length);
				stream.Write(salt, 0, salt.Length);
				stream.Write(cipher, 0, cipher.Length);
			}
		}

		static Aes Cipher(char[] password, byte[] salt)
		{
			var aes = Aes.Create();
			using (var kdf = new Rfc2898DeriveBytes(Encoding.UTF8.GetBytes(password ?? new char[0]), salt, 10000, HashAlgorithmName.SHA256))
			{
				aes.Key = kdf.GetBytes(32);
				aes.IV = kdf.GetBytes(16);
			}
			return aes;
		}

		void Check()
		{
			if (!_loaded)
				throw new KeyStoreException("Uninitialized keystore");
		}

		public void SetEntry(string alias, IEntry entry, IProtectionParameter protParam)
		{
			Check();
			_entries[alias] = ((SecretKeyEntry)entry).SecretKey.GetEncoded();
		}

		public IEntry GetEntry(string alias, IProtectionParameter protParam)
		{
			Check();
			return _entries.TryGetValue(alias, out var b) ? new SecretKeyEntry(new RawKey(b)) : null;
		}

		public bool ContainsAlias(string alias) { Check(); return _entries.ContainsKey(alias); }
		public void DeleteEntry(string alias) { Check(); _entries.Remove(alias); }
		public Java.Util.IEnumeration Aliases() { Check(); return new Enumeration(_entries.Keys.ToList()); }

		sealed class Enumeration : Java.Lang.Object, Java.Util.IEnumeration
		{
			readonly List<string> _items;
			int _at;
			public Enumeration(List<string> items) { _items = items; }
			public bool HasMoreElements => _at < _items.Count;
			public Java.Lang.Object NextElement() => new Java.Lang.String(_items[_at++]);
		}

		internal sealed class RawKey : Java.Lang.Object, Javax.Crypto.ISecretKey
		{
			readonly byte[] _bytes;
			public RawKey(byte[] bytes) { _bytes = bytes; }
			public string Algorithm => "RAW";
			public string Format => "RAW";
			public byte[] GetEncoded() => (byte[])_bytes.Clone();
		}

		public interface ILoadStoreParameter : IJavaObject { }
		public interface IEntry : IJavaObject { }
		public interface IProtectionParameter : IJavaObject { }

		public class PasswordProtection : Java.Lang.Object, IProtectionParameter
		{
			public PasswordProtection(char[] password) { Password = password; }
			public char[] Password { get; }
		}

		public sealed class SecretKeyEntry : Java.Lang.Object, IEntry
		{
			public SecretKeyEntry(Javax.Crypto.ISecretKey secretKey) { SecretKey = secretKey; }
			public Javax.Crypto.ISecretKey SecretKey { get; }
		}
	}

	public class KeyStoreException : Java.Lang.Exception
	{
		public KeyStoreException(string message) : base(message) { }
	}
}

namespace Java.Security.Cert
{
	public abstract class Certificate : Java.Lang.Object
	{
		protected Certificate(string type) { Type = type; }
		public string Type { get; }
	}

	public sealed class X509Certificate : Certificate
	{
		internal X509Certificate(System.Security.Cryptography.X509Certificates.X509Certificate2 cert) : base("X.509") { Certificate = cert; }
		public System.Security.Cryptography.X509Certificates.X509Certificate2 Certificate { get; }
	}

	public sealed class CertificateFactory : Java.Lang.Object
	{
		CertificateFactory() { }

		public static CertificateFactory GetInstance(string type)
			=> type == "X.509" ? new CertificateFactory() : throw new Java.Security.NoSuchAlgorithmException(type + " not found");

		public Certificate GenerateCertificate(Stream inStream)
		{
			var all = new MemoryStream();
			inStream.CopyTo(all);
			return new X509Certificate(new System.Security.Cryptography.X509Certificates.X509Certificate2(all.ToArray()));
		}
	}
}

namespace Java.Security.Spec
{
	public interface IAlgorithmParameterSpec : IJavaObject { }
}

namespace Javax.Crypto
{
	public interface ISecretKey : Java.Security.IKey { }

	public enum CipherMode { EncryptMode = 1, DecryptMode = 2 }

	/// <summary>
	/// Makes AES keys; a key made from a KeyGenParameterSpec is kept in the device's key store
	/// under the spec's alias, as the AndroidKeyStore provider does.
	/// </summary>
	public sealed class KeyGenerator : Java.Lang.Object
	{
		readonly string _algorithm;
		Android.Security.Keystore.KeyGenParameterSpec _spec;

		KeyGenerator(string algorithm) { _algorithm = algorithm; }

		public static KeyGenerator GetInstance(string algorithm, string provider)
			=> algorithm == "AES" ? new KeyGenerator(algorithm) : throw new Java.Security.NoSuchAlgorithmException(algorithm + " KeyGenerator not available");

		public void Init(Java.Security.Spec.IAlgorithmParameterSpec spec) => _spec = spec as Android.Security.Keystore.KeyGenParameterSpec;

		public ISecretKey GenerateKey()
		{
			var bytes = new byte[32];
			using (var rng = RandomNumberGenerator.Create())
				rng.GetBytes(bytes);
			if (_spec != null)
				Java.Security.KeyStore.DeviceEntries[_spec.KeystoreAlias] = bytes;
			return new Java.Security.KeyStore.RawKey(bytes);
		}
	}
}

namespace Android.Security.Keystore
{
	[Flags]
	public enum KeyStorePurpose { Encrypt = 1, Decrypt = 2 }

	public static class KeyProperties
	{
		public const string KeyAlgorithmAes = "AES";
		public const string BlockModeCbc = "CBC";
		public const string EncryptionPaddingPkcs7 = "PKCS7Padding";
	}

	/// <summary>Raised when the biometrics a key is bound to changed since the key was made.</summary>
	public class KeyPermanentlyInvalidatedException : Java.Security.InvalidKeyException
	{
		public KeyPermanentlyInvalidatedException(string message) : base(message) { }
	}

	public sealed class KeyGenParameterSpec : Java.Lang.Object, Java.Security.Spec.IAlgorithmParameterSpec
	{
		KeyGenParameterSpec() { }
		public string KeystoreAlias { get; private set; }
		public KeyStorePurpose Purposes { get; private set; }
		public bool IsUserAuthenticationRequired { get; private set; }

		public sealed class Builder : Java.Lang.Object
		{
			readonly KeyGenParameterSpec _spec = new KeyGenParameterSpec();
			public Builder(string keystoreAlias, KeyStorePurpose purposes) { _spec.KeystoreAlias = keystoreAlias; _spec.Purposes = purposes; }
			public Builder SetBlockModes(params string[] blockModes) => this;
			public Builder SetEncryptionPaddings(params string[] paddings) => this;
			public Builder SetUserAuthenticationRequired(bool required) { _spec.IsUserAuthenticationRequired = required; return this; }
			public Builder SetInvalidatedByBiometricEnrollment(bool invalidate) => this;
			public KeyGenParameterSpec Build() => _spec;
		}
	}
}

namespace Org.Json
{
	/// <summary>A JSON object, kept as a Newtonsoft JObject.</summary>
	public class JSONObject : Java.Lang.Object
	{
		readonly Newtonsoft.Json.Linq.JObject _json;
		public JSONObject() { _json = new Newtonsoft.Json.Linq.JObject(); }
		public JSONObject(string json) { _json = Newtonsoft.Json.Linq.JObject.Parse(json); }
		public JSONObject Put(string name, Java.Lang.Object value)
		{
			_json[name] = value is JSONObject o ? o._json : value is Java.Lang.Integer i ? i.Value : value is Java.Lang.Boolean b ? b.Value : (Newtonsoft.Json.Linq.JToken)value?.ToString();
			return this;
		}
		public JSONObject Put(string name, string value) { _json[name] = value; return this; }
		public JSONObject Put(string name, int value) { _json[name] = value; return this; }
		public JSONObject Put(string name, long value) { _json[name] = value; return this; }
		public JSONObject Put(string name, bool value) { _json[name] = value; return this; }
		public JSONObject Put(string name, double value) { _json[name] = value; return this; }
		public bool Has(string name) => _json.ContainsKey(name);
		public string GetString(string name) => (string)_json[name] ?? throw new JSONException("No value for " + name);
		public string OptString(string name) => (string)_json[name] ?? "";
		public int GetInt(string name) => (int?)_json[name] ?? throw new JSONException("No value for " + name);
		public JSONObject GetJSONObject(string name) => _json[name] is Newtonsoft.Json.Linq.JObject o ? new JSONObject(o.ToString()) : throw new JSONException("No value for " + name);
		public override string ToString() => _json.ToString(Newtonsoft.Json.Formatting.None);
	}

	public class JSONException : Java.Lang.Exception
	{
		public JSONException(string message) : base(message) { }
	}
}

namespace Xamarin.Android.Net
{
	/// <summary>The platform HTTP handler: .NET's own handler, with the extra trusted certificates kept.</summary>
	public class AndroidClientHandler : HttpClientHandler
	{
		public IList<Java.Security.Cert.Certificate> TrustedCerts { get; set; }
	}
}
