/*
 * Supplies app styling and view-model bindings. It holds fixed size constants and text span styles
 * that read theme colors through delegates. An IAppStyling implementation provides fonts, sizes
 * and view factories for the top toolbar, bottom menu and floating action button. Thin view-model
 * subclasses carry RegisterViewAttribite naming the page type each pairs with. The video room view
 * model adds static entry points that request permissions before pushing the room page modally
 * through ViewModelNavigation.
 */
using System;
using System.Linq;
using App;
using App.Core.DevicePlatform;
using App.Core.Model;
using Plugin.MediaManager.Abstractions;
using TelleTix.Cells.Details;
using TelleTix.Controls;
using TelleTix.Core.Ioc;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Popup;
using TelleTix.Core.Settings;
using TelleTix.Core.Theming;
using TelleTix.Pages;
using TelleTix.ViewModels;
using TelleTix.ViewModels.Transactions;
using TelleTix.Views;
using TelleTix.Core;
using TelleTix.Pages.WmVideo;

namespace TelleTix
{
    public class TelleTixSizes
    {
        public const int ListHorizontalPadding = 20;
		public const int ListVerticalPadding = 10;
        public const double ChatItemStateImageSize = 30;
        public const double FontLineHeight = 1;
        /// <summary>
        /// GridPadding is 20 left and right and 10 top and bottom, the same numbers as
        /// ListHorizontalPadding and ListVerticalPadding.
        /// </summary>
        public static readonly Xamarin.Forms.Thickness GridPadding = new Xamarin.Forms.Thickness(20, 10, 20, 10);
    }

	/// <summary>
	/// Each color is passed as a lambda, so GuiHelper.Colors is read whenever SpanStyle invokes the
	/// delegate rather than being captured once at static initialization.
	/// </summary>
	public class TelleTixSpanStyles 
    {
        public static readonly SpanStyle MainBold = new SpanStyle(GuiHelper.Styling.ListItemTitleFontSize, () => GuiHelper.Colors.ListItemDetailTextColor, TelleTixFonts.FontFamilyBold);
        public static readonly SpanStyle Main = new SpanStyle(GuiHelper.Styling.ListItemTitleFontSize, () => GuiHelper.Colors.ListItemDetailTextColor, TelleTixFonts.FontFamily);

        public static readonly SpanStyle AccentBold = new SpanStyle(GuiHelper.Styling.ListItemTitleFontSize, () => GuiHelper.Colors.ListItemTitleTextColor, TelleTixFonts.FontFamilyBold);
        public static readonly SpanStyle Accent = new SpanStyle(GuiHelper.Styling.ListItemTitleFontSize, () => GuiHelper.Colors.ListItemTitleTextColor, TelleTixFonts.FontFamily);

        public static readonly SpanStyle ActionListTitle = new SpanStyle(GuiHelper.Styling.ListItemTitleFontSize, () => GuiHelper.Colors.MenuItemTextColor, TelleTixFonts.FontFamilyBold);
        public static readonly SpanStyle Date = new SpanStyle(GuiHelper.Styling.ListItemDateFontSize, () => GuiHelper.Colors.ListItemDateTextColor, TelleTixFonts.FontFamily);
        public static readonly SpanStyle Details = new SpanStyle(GuiHelper.Styling.ListItemTitleFontSize, () => GuiHelper.Colors.ListItemSubdetailsTextColor, TelleTixFonts.FontFamily);

        /// <summary>
        /// These two take their trade cell colors from GetAppSpecific() instead of the shared color
        /// properties; the text style uses the regular font and the amount style the bold one.
        /// </summary>
        public static readonly SpanStyle IndxTradeCellText = new SpanStyle(GuiHelper.Styling.ListItemTitleFontSize, () => GuiHelper.Colors.GetAppSpecific().TradeCellTextColor, TelleTixFonts.FontFamily);
        public static readonly SpanStyle IndxTradeCellAmount = new SpanStyle(GuiHelper.Styling.ListItemTitleFontSize, () => GuiHelper.Colors.GetAppSpecific().TradeCellColorTextColor, TelleTixFonts.FontFamilyBold);
    }

