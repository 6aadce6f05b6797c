/*
 * Builds the chat cell for a video invite message. The main row holds an avatar frame beside the
 * message text, with an optional call-state line under the text. Below it sit Answer and Reject
 * buttons and a time/state part, and the base class's GetTextLayout arranges all three parts.
 * Every part reads the message through bindings rather than direct references, so one view serves
 * whichever message it is bound to. The flow direction follows IsIncome, and
 * WmVideoInviteTemplateViewCell wraps a new instance of the view in a ChatCellBase.
 */
using App.Core.Controls;
using FFImageLoading.Forms;
using System.Collections.Generic;
using Xamarin.Forms;
using TelleTix.Core.Theming;
using App.Utils;
using TelleTix.Views.Messages;
using TelleTix.ViewModels.Messages;
using Xamarin.Forms.Maps;
using TelleTix.Core.Tracking;
using TelleTix.Converters;
using Resx;
using Xamarin.CommunityToolkit.Extensions;

namespace TelleTix.Views.Messages.Cells
{
	public class WmVideoInviteTemplateView : ChatLikeCellBase
	{
		public WmVideoInviteTemplateView()
		{
			// Binding paths are passed as plain strings here and below, so renamed properties
			// won't be caught when compiling, unlike the nameof uses.
			var textLabel = GetTextLabel("FormattedText", "TextFontSize");
			textLabel.FontFamily = TelleTixFonts.ChatFontFamily;
			textLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
			textLabel.Margin = 0;
			// The same size goes to both the cached image and its ActionImageFrame so they match.
			const double EXTERNAL_SIZE_WITHOUT_MARGINS = 30;

			var imageView = new TelleTix.Cells.ListItemCachedImage(EXTERNAL_SIZE_WITHOUT_MARGINS, 0)
			{
				CacheDuration = TelleTix.Cells.TappableViewCell.ImageCacheDuration,
			};
			var textWithCallState = new VerticalStack(textLabel, GetCallStateLabel())
			{
				VerticalOptions = LayoutOptions.Center,
			};


			var mainPart = new HorizontalStack(
				new Controls.ActionImageFrame(EXTERNAL_SIZE_WITHOUT_MARGINS, imageView, nameof(ChatItem.ImagePath))
				{
					Margin = new Thickness(0, 0, 10, 0),
				},
				textWithCallState)
			{
			};
			// Uses "Title" as the binding path for the time part.
			var timeAndStatePart = GetTimeAndStatePart("Title", "TextFontSize");
			var answerPart = GetCheckinLocationRequestPart();

			// for incoming messages we have left-to-right text layout
			this.SetBinding(FlowDirectionProperty, nameof(ChatItem.IsIncome),
				converter: InstancedValueConverter<TelleTix.Converters.IsIncomeToLtrFlowDirectionConverter>.Instance);

			// The parts are passed in the order main row, buttons, time/state.
			Content = GetTextLayout(nameof(ChatItem.IsIncome), mainPart, answerPart, timeAndStatePart);
		}

		View GetCallStateLabel()
		{
			var label = new Label
			{
				LineBreakMode = LineBreakMode.WordWrap,
				FontSize = GuiHelper.Styling.ListItemDetailFontSize,
				FontFamily = GuiHelper.Styling.FontFamilyLight,
				TextColor = GuiHelper.Colors.IncomeChatText,
			};
			label.VerticalOptions = LayoutOptions.Center;

			label.SetBinding(Label.TextProperty, nameof(WmVideoInviteChatMessage.VideoText));
			// Visibility goes through NotEmptyConverter on VideoText, so the label is hidden when
			// there is no call-state text.
			label.SetBinding(IsVisibleProperty, nameof(WmVideoInviteChatMessage.VideoText),
				converter: InstancedValueConverter<TelleTix.Converters.NotEmptyConverter>.Instance);
			return label;
		}

		/// <summary>
		/// Builds the Answer/Reject button row, whose visibility is bound to ShowCheckinPart.
		/// </summary>
		View GetCheckinLocationRequestPart()
		{
			var items = new List<ImgButtonRowItem>();
			{
				var button = new ImgButtonRowItem
				{
					Text = SR.Video_Answer,
					IconImageSource = ImageHelper.Actions.AudioCall,
				};
				// The command comes from the bound message, so the button does nothing until a
				// message with AnswerCommand is bound.
				button.SetBinding(ImgButtonRowItem.CommandProperty, nameof(WmVideoInviteChatMessage.AnswerCommand));
				items.Add(button);
			}
			{
				// Only the Reject button sets its own background colour.
				var button = new ImgButtonRowItem
				{
					Text = SR.Video_Reject,
					IconImageSource = ImageHelper.Actions.AuthReject,
					BackgroundColor = GuiHelper.Colors.GetAppSpecific().ChatButtonRejectBackground,
				};
				button.SetBinding(ImgButtonRowItem.CommandProperty, nameof(WmVideoInviteChatMessage.RejectCommand));
				items.Add(button);
			}
			var view =  new ImgButtonRow(items)
			{
				Margin = new Thickness(0, 5, 0, 0),
			};
			view.SetBinding(IsVisibleProperty, nameof(WmVideoInviteChatMessage.ShowCheckinPart));
			return view;
		}
	}

	public class WmVideoInviteTemplateViewCell : ChatCellBase
	{
		/// <summary>
		/// Every cell gets its own view instance, so bindings aren't shared between rows.
		/// </summary>
		public WmVideoInviteTemplateViewCell() : base(new WmVideoInviteTemplateView())
		{
		}
	}
}
