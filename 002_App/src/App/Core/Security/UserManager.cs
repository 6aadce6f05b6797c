/*
 * Tracks user accounts through two stores. Per-user data lives in secure account storage. The
 * current wmid and an ordered list of most recently used wmids are kept in plain settings.
 * SetRecentWmid is the one entry that updates both the current value and the most-recent-first
 * list.
 */
using System.Linq;
using App.Core.Settings;
using App.Utils.Diagnostics;
using Api.Core;
using TelleTix.Core.Security;
using TelleTix.Core.Logging;

namespace App.Core.Security
{
	public class UserManager
	{
		private readonly ISecureAccountStorage _storage;
		private readonly ISettingsStorage _settings;

		private const string RecentWmidKey = "RecentWmid";
		private const string LastUsedWmidKey = "LastUsedWmids";

		public UserManager(ISecureAccountStorage storage, ISettingsStorage settings)
		{
			_storage = storage;
			_settings = settings;
		}

		public UserData GetUser(string wmid)
		{
			Timestamp.Get();
			return _storage.Get(wmid);
		}

		public void Clear()
		{
			// Removes every account the secure storage reports; settings-based history is left as
			// it is.
			foreach (var w in LoggedWmids)
				RemoveUser(w);
		}

		public void SetRecentWmid(string wmid)
		{
			// Nothing changes when the wmid is already the current one, so repeated calls do not
			// reorder the history.
			if (RecentWmid != wmid)
			{
				AddLastUserWmid(wmid);
				RecentWmid = wmid;
			}
		}

		public void AddUser(UserData ud)
		{
			var name = ud.UserName;
			// Keyed by UserName, while GetUser and RemoveUser take a wmid.
			_storage.SetSecure(name, ud);
		}

		public void RemoveUser(string wmid)
		{
			_storage.Remove(wmid);
		}

		public string RecentWmid
		{
			// Never returns null: a missing setting reads as an empty string.
			get => _settings.GetString(RecentWmidKey, null) ?? "";
			set => _settings.Set(RecentWmidKey, value);
		}

		public string[] LoggedWmids
			=> _storage.GetAccounts();

		private void AddLastUserWmid(string wmid)
		{
			var l = LastUsedWmids;
			if (l.FirstOrDefault() == wmid)
				return;

			// Moves wmid to the front and drops its old position, e.g. [b, a, c] plus a gives [a,
			// b, c]; Union also removes any duplicates.
			var newlist = new[] { wmid }.Union(l.Where(x => x != wmid)).ToArray();
			LastUsedWmids = newlist;
		}

		public string[] LastUsedWmids
		{
			// Stored as one comma-joined string; empty entries are dropped, so an unset value
			// yields an empty array.
			get => _lastUsedWmids.Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
			set
			{
				// Joins with commas and trims the trailing comma, e.g. [a, b] becomes "a,b".
				var str = value.Aggregate("", (current, item) => current + (item + ",")).TrimEnd(',');
				_lastUsedWmids = str;
			}
		}

		private string _lastUsedWmids
		{
			get => _settings.GetString(LastUsedWmidKey, null) ?? "";
			set => _settings.Set(LastUsedWmidKey, value);
		}
	}
}
