/*
 * Builds the chat page: a message list that can be pulled to refresh, an empty-state label, a
 * floating scroll-down button, and an input row with an editor, send and attach buttons and a
 * quote preview, all combined by ChatLayout and set as the page content. Every control binds to
 * members of the chat view model through the inherited BindingContext, so the page keeps no
 * message state of its own. Keyboard show and hide events from both the page and the layout ask
 * the view model to stay at the bottom, and the view model's Focus event moves focus into the
 * editor. Dispose detaches the handlers that the constructor and the binding-context change
 * attach.
 */
using System;
using System.ComponentModel;
using App.Core.Controls;
using App.Core.Fonts;
using App.Controls;
using App.Utils;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using Resx;
using TelleTix.Controls;
using TelleTix.Converters;
using TelleTix.Core.Theming;
using TelleTix.Models;
using TelleTix.Pages;
using TelleTix.ViewModels.Messages;
using TelleTix.Views.Messages.Cells;
using Xamarin.Forms;
using Aspect = Xamarin.Forms.Aspect;
using ChatVm = TelleTix.ViewModels.Messages.Chat;
using ContentView = Xamarin.Forms.ContentView;
using Image = Xamarin.Forms.Image;
using Label = Xamarin.Forms.Label;

namespace TelleTix.Views.Messages
{
    public class Chat : TelleTix.Pages.KeyboardResizingAwareContentPage, IDisposable
    {
        /// <summary>
        /// Round button stacked over the list's bottom-right corner; it starts hidden and then
        /// follows the view model's ScrollDownButtonVisible, so it shows only when the view model
        /// asks for it.
        /// </summary>
        public class ScrollDownBtn : TelleTix.Pages.RoundBtn
        {
            public ScrollDownBtn() : base(50, 25d, TelleTix.ImageHelper.Fab.ScrollDown)
            {
                VerticalOptions = LayoutOptions.End;
                HorizontalOptions = LayoutOptions.End;
                BtnBackgroundColor = Color.DarkGray;
                HasShadow = true;
                Opacity = 0.8;
                Margin = new Thickness(0, 0, 15, 10);
                IsVisible = false;
                
                var tgr = new TapGestureRecognizer();
                // The path is resolved against the inherited binding context, so a tap runs the
                // chat view model's ScrollToBottomCommand.
                tgr.SetBinding(TapGestureRecognizer.CommandProperty, nameof(ChatVm.ScrollToBottomCommand));
                GestureRecognizers.Add(tgr);
                
                SetBinding(IsVisibleProperty, new Binding(nameof(ChatVm.ScrollDownButtonVisible)));
            }
        }
        
        public Chat()
        {
            BackgroundColor = GuiHelper.Colors.GetAppSpecific().ChatBackground;

            var lbNoMessages = new Label()
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = GuiHelper.Colors.TextColor,
                Text = SR.Chat_NoMessages
            };
            // Shown only while NoMessages is true; the refresh layout and the list bind the same
            // property through NotConverter, so the label and the list are never shown together.
            lbNoMessages.SetBinding(IsVisibleProperty, nameof(ChatVm.NoMessages));
            _list = new ChatListView();
            _text = new ExpandableEditor();
            _text.BackgroundColor = GuiHelper.Colors.GetAppSpecific().ChatTextAreaBackground;
            _text.TextColor = GuiHelper.Colors.InputTextColor;
            _text.RowsCountChanged += Text_RowsCountChanged;
            _text.PlaceholderColor = GuiHelper.Colors.PlaceholderColor;
            _text.SetBinding(Editor.PlaceholderProperty, nameof(ChatVm.Placeholder));
            // Ctrl+Enter runs SendCommand, the same command name that is handed to the send button
            // below.
            _text.SetBinding(ExpandableEditor.CtrlEnterCommandProperty, nameof(ChatVm.SendCommand));
            // Editor.Text binds two-way by default, so typed text flows into the view model's
            // Text, and clearing Text there empties the editor.
            _text.SetBinding(Editor.TextProperty, nameof(ChatVm.Text));
            _text.SetBinding(Editor.FontSizeProperty, nameof(ChatVm.FontSize));

            View listToShow = _list;
            
