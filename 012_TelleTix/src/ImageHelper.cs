/*
 * Maps user-interface elements to image sources, grouped into nested classes by screen area such
 * as icons, floating buttons, actions, toolbars, files and purse cards. Most entries are built in
 * one of three ways. Some are fixed paths under "assets/all/". Some are paths, without the "all"
 * segment, passed to the inherited GetThemed. The rest are font glyphs turned into images by
 * CreateGoogleFontIcon, CreateGoogleFontStream or FileIconFont, using a color from
 * GuiHelper.Colors. Members written with => are evaluated again on every read, const values are
 * compiled into callers, and static field initializers run once when their class is initialized.
 * Branching logic exists only in Confirmation.GetCallPassword and in the extension lookup inside
 * Files.
 */
using System.IO;
using App.Utils;
using App.Core.Fonts;
using TelleTix.Fonts;
using Xamarin.Forms;

namespace TelleTix {

	/// <summary>
	/// GetThemed, CreateGoogleFontIcon, CreateGoogleFontStream and Culture are not declared in this
	/// class, so they are reached through CommonImageHelper. The nested classes call them
	/// unqualified because a nested type sees the static members of its enclosing type's hierarchy.
	/// </summary>
	public class ImageHelper : CommonImageHelper {

		/// <summary>
		/// Because this is a const, the literal is copied into each calling assembly at compile
		/// time. Changing it has no effect on callers until they are rebuilt.
		/// </summary>
		public const string TelleTix = "assets/all/telletix.png";

		public const string StartAnt = "assets/all/start_ant.png";
		/// <summary>
		/// Nothing is cached here. Each read calls GetThemed again with the same relative path and
		/// returns whatever string it produces.
		/// </summary>
		public static string PinLockBackground => GetThemed("assets/pin_bg.png");

		public static string VideoCallBgImage => GetThemed("assets/videocall_bg.png");

		public static string Notification => GetThemed("assets/notifications_icon.png");

		/// <summary>
		/// The cast runs Xamarin.Forms' implicit string-to-ImageSource conversion so that WhiteBg
		/// is applied to an ImageSource. Because the member is expression-bodied, both steps run on
		/// every read.
		/// </summary>
		public static ImageSource DefaultWmCardIcon =>
			((ImageSource)"assets/all/wm/wmcards icons/wmcards_atm.png").WhiteBg();

		/// <summary>
		/// GetThemed yields a string, and the declared ImageSource type makes the implicit
		/// conversion build an ImageSource from that path on each read.
		/// </summary>
		public static ImageSource ImageLoadingPlaceholder =>
			GetThemed("assets/loading.gif");

		/// <summary>
		/// This is readonly rather than const because Webpify is a method call. It is evaluated
		/// once, during type initialization, and every reader shares that one result.
		/// </summary>
		public static readonly string EmptyImage = "assets/all/empty_image.png".Webpify();

		/// <summary>
		/// This is a plain static field, so the string is converted once at type initialization and
		/// all readers share the same ImageSource instance. Since it is not readonly, any
		/// assignment replaces it for every later reader.
		/// </summary>
		public static ImageSource ChatTypingPlaceholder = "assets/all/typing.gif";

		/// <summary>
		/// Inherits CommonImageHelper.Icons, so its inherited members stay reachable through
		/// ImageHelper.Icons alongside the ones declared here.
		/// </summary>
		public class Icons : CommonImageHelper.Icons {

			public const string Remove = "assets/all/icons/icons_remove.png";

			public static string Repost => GetThemed("assets/icons/icons_repost.png");
			public static string Removed => GetThemed("assets/icons/icons_removed.png");
			public static string Eye => GetThemed("assets/icons/icons_view_count.png");
			public static string Clip => GetThemed("assets/icons/icons_clip.png");
			public static string Dash => GetThemed("assets/icons/icons_dash.png");
			public static string Logoff => GetThemed("assets/icons/icons_logout.png");


			public static string Calendar => GetThemed("assets/icons/icons_calendar.png");

			/// <summary>
			/// This is the only icon here whose color the caller chooses. The font source is
			/// returned as is, without stream conversion.
			/// </summary>
			public static ImageSource GetFingerprintIcon(Color c) => CreateGoogleFontIcon("\ue90d", c);
			/// <summary>
			/// AsStreamImageSource turns the font icon into a stream-backed source, which is why
			/// these members are typed ImageSource. Cancel and GetFingerprintIcon skip this step
			/// and hand back the font source itself.
			/// </summary>
			public static ImageSource EventsFileAttachment => CreateGoogleFontIcon("\ue226", GuiHelper.Colors.TextColor).AsStreamImageSource();
			public static ImageSource EventsPinnedComment => CreateGoogleFontIcon("\uf10d", GuiHelper.Colors.Accent).AsStreamImageSource();

			public static ImageSource FilesMore => CreateGoogleFontIcon("\ue5d3", GuiHelper.Colors.TextColor).AsStreamImageSource();
			public static ImageSource ArrowRightMore => CreateGoogleFontIcon("\ue5cc", GuiHelper.Colors.Accent).AsStreamImageSource();
			public static ImageSource PreviousPinnedComment => CreateGoogleFontIcon("\ueba1", GuiHelper.Colors.ChatDateTextColor).AsStreamImageSource();
			public static ImageSource Location => CreateGoogleFontIcon("\ue55f", GuiHelper.Colors.ChatDateTextColor).AsStreamImageSource();
			/// <summary>
			/// The declared type shows that CreateGoogleFontIcon returns MyFontImageSource. Other
			/// members widen that result to FontImageSource or ImageSource.
			/// </summary>
			public static MyFontImageSource Cancel => CreateGoogleFontIcon("\ue5cd", GuiHelper.Colors.ChatDateTextColor);

			/// <summary>
			/// This is distinct from Actions.Reactions, so callers must qualify which Reactions
			/// they mean.
			/// </summary>
			public class Reactions {
				public static FontImageSource Add => CreateGoogleFontIcon("\ue1d3", GuiHelper.Colors.Accent);
			}

			public class Groups {
				public static string Down => GetThemed("assets/icons/icons_down.png");
				public static string Right => GetThemed("assets/icons/icons_right.png");
			}
			/// <summary>
			/// Media icons are constants under "assets/all" and do not go through GetThemed.
			/// </summary>
			public class Media {
				public const string Loading = "assets/all/icons/icons_media_loading.png";
				public const string Pause = "assets/all/icons/icons_media_pause.png";
				public const string Play = "assets/all/icons/icons_media_play.png";
			}

		}