    public class QuaritroStyling : IAppStyling
	{
		/// <summary>
		/// The line break mode defaults to tail truncation and is stored in a get-only property, so
		/// it is fixed for the life of the instance.
		/// </summary>
		public QuaritroStyling(Xamarin.Forms.LineBreakMode lbm = Xamarin.Forms.LineBreakMode.TailTruncation)
		{
			this.TailTrunctionLineBreakMode = lbm;
		}
		public Func<Xamarin.Forms.View> TopToolbarFactory { get; } = () => new TelleTix.Views.TopToolbar();

		/// <summary>
		/// Each call builds a new BottomMenu bound to "BottomMenuItems". The lambda reads
		/// BottomMenuTemplate only when invoked, so the static field declared further down is
		/// already set by then.
		/// </summary>
		public Func<Xamarin.Forms.View> BottomMenuFactory { get; } = () => new BottomMenu("BottomMenuItems", BottomMenuTemplate);
		public Func<object, Xamarin.Forms.View> BottomButtonFactory => CreateBottomButtonView;

		/// <summary>
		/// ImageButtonField values get the image-button view; any other object, including null,
		/// gets the plain button view.
		/// </summary>
		static Xamarin.Forms.View CreateBottomButtonView(object s) => (s is Controls.Models.DetailsFields.ImageButtonField) ? new TelleTixImageButtonFieldView() : (Xamarin.Forms.View)new TelleTixButtonFieldView();

		public Func<Xamarin.Forms.View> FabMenuFactory { get; } = () =>
		{
			var fab = new FormsFab
			{
				ColorNormal = GuiHelper.Colors.FabNormalColor,
				ColorPressed = GuiHelper.Colors.FabPressedColor,
				ImageName = ImageHelper.Settings.MainMenu,
			};
			// Items are looked up from the FAB's binding context at tap time, so the command
			// follows whichever ViewModelBase the view is currently bound to. With a null or empty
			// list, or a context of another type, the tap does nothing.
			fab.Command = new Xamarin.Forms.Command(async () =>
			{
				var items = (fab.BindingContext as ViewModelBase)?.FabMenuItems;
				if (items?.Count > 0)
				{
					// Each menu item is wrapped in an ActionListItem and shown in a bottom action
					// sheet titled with the Menu_Actions resource.
					await Resolver.Resolve<ITelleTixPopupDialogs>().BottomActionSheet(
						items.Select(x => new ActionListItem(x)),
						Resx.SR.Menu_Actions
					);
				}
			});
			// IsVisible starts as true and is then bound to FabMenuVisible, so the bound value
			// takes over once the binding context supplies it.
			fab.IsVisible = true;
			fab.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, new Xamarin.Forms.Binding("FabMenuVisible"));
			return fab;
		};

		/// <summary>
		/// The template type is instantiated for each bottom menu item. The nested class attaches a
		/// touch effect that uses the background and hover colors and is given "Command" as the
		/// command name.
		/// </summary>
		private static readonly Xamarin.Forms.DataTemplate BottomMenuTemplate = new Xamarin.Forms.DataTemplate(typeof(TelleTixBottomMenuTemplate));
		private class TelleTixBottomMenuTemplate : BottomMenuItemTemplate
		{
			public TelleTixBottomMenuTemplate()
			{
				TouchEffectHelper.AddTouchEffect(this, GuiHelper.Colors.BottomMenuBackground, GuiHelper.Colors.BottomMenuHoverBackground, commandName: "Command");
			}
		}

		/// <summary>
		/// ApplyDpi returns its argument unchanged, so each ApplyDpi(x) size below equals x; for
		/// example ListItemImageSize is 44.
		/// </summary>
		private static double ApplyDpi(double value) => value;
		public bool AlwaysUseTitleView { get; } = true;
		public bool UseFabMenuBackground { get; } = false;
		public bool UseZeroVerticalPagePadding { get; } = true;
		public bool UseFieldValidationImage { get; } = false;

		/// <summary>
		/// Base font sizes for the properties below; FabMenuItemLabelTextSize, for example, is
		/// MidFontSize - 1 = 14.
		/// </summary>
		public const int BigFontSize = 17;
		public const int MidFontSize = 15;
		public const int SmallFontSize = 13;

