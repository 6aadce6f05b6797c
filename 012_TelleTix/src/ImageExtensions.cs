using System;
using System.Linq;
using Api.Core.Core.WmEscrow;
using App.Core.Fonts;
using IO.Swagger.Model;
using TalvoTor.Api.Core.TelsaNex;
using TalvoTor.Api.Core.WmDebt;
using TelleTix.Controls;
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
		/// The avatar service, at the API base address when that setting is set; TelleTixImageCacheHook
		/// recognises the service's links by this prefix and the WMID they end with.
		/// </summary>
		private static string AvatarUrl => Core.Ioc.Resolver.Resolve<global::App.Core.Settings.ICommonClientSettings>().ApiUrl is { Length: > 0 } api
			? api.TrimEnd('/') + "/open/avatar.aspx" : "https://events.avatars.example/open/avatar.aspx";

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

		/// <summary>
		/// An icon drawn on the white icon background (ActionImageFrame's white-bg class).
		/// </summary>
		public static ImageSource WhiteBg(this ImageSource source)
		{
			return source.AddClass(ActionImageFrame.BackgroundColorConverter.WhiteBgClass);
		}

		/// <summary>
		/// An icon drawn at the frame's reduced size.
		/// </summary>
		public static ImageSource SmallSize(this ImageSource source)
		{
			return source.AddClass(ActionImageFrame.UrlImageEqualSizeConverter.SmallSizeClass);
		}

		/// <summary>
		/// An icon filling the whole frame.
		/// </summary>
		public static ImageSource FullSize(this ImageSource source)
		{
			return source.AddClass(ActionImageFrame.UrlImageEqualSizeConverter.FullSizeClass);
		}

		public static ImageSource SmallSizeWhitBg(this ImageSource source)
		{
			return source.SmallSize().WhiteBg();
		}

		public static ImageSource FullSizeWhitBg(this ImageSource source)
		{
			return source.FullSize().WhiteBg();
		}

		/// <summary>
		/// The packed (.webp) form of a bundled .png picture, e.g. "assets/all/a.png" gives
		/// "assets/all/a.webp"; other paths stay as they are.
		/// </summary>
		public static string Webpify(this string path)
		{
			return path != null && path.EndsWith(".png", StringComparison.OrdinalIgnoreCase)
				? path.Substring(0, path.Length - ".png".Length) + ".webp"
				: path;
		}

		/// <summary>
		/// The black-and-white passport badge of a passport level (100, 110, 120, 130, ...).
		/// </summary>
		public static ImageSource GetCorrPassportBwIcon(this int level)
		{
			return "assets/all/wmpassport/wmpassport_bw_nat" + level + ".png";
		}

		/// <summary>
		/// The flag of a purse currency, "WMZ" or "Z" alike.
		/// </summary>
		public static ImageSource GetPurseIcon(this string currency)
		{
			if (string.IsNullOrEmpty(currency))
			{
				return null;
			}

			var code = currency.StartsWith("WM", StringComparison.OrdinalIgnoreCase) ? currency : "WM" + currency;
			return "assets/all/purses_flags/purses_flags_" + code.ToLowerInvariant() + ".png";
		}

		/// <summary>
		/// The icon of a location request: with a photo, with a video, or the location alone.
		/// </summary>
		public static ImageSource GetCheckinIcon(this TalvoTor.Api.Core.Checkin.LocationRequestType kind)
		{
			switch (kind)
			{
				case TalvoTor.Api.Core.Checkin.LocationRequestType.Photo:
				case TalvoTor.Api.Core.Checkin.LocationRequestType.PhotoRequest:
					return ImageHelper.Actions.SendLocationWithPhoto;
				case TalvoTor.Api.Core.Checkin.LocationRequestType.Video:
				case TalvoTor.Api.Core.Checkin.LocationRequestType.VideoRequest:
					return ImageHelper.Actions.SendLocationWithVideo;
				default:
					return ImageHelper.Actions.SendLocation;
			}
		}

		public static ImageSource GetFromIcon(this TalvoTorWebModelsTelsaNexExchangeTypeModel tool)
		{
			return tool.InPurseType.GetPurseIcon();
		}

		public static ImageSource GetToIcon(this TalvoTorWebModelsTelsaNexExchangeTypeModel tool)
		{
			return tool.OutPurseType.GetPurseIcon();
		}

		public static ImageSource GetCorrIcon(this TalvoTorWebModelsMessagesMessage message)
		{
			return message.CorrWmid.GetCorrIcon();
		}

		public static ImageSource GetCorrIcon(this TalvoTorWebModelsEscrowDeal deal)
		{
			return deal.CorrWmid.GetCorrIcon();
		}

		public static ImageSource GetCorrIcon(this TalvoTorWebModelsEscrowContract contract)
		{
			return contract.CorrWmid.GetCorrIcon();
		}

		/// <summary>
		/// A deal: active while new, then succeeded, in arbitration or failed.
		/// </summary>
		public static ImageSource GetStatusIcon(this TalvoTorWebModelsEscrowDeal deal)
		{
			switch ((DealState)(int)deal.State)
			{
				case DealState.Success: return ImageHelper.Escrow.Deal_Succeeded;
				case DealState.Arbitrage: return ImageHelper.Escrow.Deal_Arbitrage;
				case DealState.Fail: return ImageHelper.Escrow.Deal_Failed;
				default: return ImageHelper.Escrow.Deal_Active;
			}
		}

		/// <summary>
		/// A contract: accepted, declined, or new - incoming while it waits for this user's
		/// acceptance, outgoing while it waits for the other side's.
		/// </summary>
		public static ImageSource GetStatusIcon(this TalvoTorWebModelsEscrowContract contract)
		{
			switch ((ContractState)(int)contract.State)
			{
				case ContractState.Agree: return ImageHelper.Escrow.Contract_Accept;
				case ContractState.Canceled: return ImageHelper.Escrow.Contract_Decline;
				default: return contract.CanAccept ? ImageHelper.Escrow.Contract_NewIncome : ImageHelper.Escrow.Contract_NewOutgo;
			}
		}

		/// <summary>
		/// An offer of the exchange: done when completed or merged, refused when deleted; an
		/// offer still open has no status image.
		/// </summary>
		public static ImageSource GetStatusImage(this TalvoTorWebModelsTelsaNexMyQueryModel query)
		{
			switch ((MyQueryState)(int)query.State)
			{
				case MyQueryState.Completed:
				case MyQueryState.Merged:
					return CommonImageHelper.Icons.Invoices.Paid;
				case MyQueryState.DeletedMoneyNotReturned:
				case MyQueryState.DeletedMoneyReturned:
					return CommonImageHelper.Icons.Invoices.Rejected;
				default:
					return null;
			}
		}

		/// <summary>
		/// A credit line: in force, closed, or waiting (suggested, pending, to be accepted).
		/// </summary>
		public static ImageSource GetStatusImage(this TalvoTorWebModelsWmDebtCreditLine line)
		{
			switch ((CreditLineStates)line.State)
			{
				case CreditLineStates.Active: return CommonImageHelper.Icons.Invoices.Paid;
				case CreditLineStates.Closed: return CommonImageHelper.Icons.Invoices.Rejected;
				default: return CommonImageHelper.Icons.Invoices.New;
			}
		}

		/// <summary>
		/// A credit transaction: still to be returned, or settled.
		/// </summary>
		public static ImageSource GetIcon(this TalvoTorWebModelsTransactionsTransaction transaction)
		{
			return transaction.IsCreditReturnable ? CommonImageHelper.Icons.Invoices.New : CommonImageHelper.Icons.Invoices.Paid;
		}

		/// <summary>
		/// A payment: done once completed (status 0 with a completion date), else in progress -
		/// as its status text tells it.
		/// </summary>
		public static ImageSource GetStatusImage(this TalvoTorWebModelsTelepayPayment payment)
		{
			return payment.Status == 0 && payment.Completed > DateTime.MinValue
				? CommonImageHelper.Icons.Invoices.Paid
				: CommonImageHelper.Icons.Invoices.New;
		}

		/// <summary>
		/// A coupon: activated, expired, or still to be used.
		/// </summary>
		public static FileImageSource GetStatusImage(this TalvoTorWebModelsMegasellerCouponModel coupon)
		{
			if (coupon.Activated)
			{
				return CommonImageHelper.Icons.Invoices.Paid;
			}

			return coupon.ExpirationDate < DateTime.UtcNow
				? CommonImageHelper.Icons.Invoices.Rejected
				: CommonImageHelper.Icons.Invoices.New;
		}

		/// <summary>
		/// A device's system (Android, iOS, Windows, WPF, macOS); another system has none.
		/// </summary>
		public static ImageSource GetOsIcon(this TalvoTorWebModelsUserDevicesDeviceInfo device)
		{
			var os = device.Os?.ToLowerInvariant() ?? string.Empty;
			if (os.Contains("android")) return ImageHelper.Platforms.Android;
			if (os.Contains("ios") || os.Contains("iphone") || os.Contains("ipad")) return ImageHelper.Platforms.Ios;
			if (os.Contains("wpf")) return ImageHelper.Platforms.Wpf;
			if (os.Contains("windows") || os.Contains("uwp")) return ImageHelper.Platforms.Uwp;
			if (os.Contains("mac")) return ImageHelper.Platforms.Macos;
			return null;
		}

		/// <summary>
		/// The icon of the device's app, when the server gives one.
		/// </summary>
		public static ImageSource GetAppIcon(this TalvoTorWebModelsUserDevicesDeviceInfo device)
		{
			return FromUrl(device.AppIcon);
		}

		/// <summary>
		/// The file-type icon of a file name by its extension; an unknown type gets the default.
		/// </summary>
		public static ImageSource GetIconFromFileName(string fileName)
		{
			var ext = System.IO.Path.GetExtension(fileName ?? string.Empty).TrimStart('.');
			return ImageHelper.Files.GetFontIconByExtension(ext) ?? ImageHelper.Files.Default;
		}

		public static ImageSource GetFileTypeIcon(this TalvoTorWebModelsWmFilesFolderContentModel file)
		{
			return GetIconFromFileName(file.Name);
		}

		public static ImageSource GetIcon(this TalvoTorWebModelsUsersUser user)
		{
			return user.Wmid.GetCorrIcon();
		}

		/// <summary>
		/// A folder's icon, a file's own preview icon from the server, else its file-type icon.
		/// </summary>
		public static ImageSource GetIcon(this TalvoTorWebModelsWmFilesFolderContentModel file)
		{
			if (file.IsDir)
			{
				return ImageHelper.Files.Folder;
			}

			return string.IsNullOrEmpty(file.Icon) ? file.GetFileTypeIcon() : FromUrl(file.Icon);
		}

		/// <summary>
		/// An instrument of the exchange shows the exchange's icon.
		/// </summary>
		public static ImageSource GetIcon(this TalvoTorWebModelsIndxToolModel tool)
		{
			return ImageHelper.Actions.Indx;
		}

		public static ImageSource GetIcon(this TalvoTorWebModelsIndxTradeModel trade)
		{
			return ImageHelper.Actions.Indx;
		}

		public static ImageSource GetIcon(this TalvoTorWebModelsIndxTransactionModel transaction)
		{
			return ImageHelper.Actions.Indx;
		}

		public static ImageSource GetIcon(this TalvoTorWebModelsMarketSectionModel section)
		{
			return FromUrl(section.ImageUrl);
		}

		/// <summary>
		/// A link's picture from its page, else the link icon.
		/// </summary>
		public static ImageSource GetIcon(this TalvoTorWebModelsMessagesChatLinkModel link)
		{
			return string.IsNullOrEmpty(link.ImageUrl) ? link.GetDefaultIcon() : FromUrl(link.ImageUrl);
		}

		public static ImageSource GetDefaultIcon(this TalvoTorWebModelsMessagesChatLinkModel link)
		{
			return ImageHelper.Icons.Link;
		}

		/// <summary>
		/// A shared event's picture (its first version), else the link icon.
		/// </summary>
		public static ImageSource GetIcon(this TalvoTorWebModelsCaldeTorShareViewModel share)
		{
			var url = share.Versions?.Values.FirstOrDefault(x => !string.IsNullOrEmpty(x));
			return url == null ? share.GetDefaultIcon() : FromUrl(url);
		}

		public static ImageSource GetDefaultIcon(this TalvoTorWebModelsCaldeTorShareViewModel share)
		{
			return ImageHelper.Icons.Link;
		}

		/// <summary>
		/// The icon of a bare link in a message.
		/// </summary>
		public static ImageSource GetDefaultUrlIcon(this string url)
		{
			return ImageHelper.Icons.Link;
		}

		public static ImageSource GetIcon(this TalvoTorWebModelsCaldeTorIconViewModel icon)
		{
			return FromUrl(icon.Normal ?? icon.Small ?? icon.Large);
		}

		/// <summary>
		/// A group's picture (its default one first), else the groups icon.
		/// </summary>
		public static ImageSource GetIcon(this TalvoTorWebModelsCaldeTorGroupViewModel group)
		{
			return GetGroupIcon(group.Icons);
		}

		public static ImageSource GetIcon(this TalvoTorWebModelsCaldeTorGroupInviteInfoModel invite)
		{
			return GetGroupIcon(invite.Icons);
		}

		public static ImageSource GetBigIconUrl(this TalvoTorWebModelsCaldeTorGroupViewModel group)
		{
			return GetGroupBigIcon(group.Icons);
		}

		public static ImageSource GetBigIconUrl(this TalvoTorWebModelsCaldeTorGroupInviteInfoModel invite)
		{
			return GetGroupBigIcon(invite.Icons);
		}

		private static TalvoTorWebModelsCaldeTorIconViewModel MainIcon(System.Collections.Generic.List<TalvoTorWebModelsCaldeTorIconViewModel> icons)
		{
			return icons?.Find(x => x.IsDefault) ?? (icons?.Count > 0 ? icons[0] : null);
		}

		private static ImageSource GetGroupIcon(System.Collections.Generic.List<TalvoTorWebModelsCaldeTorIconViewModel> icons)
		{
			return MainIcon(icons)?.GetIcon() ?? ImageHelper.Actions.CaldeTor_Groups;
		}

		private static ImageSource GetGroupBigIcon(System.Collections.Generic.List<TalvoTorWebModelsCaldeTorIconViewModel> icons)
		{
			var icon = MainIcon(icons);
			return icon == null ? GetGroupIcon(icons) : FromUrl(icon.Large ?? icon.Normal ?? icon.Small);
		}

		/// <summary>
		/// A campaign's picture at full size (the list one when there is no big one).
		/// </summary>
		public static ImageSource GetIconUrl(this TalvoTorWebModelsMegasellerCampaignModel campaign)
		{
			return FromUrl(campaign.BigImageUrl ?? campaign.UserImageUrl);
		}

		public static ImageSource GetIconUrl(this TalvoTorWebModelsMegasellerCouponModel coupon)
		{
			return coupon.Campaign?.GetIconUrl();
		}

		public static ImageSource GetIcon(this TalvoTorWebModelsMegasellerCouponModel coupon)
		{
			return FromUrl(coupon.Campaign?.UserImageUrl ?? coupon.Campaign?.BigImageUrl);
		}

		public static ImageSource GetIcon(this TalvoTorWebModelsWmBonusCampaign campaign)
		{
			var image = campaign.Image;
			return FromUrl(image?.Small ?? image?.Thumb ?? image?.Medium ?? image?.Large);
		}

		/// <summary>
		/// A payment category's picture by its id, where the app has one; else the "all
		/// categories" picture.
		/// </summary>
		public static ImageSource GetIcon(this TalvoTorWebModelsTelepayCategory category)
		{
			var path = CommonImageHelper.GetThemed("assets/telepay/categories/telepay_categories_" + category.Id + ".png");
			return CommonImageExtensions.Exists(path) ? path : ImageHelper.Telepay.OtherCategory;
		}

		public static ImageSource GetIcon(this TalvoTorWebModelsNotificationsNotificationModel notification)
		{
			return ImageHelper.Notification;
		}

		/// <summary>
		/// A remote picture, kept in the image cache like the other list images; none for an
		/// empty link.
		/// </summary>
		private static ImageSource FromUrl(string url)
		{
			if (string.IsNullOrEmpty(url) || !Uri.TryCreate(url, UriKind.Absolute, out var uri))
			{
				return null;
			}

			return new UriImageSource
			{
				Uri = uri,
				CachingEnabled = true,
				CacheValidity = ListItemBase.DefaultImageCacheDuration
			};
		}
	}
}
