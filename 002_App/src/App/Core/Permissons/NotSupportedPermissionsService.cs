/*
 * Stands in for the permissions service where permissions are not supported: every check resolves
 * to true at once, without prompting, and the reason and denied-in-settings texts are ignored.
 */
using System.Threading.Tasks;
using Xamarin.Essentials;
using App.Core.Extensions;

namespace App.Core.Permissons
{
	public class NotSupportedPermissionsService : IPermissions
	{
		public Task<bool> CheckPermissions(Permissions.BasePermission[] p, string reason)
			=> Task.FromResult(true);

		public Task<bool> CheckPermissions(Permissions.BasePermission p, string reason, string deniedInSettings = null)
			=> Task.FromResult(true);

		public Task<bool> CheckAnyLocationPermission(string reason, string deniedInSettings = null)
			=> Task.FromResult(true);

		public Task<bool> IsAllowed(Permissions.BasePermission p)
			=> Task.FromResult(true);
	}
}
