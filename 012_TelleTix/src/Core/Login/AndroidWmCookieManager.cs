using Android.Webkit;

namespace TelleTix.Core.Login
{
	/// <summary>
	/// The web login's cookies on Android live in the WebViews' cookie store; clearing drops the
	/// service's login cookie there.
	/// </summary>
	public class AndroidWmCookieManager : WmCookieManagerBase
	{
		public override void ClearWmCookies()
		{
			CookieManager.Instance.SetCookie(WmLoginUrl, WmLoginCookieName + "=; Max-Age=0");
			CookieManager.Instance.Flush();
		}
	}
}
