/*
 * App-scheme links become navigation actions here. HandleImpl asks the platform info whether the
 * link's scheme is supported. If so, GetSchemeData picks a parser by scheme ("quaritro" or
 * "telepay"), and HandleAppScheme switches on the parsed link type, checks that type's parameters
 * and pushes the matching screen without animation. Links with missing or invalid parameters jump
 * to the "unknown" case, which does nothing, so such a link still counts as handled. A type that
 * no case lists throws ArgumentOutOfRangeException.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using App.Core.AppScheme;
using App.Core.DevicePlatform;
using App.Core.Model;
using App.Utils;
using App.Utils.Extensions;
using TelleTix.Core.AppScheme;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Logging;
using TelleTix.Models.Purses.Details;
using TelleTix.ViewModels.Messages;
using TelleTix.ViewModels.OutgoingInvoices;
using TelleTix.ViewModels.Purses.Details;
using TelleTix.ViewModels.CaldeTor;
using TelleTix.ViewModels.WmToPurse;

namespace TelleTix.ViewModels.QrCode
{
    /// <summary>
    /// Routes app-scheme links (currently the "quaritro" and "telepay" schemes) to screens; links whose
    /// scheme the platform does not report as supported are left to other handlers.
    /// </summary>
    public class QuaritroAppSchemeLinkHandler : global::App.Core.AppScheme.LinkHandler
    {
        /// <summary>
        /// Returns true once a supported-scheme link has been routed, even when routing ends in the
        /// no-op unknown case; false leaves the link to other handlers.
        /// </summary>
        protected override async Task<bool> HandleImpl(LinkData data)
        {
            var uri = new Uri(data.Url);

            var platformInfo = TelleTix.Core.Ioc.Resolver.Resolve<IAppInfo>();
            if (platformInfo.IsSupportedScheme(uri))
            {
                // Exceptions from routing, such as the default case's ArgumentOutOfRangeException,
                // propagate out of HandleImpl.
                await HandleAppScheme(data.Url).ConfigureAwait(false);
                return true;
            }

            return false;
        }

        private static AppSchemeData GetSchemeData(string data)
        {
            var uri = new Uri(data);

            // Uri normalizes the scheme to lower case, so "Quaritro:" also selects
            // QuaritroSchemeData; any other scheme yields null.
            return uri.Scheme switch
            {
                "quaritro" => new QuaritroSchemeData(data),
                "telepay" => new TelepaySchemeData(data),
                _ => null
            };
        }

        private Task HandleAppScheme(string url)
        {
            Logger.Info(this, "HandleQuaritroScheme");

            var data = GetSchemeData(url);
            // A null scheme data makes data?.Type null, which matches no case label and reaches
            // default, so a scheme that passed IsSupportedScheme but has no parser throws there.
            switch (data?.Type)
            {
                case "contact":
                case "contactByWmidInHost":
                case "wmid":
                case "user":
                    var wmid = data.Parameters["wmid"];
                    // All four types share this check: the wmid must be exactly twelve digits,
                    // otherwise the link is dropped through the unknown case.
                    if (wmid == null || !Regex.IsMatch(wmid, "^\\d{12}$", RegexOptions.IgnoreCase))
                        goto case "unknown";

                    // Opening one's own WMID shows the self-info screen instead of a
                    // correspondent's details.
                    if (TelleTix.Core.Ioc.Resolver.Resolve<AppModel>().CurrentUser.UserName == wmid)
                        return Navigation.PushAsync<SelfInfo.SelfInfo>(animated: false);
                    
                    return Navigation.PushAsync<CorrDetailsIndex>((vm, page) => vm.Wmid = wmid, animated: false);
                case "trans":
                case "payto":
                    // A null data source means the query did not describe a transfer, so the link
                    // is dropped.
                    var ds = WmToPurseDataSource.CreateFromQuery(data.Parameters);
                    if (ds == null)
                        goto case "unknown";
                    return Navigation.PushAsync<WmToPurse.Index>((vm, page) => vm.DataSource = ds, animated: false);
                case "telepay":
                    var tpDs = TelleTix.ViewModels.Telepay.PayDataSource.CreateFromQuery(data.Parameters);
                    if (tpDs == null)
                        goto case "unknown";
                    return Navigation.PushAsync<TelleTix.ViewModels.Telepay.Pay>((vm, page) => vm.PayDataSource = tpDs, animated: false);
                case "video":
                    var roomId = data.Parameters["roomId"];
                    if (string.IsNullOrEmpty(roomId))
                        goto case "unknown";
                    // Video rooms open as a modal after a permission check rather than through
                    // Navigation.PushAsync.
                    return WmVideoRoomViewModel.OpenRoomModalWithPermissonsCheck(new PlainRoomInitData(roomId));
                case "debt_tender":
                    var id = data.Parameters["id"];
                    // The id is only checked for emptiness; int.Parse throws on a non-numeric
                    // value such as "abc".
                    if (string.IsNullOrEmpty(id))
                        goto case "unknown";
                    
                    return Navigation.PushAsync<TelleTix.ViewModels.WmDebt.Tender.Details>((vm, page) => vm.Id = int.Parse(id), animated: false);
                case "chats":
                    return Navigation.PushAsync<MesagesIndexType>(animated: false);
                case "formalpassport":
                    return Navigation.PushAsync<FormalPassport.Index>(animated: false);
                case "photoid":
                    return Navigation.PushAsync<TelleTix.ViewModels.PhotoId.Index>(animated: false);
                case "chat":
                    var chatWmid = data.Parameters["wmid"];
                    // A chat opens only for a valid twelve-digit wmid that is not the current
                    // user's; anything else falls back to the message list.
                    if (chatWmid != null && Regex.IsMatch(chatWmid, "^\\d{12}$", RegexOptions.IgnoreCase) &&
                        TelleTix.Core.Ioc.Resolver.Resolve<AppModel>().CurrentUser.UserName != chatWmid)
                        return Navigation.PushAsync<ChatIndexType>((vm, page) => vm.DataSource = new ChatInitDataSource(chatWmid), animated: false);
                    return Navigation.PushAsync<MesagesIndexType>(animated: false);
                case "purse":
                    var purse = data.Parameters["purse"];
                    // Unlike the wmid checks, any letter is accepted here, and IgnoreCase lets a
                    // lowercase form such as "z123456789012" match.
                    if (purse != null && Regex.IsMatch(purse, "^[A-Za-z]\\d{12}$", RegexOptions.IgnoreCase))
                        return Navigation.PushAsync<DetailsHistoryViewModel>((vm, page) => vm.DataSource = new PurseDataSource(purse), animated: false);
                    return NavigationHelper.PursesRoot;
                case "scan":
                    return NavigationHelper.PushScanPageWithPermissionsCheck();
                case "ops":
                    return Navigation.PushAsync<TransIndexType>(animated: false);
                case "transfermenu":
                    return Navigation.PushAsync<Transactions.PaymentsIndex>(animated: false);
                case "op":
                    var operationId = data.Parameters["operationId"];
                    if (operationId != null)
                        return Navigation.PushAsync<TelleTix.ViewModels.Transactions.Details.Index>((vm, page) => vm.Id = int.Parse(operationId), animated: false);
                    return Navigation.PushAsync<TransIndexType>(animated: false);
                case "market":
                    // 0 is passed as the fallback, and only positive ids open a purchase; e.g.
                    // id=0 or id=abc opens the market index.
                    var marketItemId = StringParser.ParseInt(data.Parameters.GetValue("id"), 0);
                    if (marketItemId > 0)
                        return Navigation.PushAsync<Market.PurchaseDetails>((vm, page) => vm.HistoryItemId = marketItemId, animated: false);
                    return Navigation.PushAsync<TelleTix.ViewModels.Market.Index>(animated: false);
                case "markethistory":
                    // Same rule as the market case, except the fallback is the purchase history
                    // list.
                    var historyItemId = StringParser.ParseInt(data.Parameters.GetValue("id"), 0);
                    if (historyItemId > 0)
                        return Navigation.PushAsync<Market.PurchaseDetails>((vm, page) => vm.HistoryItemId = historyItemId, animated: false);
                    return Navigation.PushAsync<TelleTix.ViewModels.Market.History>(animated: false);
                case "message":
                    var messageId = data.Parameters.GetValue("id");
                    // Only presence is checked; int.Parse throws when the id is not numeric.
                    if (messageId != null)
                        return Navigation.PushAsync<Messages.Details>((vm, page) => vm.Id = int.Parse(messageId), animated: false);
                    return Navigation.PushAsync<MesagesIndexType>(animated: false);
                case "events":
                    int eventId;
                    // A missing or non-numeric eventId opens the groups list instead of a
                    // discussion.
                    if (int.TryParse(data.Parameters.GetValue("eventId"), out eventId))
                    {
                        int commentId;
                        // TryParse leaves commentId at 0 on failure, so a missing commentId means
                        // no scrolling.
                        int.TryParse(data.Parameters.GetValue("commentId"), out commentId);

                        // When the discussion for this event is already on screen, it stays and
                        // only scrolls to the comment instead of being pushed again.
                        if (Navigation.Current is DiscussionViewModel vm && vm.EventId == eventId)
                        {
                            if (commentId > 0)
                                vm.ScrollToComment(commentId);
                            return Task.CompletedTask;
                        }
                        else
                            return Navigation.PushAsync<DiscussionViewModel>((discussion, page) =>
                            {
                                discussion.EventId = eventId;
                                discussion.AutoScrollCommentId = commentId;
                            }, animated: false);
                    }
                    else
                        return Navigation.PushAsync<GroupsViewModel>(animated: false);
                case "paymer":
                    return Navigation.PushAsync<PaymerPayoff.Index>((vm, page) =>
                    {
                        // The short parameters n and c are copied as they are, null included.
                        vm.Number.Value = data.Parameters.GetValue("n");
                        vm.Code.Value = data.Parameters.GetValue("c");
                    }, animated: false);
                case "share":
                    // The share link's value is URL-encoded (AppSchemeHelper.GetShareLink).
                    var shareText = System.Net.WebUtility.UrlDecode(data.Parameters.GetValue("text"));
                    if (!string.IsNullOrEmpty(shareText))
                        return Navigation.PushAsync<TelleTix.ViewModels.Share.Index>((vm, page) => vm.Text = shareText, animated: false);
                    var shareFile = data.Parameters.GetValue("file");
                    if (string.IsNullOrEmpty(shareFile))
                        goto case "unknown";
                    return Navigation.PushAsync<TelleTix.ViewModels.Share.Index>((vm, page) => vm.Text = shareFile, animated: false);
                case "pos":
                case "payatpos":
                    var auth = data.Parameters.GetValue("auth");
                    // auth=1 is refused with a toast, and the link is dropped.
                    if (auth == "1") {
                        UserDialogsHelper.ToastError(Resx.SR.Pos_Index_AuthNotSupported);
                        goto case "unknown";
                    }

                    return Navigation.PushAsync<TelleTix.ViewModels.Pos.WaitingInvoice>((vm, page) =>
                    {
                        try
                        {
                            // Short parameter names take precedence over long ones through ??,
                            // e.g. s=10 wins over amount=20.
                            var amount = data.Parameters.GetValue("s") ?? data.Parameters.GetValue("amount");
                            var crc = data.Parameters.GetValue("c") ?? data.Parameters.GetValue("crc");

                            vm.AgentId = int.Parse(data.Parameters.GetValue("a") ?? data.Parameters.GetValue("agent_id"));
                            // InvariantCulture makes "10.50" mean ten and a half whatever the
                            // device locale; an absent amount becomes 0.00.
                            vm.Amount = string.IsNullOrEmpty(amount) ? 0.00m : decimal.Parse(amount, CultureInfo.InvariantCulture);
                            vm.PosId = data.Parameters.GetValue("p") ?? data.Parameters.GetValue("pos_id");
                            vm.Crc = string.IsNullOrEmpty(crc) ? (byte) 0 : byte.Parse(crc);
                            // A missing order id becomes 0; any parse failure above shows the
                            // toast, and fields assigned before the failing one keep their values.
                            vm.OrderId = long.Parse(data.Parameters.GetValue("o") ?? data.Parameters.GetValue("order_id") ?? "0");
                        }
                        catch (Exception)
                        {
                            UserDialogsHelper.ToastError(Resx.SR.Pos_Index_ParametersNotParsed);
                        }
                    }, animated: false);
                case "lmi":
                    var sid = data.Parameters.GetValue("sid");
                    // An empty sid drops the link; otherwise the merchant screen receives it
                    // unchanged.
                    if (string.IsNullOrEmpty(sid))
                        goto case "unknown";
                    return Navigation.PushAsync<WmMerchant.Index>((vm, page) =>
                    {
                        try
                        {
                            vm.Sid = sid;
                        }
                        catch (Exception)
                        {
                            UserDialogsHelper.ToastError(Resx.SR.Pos_Index_ParametersNotParsed);
                        }
                    }, animated: false);
                case "app2appinit":
                    return Navigation.PushAsync<CoApp.Index>((vm, page) =>
                    {
                        try
                        {
                            // This type passes the whole link data instead of a single parameter.
                            vm.Url = data.Data;
                        }
                        catch (Exception)
                        {
                            UserDialogsHelper.ToastError(Resx.SR.Pos_Index_ParametersNotParsed);
                        }
                    }, animated: false);
                case "qrtoken":
                    var token = data.Parameters.GetValue("token");
                    // The token must parse as a GUID; otherwise a toast is shown and the link
                    // dropped.
                    if (!string.IsNullOrEmpty(token) && Guid.TryParse(token, out var guid))
                        return Navigation.PushAsync<Login.LoginToken>((vm, page) => vm.Token = guid, animated: false);
                    else
                    {
                        UserDialogsHelper.ToastError(Resx.SR.Pos_Index_ParametersNotParsed);
                        goto case "unknown";
                    }
                case "invoices":
                    return Navigation.PushAsync<TelleTix.ViewModels.Root.InvoicesRoot>( animated: false);
                case "widgetsettings":
                    return Navigation.PushAsync<Settings.Parts.AndroidWidget>( animated: false);
                case "invoice":
                    // "invoice" opens the same invoices root as "invoices" and reads no
                    // parameters.
                    return Navigation.PushAsync<TelleTix.ViewModels.Root.InvoicesRoot>( animated: false);
                case "issueinvoice":
                    // A null result means the query did not describe an invoice, so the link is
                    // dropped.
                    var invoiceDs = CreateInvoiceDataSource.CreateFromQuery(data.Parameters);
                    if (invoiceDs == null)
                        goto case "unknown";
                    return Navigation.PushAsync<OutgoingInvoices.Create>((vm, page) => vm.DataSource = invoiceDs, animated: false);
                case "telepayroot":
                    return Navigation.PushAsync<TelleTix.ViewModels.Telepay.Index>( animated: false);
                case "me":
                    return Navigation.PushAsync<SelfInfo.SelfInfo>(animated: false);
                case "contacts":
                    return Navigation.PushAsync<Correspondents.ListViewModel>(animated: false);
                case "coupons":
                    var couponId = StringParser.ParseInt(data.Parameters.GetValue("id"), 0);
                    // Positive ids open that coupon action; 0, the fallback for a missing or
                    // non-numeric id, opens the coupon index.
                    if (couponId > 0)
                        return Navigation.PushAsync<Megaseller.Action>((vm, page) => vm.ItemId = couponId, animated: false);
                    return Navigation.PushAsync<TelleTix.ViewModels.Megaseller.Index>(animated: false);
                case "telepaycategory":
                    // "telepaycategory" opens the same Telepay index as "telepayroot"; no category
                    // parameter is read.
                    return Navigation.PushAsync<TelleTix.ViewModels.Telepay.Index>(animated: false);
                case "mycoupons":
                    var ownCouponId = StringParser.ParseInt(data.Parameters.GetValue("id"), 0);
                    // Positive ids open the user's coupon; otherwise the list of own coupons.
                    if (ownCouponId > 0)
                        return Navigation.PushAsync<Megaseller.Coupon>((vm, page) => vm.ItemId = ownCouponId, animated: false);
                    return Navigation.PushAsync<Megaseller.Coupons>(animated: false);
                case "unknown":
                    // Target of every goto: the link is treated as handled, and nothing is shown.
                    return Task.CompletedTask;
                default:
                    // The link type is passed as the exception's parameter-name argument; it is
                    // null when no scheme data was built.
                    throw new ArgumentOutOfRangeException(data?.Type);
            }
        }
    }
}
