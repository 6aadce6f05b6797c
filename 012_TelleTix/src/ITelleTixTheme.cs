/*
 * Extends IAppColors with extra colors for forms, purse lists, chat, toolbars, trade cells, file
 * tiles, events, video calls, quotes and disabled switches. It also adds three lists of
 * FFImageLoading transformations, for action tile images and for selected and unselected bottom
 * menu images. Every member is a getter only, so an implementation supplies fixed values that
 * callers read but cannot set.
 */
using App;
using App.Core;
using App.Core.Popup;
using FFImageLoading.Transformations;
using FFImageLoading.Work;
using System.Collections.Generic;
using TelleTix.Controls.Models.DetailsFields;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace TelleTix
{
	public interface ITelleTixTheme : IAppColors
	{
		Color FormHintButtonBackground { get; }

		Color PurseListAmountColor { get; }

		Color ChatTextAreaBackground { get; }

		Color ChatButtonRejectBackground { get; }

		Color TopToolbarButtonBackground { get; }

		Color TopToolbarPressedButtonBackground { get; }

		Color TradeCellTextColor { get; }

		Color TradeCellColorTextColor { get; }

		Color FilesTileBackgroundColor { get; }

		Color EventsSelectedDiscussionCell { get; }

		Color VideoCallPageBackgroundColor { get; }

		Color DisabledSwitchColor { get; }

		Color EventsOtherUsersReactionBorder { get; }

		Color EventsMyReactionBorder { get; }

		Color QuoteBackgroundColor { get; }

		Color ChatSelectedCell { get; }

		Color ChatQuoteSeparator { get; }

        List<ITransformation> ActionTileImageTintTransform { get; }

		List<ITransformation> BottomMenuUnselectedTransform { get; }

		List<ITransformation> BottomMenuSelectedTransform { get; }
    }
}