		public Xamarin.Forms.Thickness PagePagging { get; } = new Xamarin.Forms.Thickness(20, 10);
		public Xamarin.Forms.SeparatorVisibility SeparatorVisibility { get; } = Xamarin.Forms.SeparatorVisibility.None;

		public string ToastFontFamily => TelleTixFonts.FontFamilyBold;
		public string TitleBarFontFamily => TelleTixFonts.FontFamilyBold;
		public string FontFamilyLight => TelleTixFonts.FontFamilyLight;
		public string FontFamilyBold => TelleTixFonts.FontFamilyBold;
		public string FormInputLabelTextFontFamily => TelleTixFonts.FontFamily;
		public string FormInputHintTextFontFamily => TelleTixFonts.FontFamily;
		public string FormInputFontFamily => TelleTixFonts.FontFamilyBold;
		public string FormInputValidationTextFontFamily => TelleTixFonts.FontFamily;
		public string FormButtonFontFamily => TelleTixFonts.FontFamilyBold;
		public float FormButtonCornerRadius { get; } = 10.0f;
		public string FabMenuItemFontFamily => null;
		public Xamarin.Forms.LineBreakMode TailTrunctionLineBreakMode { get; }


		public string FontFamily => TelleTixFonts.FontFamily;
		public double ValidationImageSize { get; } = 40;
		public double ListHorizontalMargin { get; } = 20;
		public double ListVerticalMargin { get; } = 10;
		public double ListItemImageSize { get; } = ApplyDpi(44);
		public double TitleViewFontSize { get; } = ApplyDpi(19);
		public double ListItemTitleFontSize { get; } = ApplyDpi(BigFontSize);
		public double SubdetailsFontSize { get; } = ApplyDpi(SmallFontSize);
		public double ListItemDetailFontSize { get; } = ApplyDpi(MidFontSize);
		public double ListItemDetailFractionalAmountFontSize { get; } = ApplyDpi(SmallFontSize);
		public double ChatDateFontSize { get; } = ApplyDpi(SmallFontSize);
		public double ChatTextFontSize { get; } = ApplyDpi(BigFontSize);

		public double FormLabelFontSize { get; } = ApplyDpi(BigFontSize);
		public double FormSectionHeaderFontSize { get; } = ApplyDpi(BigFontSize);
		public double FormTextSize { get; } = ApplyDpi(SmallFontSize);
		public double FormFieldSpacing { get; } = 15;
		public double FormInputHeight { get; } = 45;
		public double HintTextSize { get; } = ApplyDpi(SmallFontSize);
		public double ValidationMessageTextSize { get; } = ApplyDpi(SmallFontSize);
		public double FabMenuItemLabelTextSize { get; } = ApplyDpi(MidFontSize - 1);

		/// <summary>
		/// Menu, action frame and title view image sizes all return ListItemImageSize, so changing
		/// that one value resizes all three.
		/// </summary>
		public double MenuImageSize => this.ListItemImageSize;

		public double ListItemActionFrameImageSize => this.ListItemImageSize;
		public double ListItemActionFrameInnerImageSizeKoeff => 0.5909;

		public double TitleViewImageSize => this.ListItemImageSize;

		public double GroupHeaderFontSize => MidFontSize;

		public double TitleViewDetailsFontSize => SmallFontSize;

		public double ListItemDateFontSize => ApplyDpi(MidFontSize);

		public double FormInputTextSize => BigFontSize;

		public double FormButtonFontSize => BigFontSize;

