/*
 * Base for cookie managers that shares the login URL and cookie name with subclasses, which
 * implement the clearing.
 */
namespace TelleTix.Core.Login
{
    public abstract class WmCookieManagerBase : IWmCookieManager
    {
        protected const string WmLoginUrl = "https://login.example";
        protected const string WmLoginCookieName = "WmLogin-RA1";

        public abstract void ClearWmCookies();
    }
}
