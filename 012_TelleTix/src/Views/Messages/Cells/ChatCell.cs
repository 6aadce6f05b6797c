/*
 * Defines chat cell views for transaction and incoming invoice messages, plus ChatCellBase, which
 * turns any ChatLikeCellBase view into a cell. Both views put a 30-unit action image beside the
 * formatted text, set flow direction from IsIncome, and lay out their parts with GetTextLayout.
 * The invoice view also adds a pay and reject button row. ChatCellBase subscribes to the view's
 * OnForceUpdateViewSizeEvent and then passes the view to SetView.
 */
using System.Collections.Generic;
using App.Core.Controls;
using FFImageLoading.Forms;
using Resx;
using TelleTix.Controls;
using TelleTix.Converters;
using TelleTix.Core.Theming;
using TelleTix.Cells;
using TelleTix.ViewModels.Messages;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using ChatMessage = TelleTix.ViewModels.Messages.ChatItem;


namespace TelleTix.Views.Messages.Cells
{
	public class TransCellView: ChatLikeCellBase
	{
		public TransCellView ()
		{
			var textLabel = GetTextLabel ("FormattedText", "TextFontSize");
			textLabel.FontFamily = TelleTixFonts.ChatFontFamily;
			var imgSize = 30d;
			// The same 30 sets the image size and the frame size, and the cache duration comes
			// from TappableViewCell.
			var img = new ListItemCachedImage (imgSize)
			{
				VerticalOptions = LayoutOptions.Start,
				CacheDuration = TappableViewCell.ImageCacheDuration,
			};
			// The frame takes the "ImagePath" property path for the image it shows, and the text
			// label sits to its right.
			var content = new HorizontalStack (
				new ActionImageFrame (imgSize, img, "ImagePath")
				{
					VerticalOptions = LayoutOptions.Start,
					Margin = new Thickness (0, 5, 10, 0),

				},
				textLabel
			);

			var timeLabel = GetTimeLabel ("Title", "TextFontSize");
  
			this.SetBinding (FlowDirectionProperty, 
				nameof(ChatMessage.IsIncome), 
				converter: InstancedValueConverter<IsIncomeToLtrFlowDirectionConverter>.Instance);
			// Parts are passed in the order image-and-text row and then time label.
			Content = GetTextLayout (nameof(ChatMessage.IsIncome), content, timeLabel);
		}
	    
	}


	public class TransCell : ChatCellBase
	{
		public TransCell() : base(new TransCellView())
		{
		}
	}


	public class IncomingInvoiceCellView: ChatLikeCellBase
	{
		public IncomingInvoiceCellView ()
		{
			var textLabel = GetTextLabel ("FormattedText", "TextFontSize");
			textLabel.FontFamily = TelleTixFonts.ChatFontFamily;
			var imgSize = 30d;
			var img = new ListItemCachedImage (imgSize)
			{
				VerticalOptions = LayoutOptions.Start,
				CacheDuration = TappableViewCell.ImageCacheDuration,
			};
			var content = new HorizontalStack (
				new ActionImageFrame (imgSize, img, "ImagePath")
				{
					VerticalOptions = LayoutOptions.Start,
					Margin = new Thickness (0, 5, 10, 0),

				},
				textLabel
			);

			var timeLabel = GetTimeLabel ("Title", "TextFontSize");
			var actionButtons = GetInvoiceButtonsPart ();
  
			this.SetBinding (FlowDirectionProperty, 
				nameof(ChatMessage.IsIncome), 
				converter: InstancedValueConverter<IsIncomeToLtrFlowDirectionConverter>.Instance);
			// The button row goes between the image-and-text row and the time label.
			Content = GetTextLayout (nameof(ChatMessage.IsIncome), content, actionButtons, timeLabel);
		}
		/// <summary>
		/// Pay and reject buttons are bound to PayCommand and RejectCommand on the binding context,
		/// and the row is only visible while ShowButtons is true.
		/// </summary>
		static View GetInvoiceButtonsPart()
		{
			var btnsList = new List<Views.Messages.ImgButtonRowItem> { };

			var acceptBtn = new Views.Messages.ImgButtonRowItem ()
			{
				Text = SR.IncomingInvoice_List_Pay,
				IconImageSource = ImageHelper.Actions.AuthAccept,
			};
			acceptBtn.SetBinding (MenuItem.CommandProperty, "PayCommand");
			btnsList.Add (acceptBtn);

			var rejectBtn = new Views.Messages.ImgButtonRowItem ()
			{
				Text = SR.IncomingInvoice_Details_Reject,
				IconImageSource = ImageHelper.Actions.AuthReject,
				BackgroundColor = GuiHelper.Colors.GetAppSpecific().ChatButtonRejectBackground,
			};
			rejectBtn.SetBinding (MenuItem.CommandProperty, "RejectCommand");
			btnsList.Add (rejectBtn);

			var checkinButtons = new Views.Messages.ImgButtonRow (btnsList)
			{
				Margin = new Thickness ( 0, 5, 0, 0 ),
			};
			checkinButtons.SetBinding (IsVisibleProperty, "ShowButtons");
			return checkinButtons;
		}
	}

	public class IncomingInvoiceCell : ChatCellBase
	{
		public IncomingInvoiceCell() : base(new IncomingInvoiceCellView())
		{
		}
	}

	public abstract class ChatCellBase : DialogCellBase
	{
		/// <summary>
		/// The handler is attached to the view's size event before SetView receives the view.
		/// </summary>
		protected ChatCellBase (ChatLikeCellBase view)
		{
			view.OnForceUpdateViewSizeEvent += Attachement_SizeChanged;
			SetView (view);
		}
        
        private void Attachement_SizeChanged()
        {
        }
	}
}