		/// <summary>
		/// Maps each of the four named credit levels to a fixed hex color; any other value falls
		/// through to the theme's TextColor.
		/// </summary>
		public static Xamarin.Forms.Color GetBlColor(Api.Portable.Core.CreditLevel cl)
		{
			switch (cl)
			{
				case Api.Portable.Core.CreditLevel.Red:
					return Xamarin.Forms.Color.FromHex("#cd3c4b");
				case Api.Portable.Core.CreditLevel.Yellow:
					return Xamarin.Forms.Color.FromHex("#fc7a00");
				case Api.Portable.Core.CreditLevel.Green:
					return Xamarin.Forms.Color.FromHex("#339459");
				case Api.Portable.Core.CreditLevel.Blue:
					return Xamarin.Forms.Color.FromHex("#2d83ec");
			}

			return GuiHelper.Colors.TextColor;
		}
	}

	/// <summary>
	/// The attribute names the page type for this view model, an infinite scroll list with the
	/// transaction history row template selector.
	/// </summary>
	[RegisterViewAttribite(typeof(InfiniteScrollListPage<Views.Transactions.TransHistoryRowTemplateSelector>))]
	public class TransIndexType : AllListViewModel
	{
		public TransIndexType(QuaritroUserModel model) : base(model)
		{
		}
	}


	[RegisterViewAttribite(typeof(ImagesCarouselViewPage))]
	public class MarketFileViewModelType : TelleTix.ViewModels.ImagesCarouselViewModel
	{
		public MarketFileViewModelType() 
		{ 
		}
	}


	/// <summary>
	/// Pairs the room view model with RoomPage and forwards the device platform, incoming call
	/// sound and messaging center to the base constructor unchanged.
	/// </summary>
	[RegisterViewAttribite(typeof(RoomPage))]
	public class WmVideoRoomViewModel : RoomViewModel
	{
		public WmVideoRoomViewModel(
			IDevicePlatform quaritro,
			Core.Sounds.IIncomingCallSound sound,
			Xamarin.Forms.IMessagingCenter mc) : base(quaritro, sound, mc)
		{
		}

		/// <summary>
		/// The method returns true whether or not the permission check passes and a room is opened.
		/// </summary>
		public static async System.Threading.Tasks.Task<bool> OpenRoom(QuaritroUserModel user, string wmid, bool audioonly, string nick)
		{
			// v is true when video is wanted, meaning audioonly is false; it drives both the
			// permission request and the video flag of the init data.
			var v = audioonly == false;
			if (await RequirePermissons(v).ConfigureAwait(true))
			{
				// The room is created through WrapWithAuth with wmid before the page is pushed, so
				// the returned roomid is ready to go into OutgoingRoomInitData together with wmid,
				// the video flag and nick.
				var roomid = await NavigationHelper.WrapWithAuth(() => user.RecentMessages.CreateWmVideoRoom(wmid, audioonly), wmid).ConfigureAwait(true);
				// The second argument true is passed to PushModalAsync; after
				// ConfigureAwait(false) the method may finish off the captured context.
				await Resolver.Resolve<ViewModelNavigation>().PushModalAsync<WmVideoRoomViewModel>((t, p) => { t.InitData = new OutgoingRoomInitData(roomid, wmid, v) { Nick = nick }; t.UserName = user.UserName; }, true).ConfigureAwait(false);
			}

			return true;
		}

		/// <summary>
		/// Unlike OpenRoom, this one returns false when the permission check fails, and it requests
		/// permissions for the video flag already in data.
		/// </summary>
		public static async System.Threading.Tasks.Task<bool> OpenRoomModalWithPermissonsCheck(RoomInitData data, string userName = null)
		{
			if (await RequirePermissons(data.VideoEnabled).ConfigureAwait(true))
			{
				// The caller's RoomInitData is handed to the view model unchanged, including its
				// VideoEnabled value; userName is the account that answers (its accept is sent).
				await Resolver.Resolve<ViewModelNavigation>().PushModalAsync<WmVideoRoomViewModel>((vm, p) => { vm.InitData = data; vm.UserName = userName; }, true);
				return true;
			}

			return false;
		}
	}

	[RegisterViewAttribite(typeof(Views.Messages.Chat))]
	public class ChatIndexType : TelleTix.ViewModels.Messages.Chat
	{
		/// <summary>
		/// Passes all six dependencies straight to the base chat view model and adds no behavior of
		/// its own.
		/// </summary>
		public ChatIndexType(
				AppModel model,
				QuaritroClientSettings sett,
				IMediaManager media,
				ITelleTixPopupDialogs p,
				QuaritroUserModel user,
				IDevicePlatform device) : base(model, sett, media, p, user, device)
		{
		}
	}
}