		/// <summary>
		/// Purses, Messages, More, Transactions and Payments here each have a same-named member
		/// under Actions, but those point at different files under assets/actions.
		/// </summary>
		public class BottomMenu {
			public static string Purses => GetThemed("assets/bottom_menu/bottom_menu_purses.png");
			public static string Messages => GetThemed("assets/bottom_menu/bottom_menu_messages.png");
			public static string More => GetThemed("assets/bottom_menu/bottom_menu_more.png");
			public static string Transactions => GetThemed("assets/bottom_menu/bottom_menu_transactions.png");
			public static string Payments => GetThemed("assets/bottom_menu/bottom_menu_payments.png");
		}

		public class Confirmation {
			/// <summary>
			/// Only lengths 4 and 5 map to an image. For example, len 4 gives
			/// GetThemed("assets/confirmation/confirmation_call_password_4" + Culture + ".png"), so
			/// a matching file must exist for each length and culture.
			/// </summary>
			public static string GetCallPassword(int len) {
				switch (len) {
					case 4:
					case 5:
						return GetThemed($"assets/confirmation/confirmation_call_password_{len}{Culture}.png");
				}
				// Any other length, including 0 or a negative value, yields null, so callers must
				// handle a missing image.
				return null;

			}

		}

		/// <summary>
		/// Inherits CommonImageHelper.Fab. These members return FontImageSource directly, without
		/// stream conversion, and use FabIconColor except where noted.
		/// </summary>
		public class Fab : CommonImageHelper.Fab {
			public static FontImageSource ScrollToNew => CreateGoogleFontIcon("\ue5dd", GuiHelper.Colors.FabIconColor);
			public static FontImageSource Chat => CreateGoogleFontIcon("\ue0b7", GuiHelper.Colors.FabIconColor);
			public static FontImageSource Add => CreateGoogleFontIcon("\ue145", GuiHelper.Colors.FabIconColor);
			/// <summary>
			/// Fixed to white instead of FabIconColor, so it does not follow the color palette used
			/// by the other buttons here.
			/// </summary>
			public static FontImageSource ScrollDown => CreateGoogleFontIcon("\ue5db", Xamarin.Forms.Color.White);

			public static FontImageSource Filter => CreateGoogleFontIcon("\uef4f", GuiHelper.Colors.FabIconColor);
			public static FontImageSource Settings => CreateGoogleFontIcon("\ue429", GuiHelper.Colors.FabIconColor);
			public static FontImageSource Download => CreateGoogleFontIcon("\uf090", GuiHelper.Colors.FabIconColor);
			public static FontImageSource FilterOff => CreateGoogleFontIcon("\ueb32", GuiHelper.Colors.FabIconColor);

			/// <summary>
			/// Uses the same glyph as Toolbar.Redo but with FabIconColor instead of
			/// ToolbarOnlineTextColor. Add likewise shares its glyph with Toolbar.Add and
			/// Actions.Add.
			/// </summary>
			public static FontImageSource Redo => CreateGoogleFontIcon("\ue15a", GuiHelper.Colors.FabIconColor);
		}

		/// <summary>
		/// The largest group. It mixes themed PNG paths typed as string, font icons converted to
		/// stream sources, and the nested Diag and Reactions classes.
		/// </summary>
		public class Actions {
			/// <summary>
			/// This is the only Actions member declared as StreamImageSource, so it can be passed
			/// where that concrete type is required.
			/// </summary>
			public static StreamImageSource Print => CreateGoogleFontIcon("\ue8ad", GuiHelper.Colors.FabIconColor).AsStreamImageSource();

			public static string Support => GetThemed("assets/actions/actions_support.png");

			public static string Megaseller => GetThemed("assets/actions/actions_megaseller.png");

			/// <summary>
			/// Resolves to the same themed file as Megaseller, so the two entries look identical.
			/// </summary>
			public static string MegasellerMyCoupons => GetThemed("assets/actions/actions_megaseller.png");

			public static string AddCorrGroup => GetThemed("assets/actions/actions_create_group.png");

			public static string Group => GetThemed("assets/actions/actions_list_group.png");

			public static string Ungroup => GetThemed("assets/actions/actions_list_ungroup.png");

			public static ImageSource Forward => CreateGoogleFontIcon("\uf060", GuiHelper.Colors.FabIconColor).AsStreamImageSource();

			public static string ForwardFile => GetThemed("assets/actions/actions_forward.png");

			public static string AuthAccept => GetThemed("assets/actions/actions_acceptauth.png");

			public static string AuthReject => GetThemed("assets/actions/actions_rejectauth.png");

			public static string SendLocation => GetThemed("assets/actions/actions_sendlocation.png");

			public static string Location => GetThemed("assets/actions/actions_location.png");

			public static string Photo => GetThemed("assets/actions/actions_photo.png");

			public static string SendLocationWithPhoto => GetThemed("assets/actions/actions_sendlocation_with_photo.png");

			public static string SendLocationWithVideo => GetThemed("assets/actions/actions_sendlocation_with_video.png");

			public static string CreateTemplate => GetThemed("assets/actions/actions_addtemplate.png");

			public static string Copy => GetThemed("assets/actions/actions_copy.png");

			public static string Share => GetThemed("assets/actions/actions_share.png");

			public static string Diagnostics => GetThemed("assets/actions/actions_diagnostics.png");

			/// <summary>
			/// Unlike its neighbours, this is a fixed path held in a writable static field rather
			/// than a themed property. It is read once at initialization and can be reassigned.
			/// </summary>
			public static string SelfInfo = "assets/all/menu/self.png";

			public static string Edit => GetThemed("assets/actions/actions_edit.png");

			public static string DeleteCorr => GetThemed("assets/actions/actions_deletecorr.png");

			public static string Delete => GetThemed("assets/actions/actions_delete.png");

			public static string Upload => GetThemed("assets/actions/actions_upload.png");

			public static string Download => GetThemed("assets/actions/actions_download.png");

			public static string Permissions => GetThemed("assets/actions/actions_permissions.png");

			public static string AudioCall => GetThemed("assets/actions/actions_audiocall.png");

			public static string VideoCall => GetThemed("assets/actions/actions_videocall.png");

			public static string Purses => GetThemed("assets/actions/actions_purses.png");

			/// <summary>
			/// The themed string is cast to ImageSource so that SmallSizeWhitBg can wrap it. All of
			/// this repeats on each read.
			/// </summary>
			public static ImageSource Sbp => ((ImageSource)GetThemed("assets/actions/actions_sbp.png")).SmallSizeWhitBg();

