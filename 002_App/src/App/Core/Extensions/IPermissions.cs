/*
 * Permission checks over Xamarin.Essentials BasePermission types; every member is awaited and
 * yields a bool.
 */
namespace App.Core.Extensions {
    using System.Threading.Tasks;
    using static Xamarin.Essentials.Permissions;

    public interface IPermissions {
        Task<bool> CheckPermissions(BasePermission[] p, string reason);
        /// <summary>
        /// The single-permission overload and the location check take an optional deniedInSettings
        /// string, which defaults to null.
        /// </summary>
        Task<bool> CheckPermissions(BasePermission p, string reason, string deniedInSettings = null);
        Task<bool> CheckAnyLocationPermission(string reason, string deniedInSettings = null);
        Task<bool> IsAllowed(BasePermission p);
    }
}
