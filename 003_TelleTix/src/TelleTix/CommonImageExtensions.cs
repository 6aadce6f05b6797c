/*
 * Maps payment card numbers and issuers to card-brand image paths, and checks whether an image
 * exists as an Android drawable. A card number passes through the CreditCardValidator library's
 * IgnoreLength brand detection, and GetIcon maps the resulting issuer to a
 * CommonImageHelper.CardBrands asset path. Exists is the probe that CommonImageHelper uses to
 * decide whether a themed asset is present.
 */
using CreditCardValidator;
using Xamarin.Forms;

namespace TelleTix
{
    public static class CommonImageExtensions
    {
        /// <summary>
        /// Gets the brand icon for the specified card number.
        /// </summary>
        public static ImageSource GetCreditCardIcon(this string cardNumber)
        {
            return cardNumber.CreditCardBrandIgnoreLength().GetIcon();
        }

        /// <summary>
        /// Gets the icon for the specified card issuer.
        /// </summary>
        public static ImageSource GetIcon(this CardIssuer issuer)
        {
            // The CardBrands constants are path strings, and Xamarin.Forms converts them
            // implicitly to ImageSource on return. Unknown and any issuer without a case share the
            // unknown-card asset.
            switch (issuer)
            {
                case CardIssuer.AmericanExpress:
                    return CommonImageHelper.CardBrands.AmEx;
                case CardIssuer.ChinaUnionPay:
                    return CommonImageHelper.CardBrands.Unionpay;
                case CardIssuer.Dankort:
                    return CommonImageHelper.CardBrands.Dankort;
                case CardIssuer.DinersClub:
                    return CommonImageHelper.CardBrands.Diners;
                case CardIssuer.Discover:
                    return CommonImageHelper.CardBrands.Discover;
                case CardIssuer.JCB:
                    return CommonImageHelper.CardBrands.Jcb;
                case CardIssuer.Maestro:
                    return CommonImageHelper.CardBrands.Maestro;
                case CardIssuer.MasterCard:
                    return CommonImageHelper.CardBrands.Mastercard;
                case CardIssuer.Visa:
                    return CommonImageHelper.CardBrands.Visa;
                case CardIssuer.Humo:
                    return CommonImageHelper.CardBrands.Humo;
                case CardIssuer.UzCard:
                    return CommonImageHelper.CardBrands.UzCard;
                case CardIssuer.Unknown:
                default:
                    return CommonImageHelper.CardBrands.Unknown;
            }
        }

        public static bool Exists(string path)
        {
            return ImageExists(path);
        }

        private static bool ImageExists(string path)
        {
            // Only the file name without its extension is looked up, among the app's "drawable"
            // resources. The directories in the path are dropped, so
            // "assets/dark/icons/dark__icons_share.png" looks up "dark__icons_share".
            // GetIdentifier returns 0 when no such resource exists, and that result maps to false.
            var context = Android.App.Application.Context;
            var resourceName = System.IO.Path.GetFileNameWithoutExtension(path);
            return context.Resources.GetIdentifier(resourceName, "drawable", context.PackageName) > 0;
        }
    }
}