			public static ImageSource Sber => ((ImageSource)GetThemed("assets/actions/actions_sber.png")).SmallSizeWhitBg();


			public static string Settings => GetThemed("assets/actions/actions_settings.png");

			public static string QrCode => GetThemed("assets/actions/actions_qrcode.png");

			public static string Invoices => GetThemed("assets/actions/actions_invoices.png");

			public static string Notifications => GetThemed("assets/actions/actions_notifications.png");

			public static string Correspondents => GetThemed("assets/actions/actions_correspondents.png");

			public static string Users => GetThemed("assets/actions/actions_users.png");

			public static string Transactions => GetThemed("assets/actions/actions_transactions.png");

			public static string Operations => GetThemed("assets/actions/actions_operations.png");

			public static string TopupBalance => GetThemed("assets/actions/actions_topupbalance.png");

			public static string More => GetThemed("assets/actions/actions_more.png");

			public static string Messages => GetThemed("assets/actions/actions_messages.png");

			public static string DorvaTo => GetThemed("assets/actions/actions_dorvato.png");

			public static string Telepay => GetThemed("assets/actions/actions_telepay.png");

			public static string SendToLegalEntity => GetThemed("assets/actions/actions_send_to_legal_entity.png");

			public static string Market => GetThemed("assets/actions/actions_market.png");

			public static string Files => GetThemed("assets/actions/actions_files.png");

			public static string WmFiles => GetThemed("assets/actions/actions_wmfiles.png");

			public static string SendFile => GetThemed("assets/actions/actions_sendfile.png");

			public static string SendWm => GetThemed("assets/actions/actions_send_dorvato.png");

			public static string SendWmToPhone => GetThemed("assets/actions/actions_send_wm_to_phone.png");

			public static string Phone => GetThemed("assets/actions/actions_phone.png");

			public static string History => GetThemed("assets/actions/actions_history.png");

			public static string SendMessage => GetThemed("assets/actions/actions_send_message.png");

			public static string SendInvoice => GetThemed("assets/actions/actions_send_invoice.png");

			public static string Payments => GetThemed("assets/actions/actions_payments.png");

			public static string OutgoingInvoices => GetThemed("assets/actions/actions_outgoing_invoices.png");

			public static string IncomingInvoices => GetThemed("assets/actions/actions_income_invoices.png");

			public static string TopupCard => GetThemed("assets/actions/actions_card_credit.png");

			public static string DebitCard => GetThemed("assets/actions/actions_card_debit.png");

			/// <summary>
			/// Builds icons with CreateGoogleFontStream rather than CreateGoogleFontIcon followed
			/// by AsStreamImageSource. Memory uses the same glyph and color as Actions.Memory, but
			/// reaches it through that other helper.
			/// </summary>
			public class Diag {
				public static ImageSource Settings => CreateGoogleFontStream("\ue429", GuiHelper.Colors.FabIconColor);
				public static ImageSource Logs => CreateGoogleFontStream("\ue26c", GuiHelper.Colors.FabIconColor);
				public static ImageSource Report => CreateGoogleFontStream("\ue868", GuiHelper.Colors.FabIconColor);
				public static ImageSource Memory => CreateGoogleFontStream("\ue322", GuiHelper.Colors.FabIconColor);
				public static ImageSource Screen => CreateGoogleFontStream("\ue333", GuiHelper.Colors.FabIconColor);
				public static ImageSource Dialogs => CreateGoogleFontStream("\ue06c", GuiHelper.Colors.FabIconColor);
				public static ImageSource Serializers => CreateGoogleFontStream("\uf04c", GuiHelper.Colors.FabIconColor);
			}

			public class Reactions {
				public static ImageSource Any => CreateGoogleFontStream("\ue7c8", GuiHelper.Colors.FabIconColor);
			}

			public static string Cards => GetThemed("assets/actions/actions_cards.png");

			public static string VirtualCard => GetThemed("assets/actions/actions_virtual_card.png");

			public static string Exchange => GetThemed("assets/actions/actions_exchange.png");

			public static string PaymerPayoff => GetThemed("assets/actions/actions_paymer_payoff.png");

			/// <summary>
			/// A fixed path, not themed, wrapped by WhiteBg after the implicit conversion, in the
			/// same way as DefaultWmCardIcon.
			/// </summary>
			public static ImageSource EpiToWmpTopup => ((ImageSource)"assets/all/actions/actions_epitowmp.png").WhiteBg();

			public static string AllTopupMethods => GetThemed("assets/actions/actions_topup.png");

			public static string AllWithdrawMethods => GetThemed("assets/actions/actions_withdraw.png");

			public static string PaymentLink => GetThemed("assets/actions/actions_paymentlink.png");

			public static string CheckIn => GetThemed("assets/actions/actions_checkin.png");

			public static string Debt => GetThemed("assets/actions/actions_debt.png");

			public static string DebtTrustLimitsIncome => GetThemed("assets/actions/actions_debt_income_trustlimits.png");

			public static string DebtTrustLimitsOutgo => GetThemed("assets/actions/actions_debt_outgo_trustlimits.png");

			public static string DebtRequest => GetThemed("assets/actions/actions_debt_request.png");

			public static string DebtRequestCorr => GetThemed("assets/actions/actions_debt_requestcorr.png");

			public static string DebtCreditsIncome => GetThemed("assets/actions/actions_debt_income_loans.png");

			public static string DebtCreditsOutgo => GetThemed("assets/actions/actions_debt_outgo_loans.png");

			/// <summary>
			/// Unlike the string-typed Debt members around it, this and DebtTenderOutgoRequests
			/// convert the themed path to an ImageSource on every read.
			/// </summary>
			public static ImageSource DebtTenderIncomeRequests => GetThemed("assets/actions/actions_debt_income_tenders.png");

			public static ImageSource DebtTenderOutgoRequests => GetThemed("assets/actions/actions_debt_outgo_tenders.png");

			public static string Escrow => GetThemed("assets/actions/actions_wmescrow.png");

			public static string Indx => GetThemed("assets/actions/actions_indx.png");

			public static string Events => GetThemed("assets/actions/actions_caldetor.png");

			public static string WmBonus => GetThemed("assets/actions/actions_wmbonus.png");
			
			public static string TelsaNex => GetThemed("assets/actions/actions_telsanex.png");

			/// <summary>
			/// Names containing an underscore are used as they stand. Callers reference them
			/// exactly like this.
			/// </summary>
			public static ImageSource CaldeTor_Feed => CreateGoogleFontIcon("\ue06d", GuiHelper.Colors.FabIconColor).AsStreamImageSource();

