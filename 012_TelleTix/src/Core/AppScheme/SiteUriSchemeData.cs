/*
 * Decides whether a URI points at one of a fixed set of merchant or login hosts over https.
 * CanHandle only accepts the URI when its scheme equals SchemeName and its host is found in the
 * Hosts array.
 */
using System.Linq;

namespace TelleTix.Core.AppScheme
{
    public class SiteUriSchemeData
    {
        public const string WmLoginDorvatoComHost = "login.paysite.example";
        public const string WmLoginComHost = "login.paytransfer.example";
        public const string WmLoginDorvaToHost = "login.paynet.example";
        public const string WmLoginAppAuthPath = "/App";
        public const string WmLoginBetterAppAuthPath = "/better/App";
        
        public const string WmMerchantComHost = "merchant.paytransfer.example";
        public const string WmMerchantDorvaToHost = "merchant.paynet.example";
        public const string WmMerchantRuHost = "merchant.paysite-ru.example";
        public const string WmMerchantDorvatoComHost = "merchant.paysite.example";
        public const string WmMerchantPaymentPath = "/lmi/paydl.asp";
        public const string WmMerchantBetterPaymentPath = "/better/lmi/paydl.asp";
        public const string SchemeName = "https";

        private static readonly string[] Hosts = new string[]
        {
            WmMerchantComHost,
            WmMerchantDorvaToHost,
            WmMerchantDorvatoComHost,
            WmMerchantRuHost,
            WmLoginComHost,
            WmLoginDorvaToHost,
            WmLoginDorvatoComHost
        };

        public static bool CanHandle(System.Uri uri)
        {
            return uri.Scheme == SchemeName &&Hosts.Contains(uri.Host);
        }
    }
}