            var grid = new Grid()
            {
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            
            // A single star row and column make the list fill the whole refresh area.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.Add(_list, 0, 0);
            
            var pulltorefreshLayout = new PullToRefreshLayout
            {
                Content = grid,
                IsPullToRefreshEnabled = true
            };
            
            pulltorefreshLayout.SetBinding(PullToRefreshLayout.RefreshCommandProperty, nameof(ChatVm.PullToRefreshCommand));
            // TwoWay lets the refresh state follow the view model's IsBusy and also lets the
            // layout write its own state back into IsBusy.
            pulltorefreshLayout.SetBinding(PullToRefreshLayout.IsRefreshingProperty, nameof(ChatVm.IsBusy), BindingMode.TwoWay);
            pulltorefreshLayout.SetBinding(IsVisibleProperty, nameof(ChatVm.NoMessages), converter: InstancedValueConverter<NotConverter>.Instance);
            
            // Both the refresh layout and the list are turned 180 degrees; because the list sits
            // inside the layout, the two turns compose, so changing one without the other changes
            // which way the list and the pull gesture face.
            pulltorefreshLayout.Rotation = 180;
            _list.Rotation = 180;
            listToShow = pulltorefreshLayout;
            
            var cellGrid = new Grid() {};
            
            // All three views share cell 0,0, and later children draw on top, so the scroll-down
            // button lies over the list and the list lies over the empty-state label.
            cellGrid.Add(lbNoMessages, 0, 0);
            cellGrid.Add(listToShow, 0, 0);
            cellGrid.Add(new ScrollDownBtn(), 0, 0);

            var btnSend = new SendBtn(nameof(ChatVm.SendCommand), nameof(ChatVm.CanSend));
            btnSend.VerticalOptions = LayoutOptions.Center;
            cellGrid.BackgroundColor = GuiHelper.Colors.ChatBackground;
            
            // The attach button is square, with both sides set to the converted size truncated to
            // an int.
            var btnSize = (int) DpHelper.ToXamSize(25);
            var btnAttach = new SimpleImageButton(btnSize, btnSize);
            btnAttach.SetBinding(TappableRoundBtn.CommandProperty, nameof(ChatVm.AttachCommand));
            btnAttach.Source = ImageHelper.Buttons.Attach;

            // The quote preview comes from the public static builder, so it carries no reference
            // to this page and binds only through its binding context.
            var quoteView = CreateQuoteView();
            _cl = new TelleTix.Controls.ChatLayout(cellGrid, _text, btnSend, btnAttach, quoteView);
            _cl.AllowFileDrop = true;
            // Files dropped on the layout are passed to the view model's FileDroppedCommand.
            _cl.SetBinding(ChatLayout.FileDropCommandProperty, nameof(ChatVm.FileDroppedCommand));

            SetContent(_cl);
            
            // The page and the layout raise keyboard events separately, and both go to the same
            // handler.
            KeyboardToggled += OnKeyboardToggled;
            _cl.KeyboardToggled += OnKeyboardToggled;
        }

        /// <summary>
        /// Builds a rounded strip with four columns: a 3-wide accent bar, a 40x40 thumbnail, a star
        /// column holding the author and a one-line body, and a close button. All paths are strings
        /// under QuotedItem, so the binding context must expose QuotedItem with Image, Text, Author
        /// and TapCommand. The whole frame is visible only while QuotedItem is not null. Tapping
        /// the frame runs QuotedItem.TapCommand, and the close button runs ClearQuotedItemCommand.
        /// </summary>
        public static View CreateQuoteView()
        {
            var quotedView = new Grid()
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                VerticalOptions = LayoutOptions.Center,
            };
            
            quotedView.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            quotedView.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            quotedView.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            // Only the text column is star-sized, so it takes the width left over after the bar,
            // the thumbnail and the close button.
            quotedView.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            quotedView.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            
            var imageSize = 40;
            var img = new MyCachedImage()
            {
                WidthRequest = imageSize,
                HeightRequest = imageSize,
                Aspect = Aspect.AspectFill,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 0, 5, 0)
            };
            img.SetBinding(CachedImage.SourceProperty, "QuotedItem.Image");
            // The thumbnail is hidden while there is no quoted image, so its Auto column shrinks
            // to nothing.
            img.SetBinding(IsVisibleProperty, "QuotedItem.Image", converter: InstancedValueConverter<NotNullConverter>.Instance);
            // The same image value also picks the image transformations through a converter.
            img.SetBinding(CachedImage.TransformationsProperty, "QuotedItem.Image", converter: InstancedValueConverter<TelleTixChatCellView.FileImageTransformationConverter>.Instance);
            
            var lbBody = new AllTagsMessageMarkupLabel()
            {
                LinkColor = GuiHelper.Colors.ChatLinkColor,
                TextSelectionEnabled = false,
                AddQuoteMenu = false,
                FontFamily = TelleTixFonts.ChatFontFamily,
                TextColor = GuiHelper.Colors.TextColor,
                VerticalTextAlignment = TextAlignment.Center,
                MyMaxLines = 1,
                MaxLines = 1,
                LineBreakMode = LineBreakMode.TailTruncation,
                InputTransparent = true,
            };
            lbBody.SetBinding(Label.FontSizeProperty, nameof(ChatVm.FontSize));
            // Newlines are removed before parsing, and together with MaxLines 1 and tail
            // truncation this keeps the quoted body to one line; InputTransparent lets taps on it
            // reach the frame's recognizer.
            lbBody.SetBinding(ParseableTextLabel.SourceTextProperty, "QuotedItem.Text", converter: InstancedValueConverter<NoNewLinesConverter>.Instance);