			public static ImageSource CaldeTor_Notifications => CreateGoogleFontIcon("\ue7f4", GuiHelper.Colors.FabIconColor).AsStreamImageSource();

			public static string CaldeTor_Groups => GetThemed("assets/actions/actions_caldetor_groups.png");

			public static string PhotoId => GetThemed("assets/actions/actions_photoid.png");

			public static ImageSource TelsaNexBuyThis => CreateGoogleFontIcon("\ue876", GuiHelper.Colors.FabIconColor).AsStreamImageSource();
			public static ImageSource TelsaNexBuyAllBeforeThis => CreateGoogleFontIcon("\uf0fb", GuiHelper.Colors.FabIconColor).AsStreamImageSource();
			public static ImageSource TelsaNexBuyWithRate => CreateGoogleFontIcon("\ue5c8", GuiHelper.Colors.FabIconColor).AsStreamImageSource();
			public static ImageSource TelsaNexSellWithRate => CreateGoogleFontIcon("\ue5c4", GuiHelper.Colors.FabIconColor).AsStreamImageSource();
			public static ImageSource CryptoWithdraw => CreateGoogleFontIcon("\ue5d9", GuiHelper.Colors.FabIconColor).AsStreamImageSource();
			public static ImageSource CryptoTopup => CreateGoogleFontIcon("\ue5da", GuiHelper.Colors.FabIconColor).AsStreamImageSource();

			public static ImageSource Menu => CreateGoogleFontIcon("\ue5d2", GuiHelper.Colors.FabIconColor).AsStreamImageSource();

			public static ImageSource UserProfile => CreateGoogleFontIcon("\uea67", GuiHelper.Colors.FabIconColor).AsStreamImageSource();

			public static ImageSource MenuCounters => CreateGoogleFontIcon("\ue400", GuiHelper.Colors.FabIconColor).AsStreamImageSource();
			public static ImageSource Add => CreateGoogleFontIcon("\ue145", GuiHelper.Colors.FabIconColor).AsStreamImageSource();

			public static ImageSource AuthorizationRequest => CreateGoogleFontIcon("\ue94c", GuiHelper.Colors.FabIconColor).AsStreamImageSource();

			public static ImageSource OpenUrl => CreateGoogleFontIcon("\ue89e", GuiHelper.Colors.FabIconColor).AsStreamImageSource();
			public static ImageSource ChangeAvatar => CreateGoogleFontIcon("\ue851", GuiHelper.Colors.FabIconColor).AsStreamImageSource();
			public static ImageSource Memory => CreateGoogleFontIcon("\ue322", GuiHelper.Colors.FabIconColor).AsStreamImageSource();
			public static ImageSource Storage => CreateGoogleFontIcon("\ue623", GuiHelper.Colors.FabIconColor).AsStreamImageSource();

			public static ImageSource NoteBook => CreateGoogleFontIcon("\ue745", GuiHelper.Colors.FabIconColor).AsStreamImageSource();

			public static ImageSource Sort => CreateGoogleFontIcon("\ue164", GuiHelper.Colors.FabIconColor).AsStreamImageSource();

			/// <summary>
			/// Uses the same glyph and color as NoteBook, so the two render the same.
			/// </summary>
			public static ImageSource SavedCryptoAddresses => CreateGoogleFontIcon("\ue745", GuiHelper.Colors.FabIconColor).AsStreamImageSource();

			public static ImageSource ServiceCancellation => CreateGoogleFontIcon("\ue15d", GuiHelper.Colors.FabIconColor).AsStreamImageSource();
			public static ImageSource WmDebtReturnFully => CreateGoogleFontIcon("\ue15f", GuiHelper.Colors.FabIconColor).AsStreamImageSource();
			public static ImageSource WmDebtReturnNextPayment => CreateGoogleFontIcon("\ue15e", GuiHelper.Colors.FabIconColor).AsStreamImageSource();
			public static string Donate => GetThemed("assets/actions/actions_donates.png");
			public static ImageSource Link => CreateGoogleFontIcon("\ue157", GuiHelper.Colors.FabIconColor).AsStreamImageSource();

		}

		/// <summary>
		/// Mostly font icons in FabIconColor, each converted to a stream source on read. Two
		/// entries borrow from Actions and one comes from an int extension.
		/// </summary>
		public class WmDebtRequirements {
			public static ImageSource Bl => CreateGoogleFontIcon("\ue8e5", GuiHelper.Colors.FabIconColor).AsStreamImageSource();
			public static ImageSource PostAddress => CreateGoogleFontIcon("\ue554", GuiHelper.Colors.FabIconColor).AsStreamImageSource();
			public static ImageSource PassportDocScan => CreateGoogleFontIcon("\ue5fa", GuiHelper.Colors.FabIconColor).AsStreamImageSource();
			/// <summary>
			/// PhotoId and VideoId both return Actions.PhotoId converted to an ImageSource, so they
			/// look identical and both follow any change to that path.
			/// </summary>
			public static ImageSource PhotoId => ImageHelper.Actions.PhotoId;
			public static ImageSource VideoId => ImageHelper.Actions.PhotoId;
			/// <summary>
			/// Calls the GetCorrPassportBwIcon extension on the int literal 110. The result depends
			/// entirely on that extension.
			/// </summary>
			public static ImageSource FormalPassport => 110.GetCorrPassportBwIcon();
			public static ImageSource Inn => CreateGoogleFontIcon("\uef42", GuiHelper.Colors.FabIconColor).AsStreamImageSource();
			/// <summary>
			/// Shares both glyph and color with Inn, so the two entries are indistinguishable.
			/// </summary>
			public static ImageSource Snils => CreateGoogleFontIcon("\uef42", GuiHelper.Colors.FabIconColor).AsStreamImageSource();
			public static ImageSource Phone => CreateGoogleFontIcon("\ue0cd", GuiHelper.Colors.FabIconColor).AsStreamImageSource();
			public static ImageSource Email => CreateGoogleFontIcon("\ue0e6", GuiHelper.Colors.FabIconColor).AsStreamImageSource();
			public static ImageSource Other => CreateGoogleFontIcon("\ue001", GuiHelper.Colors.FabIconColor).AsStreamImageSource();
		}

		/// <summary>
		/// Market images are themed files kept in the assets/actions folder, next to the action
		/// icons.
		/// </summary>
		public class Market {
			public static string Apps => GetThemed("assets/actions/actions_market_apps.png");

