/*
 * Keeps string secrets as secret-key entries in a Java KeyStore, saved to a private app file under
 * a password built from a random label stored in settings. The constructor loads the main file,
 * then its ".bak" copy, then falls back to an empty keystore. Store and DeleteImpl change the
 * in-memory keystore and a per-alias cache, then call Save. Save renames the current file to
 * ".bak" before writing the new one. Entries are addressed by aliases of the form "key-service".
 * All file access across instances shares one static lock.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using Android.Content;
using App.Core.Security;
using App.Core.Settings;
using Java.IO;
using Java.Security;
using Java.Util;
using Javax.Crypto;
using TelleTix.Core.Logging;
using TelleTix.Core.Tracking;
using Console = System.Diagnostics.Debug;
using Convert = System.Convert;
using Encoding = System.Text.Encoding;
using FileNotFoundException = Java.IO.FileNotFoundException;


namespace TelleTix.Core.Security
{
	public class KeyStoreStorage : SecureStorage
	{
		/// <summary>
		/// Wraps a UTF-8 string as a secret key so it can sit in a SecretKeyEntry; GetEncoded hands
		/// back the string's bytes as they are.
		/// </summary>
		private class SecretAccount : Java.Lang.Object, ISecretKey
		{
			private readonly byte[] _bytes;
			public SecretAccount(string data)
			{
				_bytes = Encoding.UTF8.GetBytes(data);
			}

			public byte[] GetEncoded()
			{
				return _bytes;
			}

			public string Algorithm => "RAW";

			public string Format => "RAW";
		}

		/// <summary>
		/// Static, so every instance serializes its loads and saves on one lock, even for different
		/// files.
		/// </summary>
		private static readonly object FileLock = new object();

		private readonly string    _filename;
		private readonly ISettingsStorage _settings;
		private readonly KeyStore  _ks;
		private readonly KeyStore.PasswordProtection _prot;
		private readonly char[]   _newPassword;
		private const string LabelKey = "KSS_Label";

		private static Context Context => Android.App.Application.Context;
		/// <summary>
		/// Decoded values by alias, filled by Store and Retrieve and cleared per alias by
		/// DeleteImpl, so repeat reads skip the keystore.
		/// </summary>
		private readonly ConcurrentDictionary<string, string> _cache = new ConcurrentDictionary<string, string>();

		public KeyStoreStorage(KeyPasswordGenerator passwordGenerator, string filename, ISettingsStorage settings)
		{
			_filename = filename;
			_settings = settings;
			// The password must exist before any load. When the label setting is missing, GetLabel
			// creates and stores a new random label, and that new label is what the generator
			// receives.
			_newPassword = passwordGenerator.Generate(GetLabel()).ToCharArray();
			_prot = new KeyStore.PasswordProtection(_newPassword);

			try
			{
				lock (FileLock)
				{
					// The ".bak" file is tried second because Save renames the main file to it
					// before writing. A failure between the rename and the write leaves only the
					// backup.
					_ks = LoadFromFile(_filename) ?? LoadFromFile(GetBakFilename(_filename)) ?? CreateNewKeyStore();
				}
			}
			catch (System.Exception e)
			{
				Tracker.Report(e);
				Logger.Exception(this, e);
				// Any load failure that escapes LoadFromFile still leaves a usable, empty
				// keystore.
				_ks = CreateNewKeyStore();
			}
		}

		private KeyStore CreateNewKeyStore()
		{
			var ks = KeyStore.GetInstance(KeyStore.DefaultType);
			// Loading from a null stream initializes an empty keystore protected by the given
			// password.
			ks.Load(null, _newPassword);
			return ks;
		}

		private KeyStore LoadFromFile(string filename)
		{
			try
			{
				var ks = KeyStore.GetInstance(KeyStore.DefaultType);
				using (var fs = Context.OpenFileInput(filename))
				{
					ks.Load(fs, _newPassword);
				}

				return ks;
			}
			catch (FileNotFoundException)
			{
			}
			catch (System.Exception e)
			{
				Tracker.Report(e, data: filename);
				Logger.Exception(this, e);
			}

			return null;
		}

		/// <summary>
		/// Returns the raw label bytes. A new label is 32 random bytes, stored as base64; an
		/// existing one is decoded from base64.
		/// </summary>
		private byte[] GetLabel()
		{
			byte[] bytes;
			var label = _settings.GetString(LabelKey, null);
			if (label == null)
			{
				var rng = RandomNumberGenerator.Create();
				bytes = new byte[32];
				rng.GetBytes(bytes);
				label = Convert.ToBase64String(bytes);
				_settings.Set(LabelKey, label);
			}
			else
			{
				bytes = Convert.FromBase64String(label);
			}

			return bytes;
		}
        
        protected override void Store(string service, string key, string data)
        {
            Logger.Info(this, $"Store {service} {key}");
			// Each value is wrapped as a secret key, so the keystore holds strings without an
			// actual key algorithm.
			var account = new KeyStore.SecretKeyEntry(new SecretAccount(data));
			var alias = GetAlias(service, key);

            _ks.SetEntry(alias, account, _prot);
            _cache[alias] = data;
            // false keeps the ".bak" copy, which holds the state from before this write.
            Save(false);
        }
   
		protected override string Retrieve(string service, string key)
		{
			Logger.Info(this, $"Retrieve {service} {key}");
			var alias = GetAlias(service, key);
            // A cache hit returns without reading the keystore.
            if (_cache.ContainsKey(alias))
                return _cache[alias];

            var account = _ks.GetEntry(alias, _prot);
            Logger.Info(this, $"Retrieve {service} {key}");

		    // A missing alias or an entry of another type yields null.
		    if (account is KeyStore.SecretKeyEntry se)
		    {
		        var data = se.SecretKey.GetEncoded();
		        var str = Encoding.UTF8.GetString(data);
		        _cache[alias] = str;
		        Logger.Info(this, $"Retrieve end {service} {key}");
		        
		        return str;
		    }

		    return null;
		}

		protected override void DeleteImpl(string service, string key)
		{
			Logger.Info(this, $"DeleteImpl {service} {key}");
			var alias = GetAlias(service, key);
            _cache.TryRemove(alias, out _);

            _ks.DeleteEntry(alias);

            // true deletes the backup after writing, so the constructor's ".bak" fallback cannot
            // bring back the deleted entry.
            Save(true);
		}

		protected override bool Contains(string service, string key)
		{
			// Checks the keystore only, not the cache.
			return _ks.ContainsAlias(GetAlias(service, key));
		}

		protected override string[] GetAllKeysImpl(string service)
		{
			Logger.Info(this, $"GetAllKeysImpl {service}");
			var keys = new List<string>();
			// For service "auth", the alias "token-auth" ends with "-auth" and yields the key
			// "token"; aliases for other services are skipped.
			var sufix = "-" + service;
			var aliases = _ks.Aliases();
			while (aliases.HasMoreElements)
			{
				var s = aliases.NextElement().ToString();
				if (s.EndsWith(sufix))
					keys.Add(s.Remove(s.Length - sufix.Length));
			}

			return keys.ToArray();
		}

		private static string GetAlias(string service, string key)
		{
			// Key "token" and service "auth" give "token-auth". GetAllKeysImpl relies on this
			// layout.
			return key + "-" + service;
		}
		
		private static string GetBakFilename(string filename)
		{
			return filename + ".bak";
		}

		private void DeleteBackup()
		{
			try
			{
				var bakFile = GetBakFilename(_filename);
				Context.DeleteFile(bakFile);
				Logger.Info(this, "Backup delete finish");
			}
			catch (System.Exception e)
			{
				Tracker.Report(e);
				Logger.Exception(this, e);
			}
		}

		/// <summary>
		/// Order under the lock: move the current file to ".bak", write the whole keystore to a new
		/// main file, then delete the backup only for deletions.
		/// </summary>
		private void Save(bool isDelete)
		{
			try
			{
				lock (FileLock)
				{
					Logger.Info(this, "Store start");
					BackupKeyStoreFile();
					Logger.Info(this, "Store backup finish");
					using (var ostream = Context.OpenFileOutput(_filename, FileCreationMode.Private))
					{
						_ks.Store(ostream, _newPassword);

						Logger.Info(this, "Store finish");
					}

					if (isDelete)
					{
						DeleteBackup();
					}
				}
			}
			catch (System.Exception ex)
			{
				Tracker.Report(ex);
				Logger.Exception(this, ex);
				// Rethrown after reporting, so the caller sees the failure even though the
				// keystore and cache were already changed.
				throw;
			}
		}

		private void BackupKeyStoreFile()
		{
			var bakFilename = GetBakFilename(_filename);

			// GetFileStreamPath gives Java File objects for the app's files directory; RenameTo
			// moves the main file over the deleted old backup.
			using (var stream = Context.GetFileStreamPath(_filename))
			{
				using (var bakStream = Context.GetFileStreamPath(bakFilename))
				{
					if (bakStream.Exists())
					{
						Context.DeleteFile(bakFilename);
					}

					stream.RenameTo(bakStream);
				}
			}

			Logger.Info(this, "Store rename finish");
		}
    }
}