            var lbAuthor = new Label
            {
                TextColor = GuiHelper.Colors.ListItemTitleTextColor, 
                FontFamily = GuiHelper.Styling.FontFamilyBold,
                LineBreakMode = LineBreakMode.TailTruncation,
                MaxLines = 1
            };
            lbAuthor.SetBinding(Label.TextProperty, "QuotedItem.Author");
            // The author's font size is derived from the chat font size through a converter, and
            // the author line is hidden when the author text is empty.
            lbAuthor.SetBinding(Label.FontSizeProperty, nameof(ChatVm.FontSize), converter: InstancedValueConverter<TelleTixChatCellView.ChatTextToQuoteAuthorFontSizeConverter>.Instance);
            lbAuthor.SetBinding(IsVisibleProperty, "QuotedItem.Author", converter: InstancedValueConverter<NotEmptyConverter>.Instance);
            
            var textStack = new VerticalStack(lbAuthor, lbBody) {Margin = new Thickness(0, 4, 9, 4), VerticalOptions = LayoutOptions.Center};

            var imgClose = new Image()
            {
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 20,
                HeightRequest = 20,
                Source = TelleTix.ImageHelper.Icons.Cancel.WithColor(GuiHelper.Colors.ChatDateTextColor)
            };

            // The padding of 7 on each side turns the 20x20 icon into a 34x34 tap target.
            var closeBtn = new ContentView()
            {
                Padding = 7,
                Content = imgClose
            };
            var closeBtnTgr = new TapGestureRecognizer();
            closeBtnTgr.SetBinding(TapGestureRecognizer.CommandProperty, nameof(ChatVm.ClearQuotedItemCommand));
            closeBtn.GestureRecognizers.Add(closeBtnTgr);
            
            quotedView.Add(new BoxView
            {
                VerticalOptions = LayoutOptions.Fill, 
                WidthRequest = 3, 
                Margin = new Thickness(0, 0, 5, 0), 
                BackgroundColor = GuiHelper.Colors.QuoteColor
            }, 0, 0);
            quotedView.Add(img, 1, 0);
            quotedView.Add(textStack, 2, 0);
            quotedView.Add(closeBtn, 3, 0);
            // The fixed LeftToRight direction keeps the accent bar on the left in any layout
            // direction, and clipping keeps the children inside the 4-unit rounded corners.
            var quoted = new Frame()
            {
                Padding = 0,
                HasShadow = false,
                CornerRadius = 4,
                FlowDirection = FlowDirection.LeftToRight,
                IsClippedToBounds = true,
                HorizontalOptions = LayoutOptions.Fill,
                Content = quotedView,
                BackgroundColor = GuiHelper.Colors.GetAppSpecific().QuoteBackgroundColor,
                Margin = new Thickness(0, 5)

            };
            quoted.SetBinding(IsVisibleProperty, "QuotedItem", converter: InstancedValueConverter<NotNullConverter>.Instance);
            var tgrGotToMessage = new TapGestureRecognizer();
            tgrGotToMessage.SetBinding(TapGestureRecognizer.CommandProperty, "QuotedItem.TapCommand");
            quoted.GestureRecognizers.Add(tgrGotToMessage);

            return quoted;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Subscribes to the Focus event of the view model that was just set; a BindingContext
            // of any other type makes ViewModel null, and nothing is attached.
            if (ViewModel != null)
            {
                ViewModel.Focus += Vm_Focus;
            }
        }

        private void Vm_Focus(object sender, BoolEventArgs e)
        {
            // The event arguments are ignored; every Focus event simply focuses the editor.
            _text.Focus();
        }

        readonly View _list;
        readonly ExpandableEditor _text;
        readonly ChatLayout _cl;

        private ChatVm ViewModel => BindingContext as ChatVm;

        void OnKeyboardToggled(object sender, EventArgs e)
        {
            // The view model decides whether the list is already at the bottom and should stay
            // there after the keyboard changes the space available.
            ViewModel?.ScrollToBottomIfAtBottom();
        }

        void Text_RowsCountChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Detaches the keyboard and editor handlers, and removes Vm_Focus from the view model that
        /// is current at this moment.
        /// </summary>
        public void Dispose()
        {
            KeyboardToggled -= OnKeyboardToggled;
            _cl.KeyboardToggled -= OnKeyboardToggled;
            _text.RowsCountChanged -= Text_RowsCountChanged;
            
            if (ViewModel != null)
            {
                ViewModel.Focus -= Vm_Focus;
            }
        }
    }
}
