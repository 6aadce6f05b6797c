/*
 * Builds the bubble for ordinary text messages. It holds a forward view, a quote view, the
 * formatted text, an optional command button, an optional link preview card and the time and state
 * part, all in swipable content. Each optional part sets its own visibility from the bound data,
 * so one layout serves every message. The view subscribes to the bound ChatItem's
 * SizeUpdatedEvent. It also subscribes to the resize events of its labels, so any of these can ask
 * the cell to measure itself again.
 */
using App.Core.Controls;
using TelleTix.Controls;
using TelleTix.Converters;
using TelleTix.Core.Theming;
using TelleTix.ViewModels.Messages;
using Xamarin.Forms;
using TelleTix;
using App;

namespace TelleTix.Views.Messages.Cells
{
    public class ChatCellView: TelleTixChatCellView
    {
        /// <summary>
        /// Cells are reused for different items. The handler is therefore removed from the previous
        /// ChatItem before it is attached to the new one. Without this, an old item would keep
        /// resizing a cell that now shows another message. A context that is not a ChatItem leaves
        /// the view with no subscription.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (bc!=null)
            {
                bc.SizeUpdatedEvent -= SendForceUpdateSize;
            }

            bc = BindingContext as ChatItem;
            if (bc != null)
            {
                bc.SizeUpdatedEvent += SendForceUpdateSize;
            }
        }

        /// <summary>
        /// Holds the ChatItem whose SizeUpdatedEvent is currently subscribed. It is null when the
        /// binding context is not a ChatItem.
        /// </summary>
        private ChatItem bc;

        public ChatCellView():base()
        {
            
            var label = GetTextLabel(nameof(ChatItem.FormattedText), nameof(ChatItem.TextFontSize));
            // The bottom margin passes through ToXamSize, while the right margin is used as
            // written.
            label.Margin=new Thickness(0,0,10,4.ToXamSize());
            label.FontFamily=TelleTixFonts.ChatFontFamily;
            // A label that changes its own size triggers a fresh measure of the cell.
            label.OnForceUpdateViewSizeEvent += SendForceUpdateSize;
            

            Xamarin.Forms.View time = GetTimeAndStatePart();

            this.SetBinding(FlowDirectionProperty, nameof(SimpleChatMessage.IsIncome),converter: IsIncomeToLtrFlowDirectionConverter.Instance);

            // The parts are handed to GetTextLayout in this order, together with the IsIncome
            // path.
            var fr=(GetTextLayout(nameof(SimpleChatMessage.IsIncome), GetForwardView(), GetQuoteView(), label, GetButtonsPart(), GetLinkView(), time));

            SetSwipableContent(fr);
        }

        /// <summary>
        /// Builds a single button whose text and command both come from the bound item. The row
        /// shows only when ButtonCommand is not null, so messages without a command show no button.
        /// </summary>
        private static Xamarin.Forms.View GetButtonsPart()
        {
            var btns = new System.Collections.Generic.List<Views.Messages.ImgButtonRowItem>();

            var buttonBtn = new Views.Messages.ImgButtonRowItem()
            {

                IconImageSource = ImageHelper.Actions.OpenUrl,

            };
            // The paths name members of InvoiceChatMessage. When the bound item lacks them, the
            // bindings simply resolve to nothing.
            buttonBtn.SetBinding(MenuItem.CommandProperty, nameof(InvoiceChatMessage.ButtonCommand));
            buttonBtn.SetBinding(MenuItem.TextProperty, nameof(InvoiceChatMessage.ButtonText));

            btns.Add(buttonBtn);

            var layout = new Views.Messages.ImgButtonRow(btns)
            {
                Margin = new Thickness(0, 5, 0, 0)
            };
            layout.SetBinding(IsVisibleProperty, nameof(InvoiceChatMessage.ButtonCommand), converter: NotNullConverter.Instance);
            return layout;
        }