			public static string DigitalGoods => GetThemed("assets/actions/actions_market_digitalgoods.png");

			public static string Ebooks => GetThemed("assets/actions/actions_market_ebooks.png");

			public static string PinCodes => GetThemed("assets/actions/actions_market_pincodes.png");
		}

		public class Platforms {
			public static string Android => GetThemed("assets/platforms/platform_android.png");
			public static string Ios => GetThemed("assets/platforms/platform_ios.png");
			public static string Uwp => GetThemed("assets/platforms/platform_windows.png");
			public static string Wpf => GetThemed("assets/platforms/platform_wpf.png");
			public static string Macos => GetThemed("assets/platforms/platform_macos.png");
		}

		/// <summary>
		/// Every entry is themed except AndroidWidget, which is a font glyph stream in
		/// FabIconColor.
		/// </summary>
		public class Settings {
			public static string TransactionConfirmation => GetThemed("assets/settings/settings_confirmation.png");
			public static string CorrPermissions => GetThemed("assets/settings/settings_corr_permissions.png");
			public static string EmailNotifications => GetThemed("assets/settings/settings_email.png");
			public static string Chat => GetThemed("assets/settings/settings_chat.png");
			public static string MainMenu => GetThemed("assets/settings/settings_mainmenu.png");
			public static string Credit => GetThemed("assets/settings/settings_credit.png");
			public static string SecurityState => GetThemed("assets/settings/settings_security_checks.png");
			public static string Interface => GetThemed("assets/settings/settings_interface.png");
			public static string UserDevices => GetThemed("assets/settings/settings_devices.png");
			public static string AppLock => GetThemed("assets/settings/settings_applock.png");
			public static ImageSource AndroidWidget => CreateGoogleFontStream("\uf1c1", GuiHelper.Colors.FabIconColor);

		}

		/// <summary>
		/// Tab images are constants that bypass GetThemed. The two WmDebtCl members are the
		/// exception: they are built from font glyphs on each read.
		/// </summary>
		public class Tabs {
			public const string Correspondent_Profile = "assets/all/tabs/tabs_id_card.png";
			public const string Correspondent_Send = "assets/all/tabs/tabs_send_dorvato.png";

			public const string OutgoingInvoices = "assets/all/tabs/tabs_outgoing_invoices.png";

			public const string IncomingInvoices = "assets/all/tabs/tabs_income_invoices.png";

			public const string WmFilesAll = "assets/all/tabs/tabs_wmfiles_all.png";
			public const string WmFilesIn = "assets/all/tabs/tabs_wmfiles_in.png";
			public const string WmFilesOut = "assets/all/tabs/tabs_wmfiles_out.png";

			public const string WmEscrowDeals = "assets/all/tabs/tabs_escrow_deals.png";
			public const string WmEscrowContracts = "assets/all/tabs/tabs_escrow_contracts.png";

			public const string WmDebtITrust = "assets/all/tabs/tabs_debt_itrust.png";
			public const string WmDebtTrustMe = "assets/all/tabs/tabs_debt_trustme.png";
			public const string WmDebtIBorrowed = "assets/all/tabs/tabs_debt_borrowed.png";
			public const string WmDebtILent = "assets/all/tabs/tabs_debt_lent.png";

			public static ImageSource WmDebtClDetails => CreateGoogleFontStream("\ue8d2", GuiHelper.Colors.FabIconColor);
			public static ImageSource WmDebtClCurrentLoans => CreateGoogleFontStream("\ue242", GuiHelper.Colors.FabIconColor);

		}

		/// <summary>
		/// Background lives directly under assets, while the other entries here come from
		/// assets/toptoolbar.
		/// </summary>
		public class TopToolbar {
			public static string Background => GetThemed("assets/toolbar_bg.png");
			public static string QrCode => GetThemed("assets/toptoolbar/toptoolbar_qr.png");
			public static string Notification => GetThemed("assets/toptoolbar/toptoolbar_notification.png");
			public static string Plus => GetThemed("assets/toptoolbar/toptoolbar_plus.png");
		}

		/// <summary>
		/// Inherits CommonImageHelper.Toolbar. The constants are fixed paths, and the font icons
		/// use ToolbarOnlineTextColor.
		/// </summary>
		public class Toolbar : CommonImageHelper.Toolbar {
			public const string Settings = "assets/all/toolbar/toolbar_settings.png";
			public const string Back = "assets/all/toolbar/toolbar_prev.png";
			public const string Next = "assets/all/toolbar/toolbar_next.png";
			public const string Attach = "assets/all/toolbar/toolbar_attach.png";
			public const string Quote = "assets/all/toolbar/toolbar_quote.png";
			public const string QuoteChat = "assets/all/toolbar/toolbar_quote_chat.png";
			public const string Forward = "assets/all/toolbar/toolbar_forward.png";
			public const string Reply = "assets/all/toolbar/toolbar_reply.png";
			public const string Edit = "assets/all/toolbar/edit.png";
			public const string QrCode = "assets/all/toolbar/toolbar_qrcode.png";
			public const string ScanQrCode = "assets/all/toolbar/toolbar_scanqr.png";
			public const string ShowEmptyPurses = "assets/all/toolbar/show_empty.png";
			public const string HideEmptyPurses = "assets/all/toolbar/hide_empty.png";
			public const string MarkAllRead = "assets/all/toolbar/toolbar_markallread.png";
			public const string SendBack = "assets/all/toolbar/toolbar_return.png";
			public const string History = "assets/all/toolbar/toolbar_history.png";
			public const string CardCredit = "assets/all/toolbar/toolbar_cardcredit.png";
			public const string CardDebit = "assets/all/toolbar/toolbar_carddebit.png";
			public const string Logoff = "assets/all/toolbar/toolbar_logoff.png";
			public const string CreateTemplate = "assets/all/toolbar/toolbar_star_add.png";
			public const string Download = "assets/all/toolbar/toolbar_download.png";
			public const string Upload = "assets/all/toolbar/toolbar_upload.png";
			public const string Certificate = "assets/all/toolbar/toolbar_certificate.png";
			public const string Search = "assets/all/toolbar/toolbar_search.png";
			public const string Split = "assets/all/toolbar/toolbar_split.png";
			public const string BuyCounter = "assets/all/toolbar/toolbar_buy_counter.png";
			public const string Sort = "assets/all/toolbar/toolbar_sort.png";
			public const string CheckInLocate = "assets/all/toolbar/toolbar_checkin_locate.png";
			public const string CommonCorrs = "assets/all/toolbar/toolbar_common_corrs.png";
			public const string Video = "assets/all/toolbar/toolbar_video.png";
			public const string Audio = "assets/all/toolbar/toolbar_audio.png";
			public const string More = "assets/all/toolbar/toolbar_more.png";

