/*
 * Hands out a files-service session id for the current user and caches one per user key in a
 * static dictionary that all instances share. GetCookie runs GetSessionSingleton through a
 * SingletonTaskExecutor under a key built from the user key. GetSessionSingleton reads the cache
 * and trusts an entry touched in the last ten minutes. Otherwise it checks the session against
 * account.json and, when that fails or there is no entry, asks the API for a new id. The static
 * URL properties build every endpoint from WmFilesUrl, so a settings ApiUrl moves them all
 * together.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Exceptions;
using Api.Portable.Core;
using App.Utils;
using App.Utils.Extensions;
using TelleTix.Core.Logging;
using TelleTix.Extensions;
using TelleTix.Core.Model;
using TelleTix.Core.Ioc;
using App.Core.Settings;

namespace TelleTix.Core.Http
{
	public class WmFilesSessionSource
	{
		private readonly QuaritroUserModel _user;

		/// <summary>
		/// Shared by every instance and keyed by the user key; each read and write locks on the
		/// dictionary itself.
		/// </summary>
		private static readonly Dictionary<string, FilesSession> Sessions = new Dictionary<string, FilesSession>();

		/// <summary>
		/// The files host: the API's base address when the settings set one (as the API client
		/// takes it), else the service's own host.
		/// </summary>
		public static string WmFilesUrl => Resolver.Resolve<ICommonClientSettings>().ApiUrl is { Length: > 0 } api ? api.TrimEnd('/') : "https://files.keeper.example";
		public const string DownloadRuUrl = "https://download.keeper.example";
		public static string WmFilesUploadUrlTemplate => WmFilesUrl + "/fast_upload?parent_id={0}";
		public static string WmFilesSendFileUrlTemplate => WmFilesUrl + "/fast_upload?t={0}";
		public static string WmFilesSendFileUrlTemplateNoPreview => WmFilesUrl + "/fast_upload?t={0}&preprocess=false";
		public static string WmFilesShareFileUrlTemplate => WmFilesUrl + "/fast_upload";
		public static string WmFilesSessionCheckUrl => WmFilesUrl + "/account.json";
		public const string WmFilesCookieName = "session_id";

		/// <summary>
		/// Only 1 selects the download host; any other value, 0 included, gives WmFilesUrl.
		/// </summary>
		public static string GetUrlForDownload(int src)
		{
			if (src == 1)
				return DownloadRuUrl;
			return WmFilesUrl;
		}

		public WmFilesSessionSource(QuaritroUserModel user)
		{
			_user = user;
		}

		/// <summary>
		/// Pairs a session id with the time it was last handed out; being constructed counts as an
		/// access.
		/// </summary>
		public class FilesSession
		{
			public FilesSession(string s)
			{
				Session = s;
				LastAccessTime = DateTime.UtcNow;
			}

			public string Session { get; set; }
			public DateTime LastAccessTime { get; set; }

			public bool IsRecentlyAccessed()
			{
				var now = DateTime.UtcNow;
				// The comparison is strict: for an access at time t this is true up to, but not
				// at, t plus ten minutes.
				return LastAccessTime.Add(Period) > now;
			}

			private static readonly TimeSpan Period = new TimeSpan(0, 10, 0);
		}

		private async Task<string> GetSessionFromApi()
		{
			try
			{
				var session = await _user.WmFiles.GetSessionId().ConfigureAwait(false);
				// Strips any leading or trailing double quotes so the id can be used directly as a
				// cookie value.
				return session.Trim('"');
			}
            catch (ApiCallException)
			{
				// Only ApiCallException is turned into null; other exceptions reach the caller of
				// GetCookie.
				return null;
			}
		}

		private async Task<bool> IsSessionValid(FilesSession session)
		{
			// A recent access skips the network round trip entirely.
			if (session.IsRecentlyAccessed())
				return true;

			try
			{
				var url = new Uri(WmFilesSessionCheckUrl);
				var request = (HttpWebRequest)WebRequest.Create(url);
				request.ContentType = "application/json";
				request.Accept = "application/json";
				request.CookieContainer = new CookieContainer();
				request.CookieContainer.Add(url, new Cookie(WmFilesCookieName, session.Session, "/") { HttpOnly = true, Secure = true });
				request.Method = "GET";
				using (var response = (HttpWebResponse)await request.GetResponseAsync().ConfigureAwait(false))
				{
					// HttpWebRequest throws WebException for error statuses, so those end in the
					// catch below, get logged and yield false.
					if (response.StatusCode == HttpStatusCode.OK)
						return true;
				}
			}
			catch (Exception e)
			{
				Logger.Exception(this, e);
			}

			return false;
		}

		private async Task<string> GetSessionSingleton(UserData ud)
		{
			FilesSession s;
			// The lock covers only the dictionary access, because the awaits that follow cannot
			// run inside a lock.
			lock (Sessions)
				s = Sessions.GetValue(ud.GetUserKey());
			bool renew = s == null;
			if (!renew)
			{
				// The validity check runs only for an existing entry; a missing one goes straight
				// to renewal.
				renew |= !await IsSessionValid(s).ConfigureAwait(false);
			}

			if (renew)
			{
				var sessionId = await GetSessionFromApi().ConfigureAwait(false);
				s = new FilesSession(sessionId);
				// A null or empty id is still returned for this call but is not cached, so the
				// next call asks the API again.
				if (!string.IsNullOrEmpty(sessionId))
				{
					lock (Sessions)
						Sessions[ud.GetUserKey()] = s;
				}
			}

			// Touching the entry on each return extends its ten-minute window, so a session used
			// at least every ten minutes is never rechecked over the network.
			s.LastAccessTime = DateTime.UtcNow;
			return s.Session;
		}

		private readonly SingletonTaskExecutor _singleton = new SingletonTaskExecutor();

		public Task<string> GetCookie()
		{
			var userKey = _user.UserData.GetUserKey();
			return _singleton.Execute(() => GetSessionSingleton(_user.UserData), "WmFilesCapableLoggingHandler_" + userKey);
		}
	}
}
