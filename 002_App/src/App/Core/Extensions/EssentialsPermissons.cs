using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TelleTix.Core.Dialogs;
using Xamarin.Essentials;
using static Xamarin.Essentials.Permissions;

namespace App.Core.Extensions
{
	/// <summary>
	/// Runtime permissions through Xamarin.Essentials. Only what is not granted yet is requested;
	/// the reason is shown first when the platform says the user should see one, and a permission
	/// refused for good can be turned on in the app's settings after the denied-in-settings text.
	/// </summary>
	public class EssentialsPermissons : IPermissions
	{
		private readonly IUserDialog _dialog;

		public EssentialsPermissons(IUserDialog dialog)
		{
			_dialog = dialog;
		}

		public async Task<bool> CheckPermissions(BasePermission[] p, string reason)
		{
			var missing = new List<BasePermission>();
			foreach (var x in p)
			{
				if (await x.CheckStatusAsync().ConfigureAwait(true) != PermissionStatus.Granted)
				{
					missing.Add(x);
				}
			}

			if (missing.Count == 0)
			{
				return true;
			}

			if (!string.IsNullOrEmpty(reason) && missing.Any(x => x.ShouldShowRationale()))
			{
				await _dialog.Alert(reason).ConfigureAwait(true);
			}

			foreach (var x in missing)
			{
				if (await x.RequestAsync().ConfigureAwait(true) != PermissionStatus.Granted)
				{
					return false;
				}
			}

			return true;
		}

		public async Task<bool> CheckPermissions(BasePermission p, string reason, string deniedInSettings = null)
		{
			if (await p.CheckStatusAsync().ConfigureAwait(true) == PermissionStatus.Granted)
			{
				return true;
			}

			if (!string.IsNullOrEmpty(reason) && p.ShouldShowRationale())
			{
				await _dialog.Alert(reason).ConfigureAwait(true);
			}

			if (await p.RequestAsync().ConfigureAwait(true) == PermissionStatus.Granted)
			{
				return true;
			}

			// Refused without a rationale to show means refused for good: only the settings can
			// change it now.
			if (!string.IsNullOrEmpty(deniedInSettings) && !p.ShouldShowRationale()
				&& await _dialog.Confirm(deniedInSettings).ConfigureAwait(true))
			{
				AppInfo.ShowSettingsUI();
			}

			return false;
		}

		public Task<bool> CheckAnyLocationPermission(string reason, string deniedInSettings = null)
			=> CheckPermissions(new LocationWhenInUse(), reason, deniedInSettings);

		public async Task<bool> IsAllowed(BasePermission p)
			=> await p.CheckStatusAsync().ConfigureAwait(false) == PermissionStatus.Granted;
	}
}
