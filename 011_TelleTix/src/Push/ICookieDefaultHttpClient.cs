/*
 * Declares one method, SetCookie, that hands a CookieContainer to the implementing client.
 */
using System.Net;

namespace TelleTix.Push
{
    public interface ICookieDefaultHttpClient
    {
        void SetCookie(CookieContainer c);
    }
}