			public const string Cancel = "assets/all/toolbar/toolbar_cancel.png";
			public const string Delete = "assets/all/toolbar/toolbar_delete.png";
			/// <summary>
			/// These font icons are returned as FontImageSource, without stream conversion, and are
			/// recreated on every read.
			/// </summary>
			public static FontImageSource AddCorrGroup => CreateGoogleFontIcon("\ue7f0", GuiHelper.Colors.ToolbarOnlineTextColor);
			public static FontImageSource Ok => CreateGoogleFontIcon("\ue5ca", GuiHelper.Colors.ToolbarOnlineTextColor);
			public static FontImageSource ScrollTop => CreateGoogleFontIcon("\ue25a", GuiHelper.Colors.ToolbarOnlineTextColor);
			public static FontImageSource ScrollBottom => CreateGoogleFontIcon("\ue258", GuiHelper.Colors.ToolbarOnlineTextColor);
			public static FontImageSource Add => CreateGoogleFontIcon("\ue145", GuiHelper.Colors.ToolbarOnlineTextColor);
			public static FontImageSource UserDetails => CreateGoogleFontIcon("\ue7ff", GuiHelper.Colors.ToolbarOnlineTextColor);
			public static FontImageSource Redo => CreateGoogleFontIcon("\ue15a", GuiHelper.Colors.ToolbarOnlineTextColor);
			public static FontImageSource File => CreateGoogleFontIcon("\ue24d", GuiHelper.Colors.ToolbarOnlineTextColor);
			public static FontImageSource SelectPart => CreateGoogleFontIcon("\ue014", GuiHelper.Colors.ToolbarOnlineTextColor);
			public static FontImageSource FilterOn => CreateGoogleFontIcon("\uef4f", GuiHelper.Colors.ToolbarOnlineTextColor);
			public static FontImageSource FilterOff => CreateGoogleFontIcon("\ueb32", GuiHelper.Colors.ToolbarOnlineTextColor);
			public static FontImageSource Eye => CreateGoogleFontIcon("\ue8f4", GuiHelper.Colors.ToolbarOnlineTextColor);
		}

		/// <summary>
		/// Themed send, attach and record images, plus two stream glyphs for retry and cancel.
		/// </summary>
		public class Buttons {
			public static string SendMessage => GetThemed("assets/buttons/buttons_send_message.png");

			public static string SendMessageDisabled => GetThemed("assets/buttons/buttons_send_message_disabled.png");

			public static string Attach => GetThemed("assets/buttons/buttons_attach.png");

			public static string Correspondents => GetThemed("assets/buttons/buttons_correspondents.png");

			public static string RecordAudio => GetThemed("assets/buttons/buttons_audio_record.png");

			public static string Download => GetThemed("assets/buttons/buttons_download.png");

			public static ImageSource Retry => CreateGoogleFontStream("\uf053", GuiHelper.Colors.Accent);
			/// <summary>
			/// Same glyph and color as Icons.Cancel, but produced as a stream through
			/// CreateGoogleFontStream rather than as a font source.
			/// </summary>
			public static ImageSource CancelCross => CreateGoogleFontStream("\ue5cd", GuiHelper.Colors.ChatDateTextColor);
			public static string Enum => GetThemed("assets/buttons/buttons_enum.png");
			public static string Sms => GetThemed("assets/buttons/buttons_sms.png");
			public static string Purses => GetThemed("assets/buttons/buttons_purses.png");
			public static string Contacts => GetThemed("assets/buttons/buttons_contactslist.png");
			public static string CardScan => GetThemed("assets/buttons/buttons_cardscan.png");
		}

		/// <summary>
		/// The property name Certficate is used exactly as spelled by callers.
		/// </summary>
		public class Login {
			public static string Certficate => GetThemed("assets/login/login_certificate.png");
			/// <summary>
			/// Delegates to TopToolbar.QrCode, so changing that path changes the login image as
			/// well.
			/// </summary>
			public static string QrCode => TopToolbar.QrCode;
			public static string Password => GetThemed("assets/login/login_password.png");
			public static string WmLogin => GetThemed("assets/login/login_wmlogin.png");
			public static string WinPro => GetThemed("assets/login/login_classic.png");
		}

		public class Chat {
			/// <summary>
			/// Chat send options are fixed constants, each pointing at its own file under
			/// assets/all/chat.
			/// </summary>
			public class Send {
				public const string Voice = "assets/all/chat/chat_send_voice.png";
				public const string Photo = "assets/all/chat/chat_send_photo.png";
				public const string LocationRequest = "assets/all/chat/chat_send_location_request.png";
				public const string LocationRequestWithPhoto = "assets/all/chat/chat_send_location_request_with_photo.png";
				public const string LocationRequestWithVideo = "assets/all/chat/chat_send_location_request_with_video.png";
				public const string Location = "assets/all/chat/chat_send_location.png";
				public const string Image = "assets/all/chat/chat_send_image.png";
				public const string File = "assets/all/chat/chat_send_file.png";
				public const string Contact = "assets/all/chat/chat_send_contact.png";
			}
		}

		/// <summary>
		/// The names do not mirror the file names one to one. For example, EnableVideo points at
		/// video_camera_off_active.png and EnableMic at video_mute_active.png.
		/// </summary>
		public class Video {
			public const string AnswerVideo = "assets/all/video/video_call_accept_video.png";
			public const string AnswerAudio = "assets/all/video/video_call_accept.png";

			public const string Reject = "assets/all/video/video_call_reject.png";

			public const string DisableMic = "assets/all/video/video_mute.png";
			public const string EnableMic = "assets/all/video/video_mute_active.png";

			public const string DisableVideo = "assets/all/video/video_camera_off.png";
			public const string DisableSpeaker = "assets/all/video/video_speaker_off.png";

			public const string EnableVideo = "assets/all/video/video_camera_off_active.png";
			public const string EnableSpeaker = "assets/all/video/video_speaker_on.png";

			public const string SwitchCamera = "assets/all/video/video_switch_camera.png";

			public const string Hang = "assets/all/video/video_disconnect.png";

			public const string FullScreen = "assets/all/video/video_full_screen.png";
			public const string FromFullScreen = "assets/all/video/video_return_from_full_screen.png";

		}

