/*
 * Two async ways to open a LinkData, each returning a bool.
 */
namespace App.Core.AppScheme {
    using System.Threading.Tasks;

    public interface IAppLinkHelper {
        Task<bool> OpenInApp(LinkData data);
        Task<bool> OpenWithAuth(LinkData data);
    }
}
