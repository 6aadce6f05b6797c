using System;
using IO.Swagger.Model;
using TelleTix.ViewModels;
using Xamarin.Forms;

namespace TelleTix
{
	/// <summary>
	/// The images of the app's objects: a WMID's avatar (the avatar service's link for a size,
	/// kept in the image cache like every list image), a correspondent's avatar, and the icon and
	/// card background of a purse, a pseudo-purse and a bank card.
	/// </summary>
	public static partial class ImageExtensions
	{
		/// <summary>
		/// The avatar service; TelleTixImageCacheHook recognises its links by this prefix and the
		/// WMID they end with.
		/// </summary>
		private const string AvatarUrl = "https://events.avatars.example/open/avatar.aspx";

		public const string DefaultAvatarSize = "Normal";

		public const string BigAvatarSize = "Big";

		public static string GetCorrIconUrl(this string wmid, string size = DefaultAvatarSize)
		{
			return AvatarUrl + "?t=Url&s=" + size + "&w=" + wmid;
		}

		public static ImageSource GetCorrIcon(this string wmid)
		{
			return GetAvatar(wmid, DefaultAvatarSize);
		}

		public static ImageSource GetCorrBigIcon(this string wmid)
		{
			return GetAvatar(wmid, BigAvatarSize);
		}

		private static ImageSource GetAvatar(string wmid, string size)
		{
			return new UriImageSource
			{
				Uri = new Uri(wmid.GetCorrIconUrl(size)),
				CachingEnabled = true,
				CacheValidity = ListItemBase.DefaultImageCacheDuration
			};
		}

		public static ImageSource GetIcon(this TalvoTorWebModelsCorrespondentsCorrespondent corr)
		{
			return corr.Wmid.GetCorrIcon();
		}

		public static ImageSource GetIcon(this TalvoTorWebModelsPursesPurse purse)
		{
			return purse.GetBackground();
		}

		/// <summary>
		/// The card of a purse by its currency (WMZ, WME, ...); an unknown currency gets the default
		/// card.
		/// </summary>
		public static string GetBackground(this TalvoTorWebModelsPursesPurse purse)
		{
			switch (purse.Currency?.ToUpperInvariant())
			{
				case "WMZ": return ImageHelper.PurseCards.Wmz;
				case "WME": return ImageHelper.PurseCards.Wme;
				case "WMH": return ImageHelper.PurseCards.Wmh;
				case "WMF": return ImageHelper.PurseCards.Wmf;
				case "WML": return ImageHelper.PurseCards.Wml;
				case "WMR": return ImageHelper.PurseCards.Wmr;
				case "WMV": return ImageHelper.PurseCards.Wmv;
				case "WMT": return ImageHelper.PurseCards.Wmt;
				case "WMX": return ImageHelper.PurseCards.Wmx;
				case "WMB": return ImageHelper.PurseCards.Wmb;
				case "WMG": return ImageHelper.PurseCards.Wmg;
				case "WMU": return ImageHelper.PurseCards.Wmu;
				case "WMY": return ImageHelper.PurseCards.Wmy;
				default: return ImageHelper.PurseCards.Default;
			}
		}

		/// <summary>
		/// The icon of a pseudo-purse by its currency (WMP, WMS, MDL); others get the default card.
		/// </summary>
		public static ImageSource GetIcon(this TalvoTorWebModelsPursesPseudoPurse purse)
		{
			switch (purse.Currency?.ToUpperInvariant())
			{
				case "WMP": return ImageHelper.PseudoPurseIcons.Wmp;
				case "WMS": return ImageHelper.PseudoPurseIcons.Wms;
				case "MDL": return ImageHelper.PseudoPurseIcons.Mdl;
				default: return ImageHelper.PseudoPurseCards.Default;
			}
		}

		public static string GetBackground(this TalvoTorWebModelsPursesPseudoPurse purse)
		{
			switch (purse.Currency?.ToUpperInvariant())
			{
				case "WMP": return ImageHelper.PseudoPurseCards.Wmp;
				case "WMS": return ImageHelper.PseudoPurseCards.Wms;
				case "MDL": return ImageHelper.PseudoPurseCards.Mdl;
				default: return ImageHelper.PseudoPurseCards.Default;
			}
		}

		/// <summary>
		/// A bank card's brand by its number.
		/// </summary>
		public static ImageSource GetIcon(this TalvoTorWebModelsCardsCard card)
		{
			return card.Number.GetCreditCardIcon();
		}

		public static string GetBackground(this TalvoTorWebModelsCardsCard card)
		{
			return ImageHelper.PurseCards.BankCard;
		}
	}
}