		/// <summary>
		/// File-type icons come from three sources: themed PNGs, glyph streams in
		/// ActionListFrameColorIconBackground, and FileIconFont glyphs via GetFileFontIcon.
		/// </summary>
		public class Files {
			public static ImageSource Word => GetThemed("assets/files/files_word.png");

			public static ImageSource Excel => GetThemed("assets/files/files_excel.png");

			public static ImageSource Image => GetThemed("assets/files/files_image.png");

			public static ImageSource Default => CreateGoogleFontStream("\ue24d", GuiHelper.Colors.ActionListFrameColorIconBackground);

			public static ImageSource Video => CreateGoogleFontStream("\ueb87", GuiHelper.Colors.ActionListFrameColorIconBackground);

			public static ImageSource Xml => CreateGoogleFontStream("\ue86f", GuiHelper.Colors.ActionListFrameColorIconBackground);

			/// <summary>
			/// Shares both glyph and color with Xml, so code and XML files get the same icon.
			/// </summary>
			public static ImageSource Code => CreateGoogleFontStream("\ue86f", GuiHelper.Colors.ActionListFrameColorIconBackground);

			public static ImageSource Ebook => CreateGoogleFontStream("\ue865", GuiHelper.Colors.ActionListFrameColorIconBackground);

			/// <summary>
			/// Built through GetFileFontIcon, which uses FileIconFont rather than the Google font
			/// used by Default, Video, Xml, Code and Ebook.
			/// </summary>
			public static ImageSource Sound => GetFileFontIcon("\uf107");

			public static ImageSource Text => GetFileFontIcon("\uf113");

			public static ImageSource Powerpoint => GetFileFontIcon("\uf147");

			public static ImageSource Zip => GetFileFontIcon("\uf163");

			public static ImageSource Pdf => GetFileFontIcon("\uf145");

			/// <summary>
			/// Creates the glyph from FileIconFont, colors it with
			/// ActionListFrameColorIconBackground and converts it to a stream source. A new source
			/// is built on each call.
			/// </summary>
			private static ImageSource GetFileFontIcon(string glyph) {
				return FileIconFont.CreateIcon(glyph).WithColor(GuiHelper.Colors.ActionListFrameColorIconBackground).AsStreamImageSource();
			}

			/// <summary>
			/// Resolves an icon in two steps. The FileIconFont glyph table is tried first, then
			/// GetIconByExt. Extensions covered by neither return null.
			/// </summary>
			public static ImageSource GetFontIconByExtension(string ext) {
				// ext must not be null, since ToLowerInvariant would throw. Lowercasing makes the
				// lookup case-insensitive, so "PDF" becomes "pdf". A leading dot is not stripped,
				// so ".pdf" matches nothing and yields null.
				ext = ext.ToLowerInvariant();
				var glyph = GetFileFontGlyph(ext);
				// An empty string from the table would also count as no match. For example, "docx"
				// has no glyph, so it falls through to GetIconByExt and returns Word.
				if (!string.IsNullOrEmpty(glyph)) {
					return GetFileFontIcon(glyph);
				}
				// Called only after the glyph table misses. Its result may itself be null.
				return GetIconByExt(ext);
			}

			/// <summary>
			/// Covers only extensions absent from GetFileFontGlyph. An extension added to both
			/// tables would never reach this switch, because the glyph lookup runs first.
			/// </summary>
			private static ImageSource GetIconByExt(string ext) {
				switch (ext) {
					case "xls":
					case "xlsx":
						return Excel;
					case "doc":
					case "docx":
						return Word;
					case "yml":
					case "java":
					case "kt":
					case "py":
					case "cs":
						return Code;
					// Only "mp4" maps to the Video icon. Other video extensions get null here.
					case "mp4":
						return Video;
				}
				return null;
			}

			/// <summary>
			/// Expects an already-lowercased extension. "jpg" and "jpeg" share a glyph. The glyphs
			/// for "pdf", "ppt" and "zip" equal those of the Pdf, Powerpoint and Zip properties, so
			/// either route draws the same image.
			/// </summary>
			private static string GetFileFontGlyph(string ext) {
				switch (ext) {
					case "aac":
						return "\uf100";
					case "ai":
						return "\uf104";
					case "7z":
						return "\uf105";
					case "bmp":
						return "\uf108";
					case "dwg":
						return "\uf117";
					case "eps":
						return "\uf118";
					case "exe":
						return "\uf11b";
					case "fbx":
						return "\uf120";
					case "gif":
						return "\uf125";
					case "gis":
						return "\uf126";
					case "jpg":
					case "jpeg":
						return "\uf12e";
					case "kml":
						return "\uf131";
					case "kmz":
						return "\uf132";
					case "mp3":
						return "\uf13b";
					case "obj":
						return "\uf140";
					case "ogg":
						return "\uf141";
					case "otf":
						return "\uf142";
					case "pdf":
						return "\uf145";
					case "png":
						return "\uf146";
					// Only "ppt" is listed, so "pptx" finds no glyph and, absent from GetIconByExt
					// too, yields null.
					case "ppt":
						return "\uf147";
					case "ps":
						return "\uf148";
					case "psd":
						return "\uf149";
					case "rar":
						return "\uf14a";
					case "raw":
						return "\uf14b";
					case "apk":
						return "\uf151";
					case "tar":
						return "\uf154";
					case "tif":
						return "\uf155";
					case "ttf":
						return "\uf158";
					case "wav":
						return "\uf15f";
					case "wma":
						return "\uf160";
					case "zip":
						return "\uf163";
				}
				return null;
			}

			/// <summary>
			/// Folder images are themed paths converted to ImageSource on every read.
			/// </summary>
			public static ImageSource Folder => GetThemed("assets/files/files_folder.png");

			public static ImageSource Folder_Personal => GetThemed("assets/files/files_private.png");

			public static ImageSource Folder_ByContacs => GetThemed("assets/files/files_correspondents.png");

			public static ImageSource Folder_Incoming => GetThemed("assets/files/files_incoming.png");

			public static ImageSource Folder_Outgoing => GetThemed("assets/files/files_outgoing.png");

			public static ImageSource Folder_Public => GetThemed("assets/files/files_public.png");

			public static ImageSource Folder_Shared => GetThemed("assets/files/files_shared.png");

			/// <summary>
			/// The tile variants return themed strings rather than ImageSource, so callers receive
			/// the path.
			/// </summary>
			public class Tiles {
				public static string Folder => GetThemed("assets/files/files_tile_folder.png");
				public static string Image => GetThemed("assets/files/files_tile_image.png");
				public static string Word => GetThemed("assets/files/files_tile_word.png");
				public static string Excel => GetThemed("assets/files/files_tile_excel.png");
			}
		}