        /// <summary>
        /// Builds a link preview card. It has a coloured bar on the left, an optional 40 by 40
        /// preview image, a bold one-line title and a description of up to two lines. The whole
        /// card is visible only when LinkData is not null. Inside it, the title, the description
        /// and the image each hide on their own when their value is empty or null.
        /// </summary>
        protected View GetLinkView()
        {
            var linkDescr = new AllTagsMessageMarkupLabel
            {
                LinkColor = GuiHelper.Colors.ChatLinkColor,
                Margin = 0,
                TextSelectionEnabled = true,
                AddQuoteMenu = true,
                FontFamily = TelleTixFonts.ChatFontFamily,


                LineBreakMode = LineBreakMode.WordWrap,
                MyMaxLines = 2
            };
            linkDescr.SetBinding(Label.FontSizeProperty, nameof(ChatItem.TextFontSize));
            // Nested path: the description of the current item's LinkData. The binding re-resolves
            // when LinkData changes.
            linkDescr.SetBinding(AllTagsMessageMarkupLabel.SourceTextProperty, $"{nameof(ChatItem.LinkData)}.{nameof(LinkAttachement.Description)}");
            linkDescr.SetBinding(Label.TextColorProperty, nameof(ChatItem.IsIncome), converter: IsIncomeToChatTextColorConverter.Instance);
            linkDescr.OnForceUpdateViewSizeEvent += SendForceUpdateSize;
            linkDescr.SetBinding(IsVisibleProperty, $"{nameof(ChatItem.LinkData)}.{nameof(LinkAttachement.Description)}", converter: NotEmptyConverter.Instance);

            var linkTitle = new Label
            {
                TextColor = GuiHelper.Colors.ListItemTitleTextColor,
                FontFamily=GuiHelper.Styling.FontFamilyBold,
                LineBreakMode = LineBreakMode.TailTruncation,
                MaxLines = 1
            };
            linkTitle.SetBinding(Label.TextProperty, $"{nameof(ChatItem.LinkData)}.{nameof(LinkAttachement.Title)}");
            // The title's font size is derived from the chat text size through the same converter
            // used for quote authors.
            linkTitle.SetBinding(Label.FontSizeProperty, nameof(ChatItem.TextFontSize), converter: ChatTextToQuoteAuthorFontSizeConverter.Instance);
            linkTitle.SetBinding(IsVisibleProperty, $"{nameof(ChatItem.LinkData)}.{nameof(LinkAttachement.Title)}", converter: NotEmptyConverter.Instance);
            var linkTextStack = new VerticalStack(linkTitle, linkDescr)
            {
                Margin = new Thickness(0, 4, 9, 4),
                VerticalOptions = LayoutOptions.Center
            };

            // One value sets both the width and the height, so the preview is a square cropped by
            // AspectFill.
            var imageSize = 40;
            var image = new MyCachedImage
            {
                WidthRequest = imageSize,
                HeightRequest = imageSize,
                Aspect = Aspect.AspectFill,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 0, 5, 0)
            };
            // The AspectFill set above is replaced by a value that the converter derives from the
            // preview.
            image.SetBinding(FFImageLoading.Forms.CachedImage.AspectProperty, $"{nameof(ChatItem.LinkData)}.{nameof(LinkAttachement.Preview)}", converter: ListItemImageAspectConverter.Instance);
            image.SetBinding(FFImageLoading.Forms.CachedImage.TransformationsProperty, $"{nameof(ChatItem.LinkData)}.{nameof(LinkAttachement.Preview)}", converter: Pages.Correspondents.Profile.LinkItemCell.LinkItemImageTransformationConverter.Instance);
            image.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, $"{nameof(ChatItem.LinkData)}.{nameof(LinkAttachement.Preview)}");
            image.SetBinding(IsVisibleProperty, $"{nameof(ChatItem.LinkData)}.{nameof(LinkAttachement.Preview)}", converter: NotNullConverter.Instance);

            var quoteMessageColor = new BoxView
            {
                WidthRequest = 3,
                Margin = new Thickness(0, 0, 5, 0),
                VerticalOptions = LayoutOptions.Fill,
                BackgroundColor = GuiHelper.Colors.ChatLinkColor
            };
            var stack = new HorizontalStack(quoteMessageColor, image, linkTextStack);
            // FlowDirection is fixed to left-to-right on the card. Its bar, image and text keep
            // this order even when the bubble's direction is flipped by IsIncome.
            var sp = new Frame()
            {
                Padding=0,
                HasShadow=false,
                CornerRadius=4,
                FlowDirection = FlowDirection.LeftToRight,
                IsClippedToBounds = true,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
                Content = stack,
                
                BackgroundColor = GuiHelper.Colors.GetAppSpecific().QuoteBackgroundColor,
                Margin=new Thickness(0,0,0,5)
            };
            
            sp.SetBinding(IsVisibleProperty, nameof(ChatItem.LinkData), converter: NotNullConverter.Instance);

            var tapGR= new TapGestureRecognizer();
            // Tapping anywhere on the card runs LinkData.Command. If that is null, the tap does
            // nothing.
            tapGR.SetBinding(TapGestureRecognizer.CommandProperty, $"{nameof(ChatItem.LinkData)}.{nameof(LinkAttachement.Command)}");
            sp.GestureRecognizers.Add(tapGR);
            return sp;
        }
    }
}