		/// <summary>
		/// These paths contain spaces in the folder name "escrow list icons", so they must be kept
		/// exactly as written.
		/// </summary>
		public class Escrow {
			public const string Deal_Active = "assets/all/wm/escrow list icons/escrow_deal_active.png";

			public const string Deal_Arbitrage = "assets/all/wm/escrow list icons/escrow_deal_arbitrage.png";

			public const string Deal_Failed = "assets/all/wm/escrow list icons/escrow_deal_failed.png";

			public const string Deal_Succeeded = "assets/all/wm/escrow list icons/escrow_deal_succeded.png";

			public const string Contract_Accept = "assets/all/wm/escrow list icons/escrow_contract_accept.png";

			public const string Contract_Decline = "assets/all/wm/escrow list icons/escrow_contract_decline.png";

			public const string Contract_NewIncome = "assets/all/wm/escrow list icons/escrow_contract_new_income.png";

			public const string Contract_NewOutgo = "assets/all/wm/escrow list icons/escrow_contract_new_outgo.png";

		}

		/// <summary>
		/// Check-in images are fixed constants under assets/all/checkin.
		/// </summary>
		public class Checkin {
			public const string Reject = "assets/all/checkin/checkin_reject.png";

			public const string WhereAreYou = "assets/all/checkin/checkin_whereareyou.png";

			public const string WhereAreYouWithPhoto = "assets/all/checkin/checkin_whereareyou_with_photo.png";

			public const string WhereAreYouWithVideo = "assets/all/checkin/checkin_whereareyou_with_video.png";
		}

		/// <summary>
		/// These are static fields, not =&gt; properties, so GetThemed runs once when Telepay is
		/// initialized and later reads return that stored path. Being writable, they can also be
		/// reassigned.
		/// </summary>
		public class Telepay {
			public static string Templates = GetThemed("assets/telepay/categories/telepay_categories_templates.png");

			public static string CustomerBills = GetThemed("assets/telepay/categories/telepay_categories_customer_bills.png");

			public static string OtherCategory = GetThemed("assets/telepay/categories/telepay_categories_all.png");

			/// <summary>
			/// Operator images use fixed paths identified by numeric file names, each wrapped by
			/// WhiteBg on every read.
			/// </summary>
			public class Operators {
				public static ImageSource Sbp => ((ImageSource)"assets/all/wm/telepay/operators/telepay_operators_5247.png").WhiteBg();
				public static ImageSource Sberbank => ((ImageSource)"assets/all/wm/telepay/operators/telepay_operators_5025.png").WhiteBg();
			}
		}

		/// <summary>
		/// The pseudo-purse icon, flag and card groups each list Wmp, Wms and Mdl, but in different
		/// orders and from different folders.
		/// </summary>
		public class PseudoPurseIcons {
			public const string Wmp = "assets/all/pseudopurses/pseudopurses_wmp.png";
			public const string Wms = "assets/all/pseudopurses/pseudopurses_wms.png";
			public const string Mdl = "assets/all/pseudopurses/pseudopurses_mdl.png";
		}

		public class PseudoPurseFlags {
			public const string Wms = "assets/all/pseudopurses_flags/pseudopurses_flags_wms.png";
			public const string Wmp = "assets/all/pseudopurses_flags/pseudopurses_flags_wmp.png";
			public const string Mdl = "assets/all/pseudopurses_flags/pseudopurses_flags_mdl.png";
		}

		/// <summary>
		/// Default is a raw const that uses the same path as PurseCards.Default, which differs by
		/// passing it through Webpify. Wmp and Wms are writable fields, while Mdl is readonly and
		/// webpified once.
		/// </summary>
		public class PseudoPurseCards {
			public const string Default = "assets/all/purse_cards/purse_cards_default.png";
			public static string Wmp = "assets/all/pseudopurses_cards/pseudopurses_cards_wmp.png";

			public static string Wms = "assets/all/pseudopurses_cards/pseudopurses_cards_wms.png";

			public static readonly string Mdl = "assets/all/pseudopurses_cards/pseudopurses_cards_mdl.png".Webpify();
		}

		/// <summary>
		/// Initialized once through Webpify, so it cannot be const.
		/// </summary>
		public class Passport {
			public static readonly string PhotoIdSample = "assets/all/passport/passport_photoid_sample.png".Webpify();
		}

		/// <summary>
		/// Entries that call Webpify are static readonly fields evaluated once at initialization.
		/// The rest are consts compiled into callers.
		/// </summary>
		public class PurseCards {

			public const string Wme = "assets/all/purse_cards/purse_cards_wme.png";
			public const string Wmh = "assets/all/purse_cards/purse_cards_WMH.png";
			public const string Wmf = "assets/all/purse_cards/purse_cards_wmf.png";
			public const string Quaritro = "assets/all/purse_cards/purse_cards_quaritro.png";
			public const string Wml = "assets/all/purse_cards/purse_cards_wml.png";
			public const string Wmr = "assets/all/purse_cards/purse_cards_wmr.png";
			public const string Wmv = "assets/all/purse_cards/purse_cards_wmv.png";
			public const string Wmt = "assets/all/purse_cards/purse_cards_wmt.png";
			public const string Wmx = "assets/all/purse_cards/purse_cards_wmx.png";
			public const string Wmz = "assets/all/purse_cards/purse_cards_wmz.png";
			public static readonly string Wmb = "assets/all/purse_cards/purse_cards_wmb.png".Webpify();
			public static readonly string Wmg = "assets/all/purse_cards/purse_cards_wmg.png".Webpify();
			public static readonly string Wmu = "assets/all/purse_cards/purse_cards_wmu.png".Webpify();
			public static readonly string Wmy = "assets/all/purse_cards/purse_cards_wmy.png".Webpify();
			public static readonly string Default = "assets/all/purse_cards/purse_cards_default.png".Webpify();
			public const string BankAccount = "assets/all/purse_cards/purse_cards_bank_account.png";
			public static readonly string BankCard = "assets/all/purse_cards/purse_cards_bank_card.png".Webpify();

			public static readonly string VirtualCard = "assets/all/purse_cards/purse_cards_bank_card_virtual.png".Webpify();

			public static readonly string DigitalCurrency = "assets/all/purse_cards/purse_cards_digital_currency.png".Webpify();

			/// <summary>
			/// Unlike the other purse cards, this one is taken from the services_cards folder.
			/// </summary>
			public const string Indx = "assets/all/services_cards/services_cards_indx.png";

		}
	}
}
