/*
 * A two-pane desktop messages page: a fixed 300-unit left column holds a search bar above the
 * recent-chats list or an empty view, and the right column hosts whichever chat is open. When the
 * binding context changes, Bind watches the view model's CurrentChat property. Each change tears
 * down the previous chat through CleanCurrent, then builds a new title bar and ChatLayout bound to
 * the new chat and focuses its editor. The fields _cl and _text hold the single live chat layout
 * and its editor, and CurrentChat reads the chat back from _cl's binding context, so cleanup has
 * to run before _cl is replaced.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using App;
using App.Core;
using App.Core.Controls;
using App.Extensions;
using App.Utils;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using FFImageLoading.Work;
using Resx;
using TelleTix.Cells;
using TelleTix.Controls;
using TelleTix.Converters;
using TelleTix.Core;
using TelleTix.Core.Theming;
using TelleTix.Extensions;
using static TelleTix.GuiHelper;
using static TelleTix.ImageHelper;
using TelleTix.Pages;
using TelleTix.Services;
using TelleTix.ViewModels.Messages;
using Xamarin.Forms;
using App.Controls;

namespace TelleTix.Views.Messages.Desktop
{
    public class DesktopIndex : ListPageBase<TemplateSelector<DesktopIndexCell>>
    {
        /// <summary>
        /// Shared by all instances; BindableLayout uses it to build one TopToolbarButton for each
        /// item in the title bar's ToolbarItems collection.
        /// </summary>
        private static readonly DataTemplate Template = new DataTemplate(() => new TopToolbarButton());

        /// <summary>
        /// Right-pane container whose children are replaced on every chat switch; the binding in
        /// the constructor shows it only while the view model has a current chat.
        /// </summary>
        private readonly StackLayout _chatWrapper;
        /// <summary>
        /// Recreated by CreateChat each time a chat is opened, together with _text and _cl.
        /// </summary>
        private ChatListView _list;
        private ExpandableEditor _text;
        private ChatLayout _cl;
        /// <summary>
        /// Recent-chats list, kept so ScrollTop can scroll it to its first item.
        /// </summary>
        private readonly ListView _lv;

        public DesktopIndex() : base(0)
        {
            var lv = CreateList(ListViewRecycle, Dts);
            _lv = lv;

            _chatWrapper = new StackLayout()
                           {
                               Spacing = 0,
                               VerticalOptions = LayoutOptions.FillAndExpand
                           };


            var grid = new Grid()
                       {
                           ColumnSpacing = 0,
                           RowSpacing = 0,
                       };


            // The MultiContentView holds both the list and an EmptyView under the search bar.
            var leftView = new VerticalStack(CreateSearchBar(),
                                             new MultiContentView(lv, new EmptyView(250)))
                           {
                               VerticalOptions = LayoutOptions.FillAndExpand
                           };
            // A single star row gives both columns the full page height.
            grid.RowDefinitions.Add(new RowDefinition()
                                    {
                                        Height = new GridLength(1, GridUnitType.Star)
                                    });

            // The left column is fixed at 300 units and the right star column takes the remaining
            // width.
            grid.ColumnDefinitions.Add(new ColumnDefinition()
                                       {
                                           Width = new GridLength(300, GridUnitType.Absolute)
                                       });
            grid.ColumnDefinitions.Add(new ColumnDefinition()
                                       {
                                           Width = new GridLength(1, GridUnitType.Star)
                                       });

            // NotNullConverter turns the CurrentChat value into a bool, so the right pane
            // disappears when no chat is selected.
            _chatWrapper.SetBinding(IsVisibleProperty, nameof(ViewModels.Messages.DesktopIndex.CurrentChat),
                                    converter: InstancedValueConverter<NotNullConverter>.Instance);

            grid.Add(leftView, 0, 0);
            grid.Add(_chatWrapper, 1, 0);

            layout.Children.Add(grid);
        }

        /// <summary>
        /// Bind returns early unless the new context is a DesktopIndex view model.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            Bind();
        }

        /// <summary>
        /// Builds the header for the open chat: avatar, title and details, toolbar buttons, and a
        /// separator beneath. nameof only supplies the property-name strings; the paths are
        /// resolved against the BindingContext the caller sets, which in Bind is the Chat view
        /// model.
        /// </summary>
        protected View CreateTitleView()
        {
            var tapCommand = new TapGestureRecognizer();
            tapCommand.SetBinding(TapGestureRecognizer.CommandProperty, nameof(ViewModels.Messages.DesktopIndex.TitleViewTapCommand));

            // The CircleTransformation crops the avatar to a circle with a white border.
            var image = new TitleViewImage
                        {
                            Transformations = new System.Collections.Generic.List<ITransformation>
                                              {
                                                  new CircleTransformation(25, "#FFFFFF")
                                              },
                            LoadingPriority = LoadingPriority.Highest,
                            Margin = new Thickness(0, 0, 10, 0)
                        };

            image.SetBinding(CachedImage.SourceProperty,
                             nameof(ViewModels.Messages.DesktopIndex.TitleViewImage));
            // The avatar is hidden whenever TitleViewImage is null.
            image.SetBinding(IsVisibleProperty, nameof(ViewModels.Messages.DesktopIndex.TitleViewImage),
                             converter: InstancedValueConverter<NotNullConverter>.Instance);


            var title = new TitleViewLabel()
                        {
                            TextColor = Colors.RecentMessageTitleAllRead
                        };

            var details = new TitleViewDetailsLabel()
                          {
                              TextColor = Colors.RecentMessageDetailAllRead
                          };
            details.SetBinding(Label.FormattedTextProperty,
                               nameof(ViewModels.Messages.DesktopIndex.TitleViewDetails));
            // The details line collapses when TitleViewDetails is empty.
            details.SetBinding(IsVisibleProperty, nameof(ViewModels.Messages.DesktopIndex.TitleViewDetails),
                               converter: InstancedValueConverter<NotEmptyConverter>.Instance);


            var captionLayout = new VerticalStack
                                (
                                    title,
                                    details
                                )
                                {
                                    VerticalOptions = LayoutOptions.Center
                                };


            var toolbarItems = new BindableStack(true, 10)
                               {
                                   HorizontalOptions = LayoutOptions.End
                               };

            // Each ToolbarItem is rendered through Template, and the whole stack is hidden while
            // the collection is empty.
            toolbarItems.SetBinding(BindableLayout.ItemsSourceProperty, nameof(ViewModels.Messages.Chat.ToolbarItems));
            BindableLayout.SetItemTemplate(toolbarItems, Template);
            toolbarItems.SetBinding(IsVisibleProperty, nameof(ViewModels.Messages.Chat.ToolbarItems),
                                    converter: InstancedValueConverter<CollectionNotEmptyConverter>.Instance);

            var separator = new ListItemSeparator(Colors.ListItemDateTextColor)
                            {
                                WidthRequest = 1,
                                HorizontalOptions = LayoutOptions.FillAndExpand,
                            };

            var grid = new Grid()
                       {
                           BackgroundColor = Colors.ChatBackground,
                           ColumnSpacing = 0,
                           RowSpacing = 0,
                           Padding = TappableViewCell.GridPadding
                       };
            // One auto row with three columns: auto for the avatar, star for the caption, and auto
            // for the toolbar buttons pushed to the right.
            grid.RowDefinitions.Add(new RowDefinition()
                                    {
                                        Height = new GridLength(1, GridUnitType.Auto)
                                    });

            grid.ColumnDefinitions.Add(new ColumnDefinition()
                                       {
                                           Width = new GridLength(1, GridUnitType.Auto)
                                       });
            grid.ColumnDefinitions.Add(new ColumnDefinition()
                                       {
                                           Width = new GridLength(1, GridUnitType.Star)
                                       });
            grid.ColumnDefinitions.Add(new ColumnDefinition()
                                       {
                                           Width = new GridLength(1, GridUnitType.Auto)
                                       });

            grid.Add(image, 0, 0);
            grid.Add(captionLayout, 1, 0);
            grid.Add(toolbarItems, 2, 0);

            // The same recognizer is attached to the caption and the image, so tapping either one
            // runs TitleViewTapCommand.
            captionLayout.GestureRecognizers.Add(tapCommand);
            image.GestureRecognizers.Add(tapCommand);

            return new VerticalStack(grid, separator);
        }

        private void Bind()
        {
            if (ViewModel is not { } vm)
                return;

            // The wrapper's unsubscribe lambda lets the handler be removed from ScrollToTop
            // without the view model keeping this page alive.
            vm.ScrollToTop += WeakEventHandler.Wrap(ScrollTop, h => vm.ScrollToTop -= h);

            // Changes are tied weakly to this page and delivered on the dispatcher, because the
            // handler rebuilds UI elements.
            vm.MyWhenAnyPropertyChanged(nameof(ViewModels.Messages.DesktopIndex.CurrentChat))
              .ToWeakObservable(this)
              .MyObserveOnDispatcher()
              .Subscribe(async cc =>
                         {
                             var c1 = CurrentChat;
                             var c2 = cc.CurrentChat;


                             // Nothing is rebuilt when the new and displayed chats share a Wmid,
                             // including when both are null. Switching to another Chat object with
                             // the same Wmid therefore leaves the old layout bound to the old
                             // object.
                             if (c2?.DataSource?.Wmid == c1?.DataSource?.Wmid)
                                 return;

                             // The old editor is about to be discarded, so its row-count handler
                             // is unhooked first.
                             if (_text != null)
                             {
                                 _text.RowsCountChanged -= Text_RowsCountChanged;
                             }

                             // CleanCurrent must run before _cl is reassigned, because it finds
                             // the old chat through _cl.
                             _chatWrapper.Children.Clear();
                             CleanCurrent();

                             // With no new chat the pane stays empty and is hidden by the
                             // IsVisible binding.
                             if (c2 != null)
                             {
                                 // CreateChat also assigns _list and _text as side effects, so the
                                 // _text focused below is the new editor.
                                 _cl = CreateChat();
                                 _cl.BindingContext = c2;

                                 var titleView = CreateTitleView();
                                 titleView.BindingContext = c2;
                                 // Unsubscribed again in CleanCurrent when this chat is replaced
                                 // or the page is removed.
                                 c2.Focus += Vm_Focus;

                                 _chatWrapper.Children.Add(titleView);
                                 _chatWrapper.Children.Add(_cl);
                                 // Waits 25 ms after adding the views before moving focus into the
                                 // editor.
                                 await Task.Delay(25);
                                 _text.Focus();
                             }
                         });
        }

        /// <summary>
        /// async void event handler: it waits 20 ms off the UI thread, then returns to the main
        /// thread to jump the list to its first item without animation. It does nothing when Items
        /// is null or empty.
        /// </summary>
        private async void ScrollTop(object sender, EventArgs e)
        {
            await Task.Delay(20).ConfigureAwait(false);
            Device.BeginInvokeOnMainThread(() =>
                                           {
                                               var item = ViewModel.Items?.FirstOrDefault();

                                               if (item != null)
                                               {
                                                   _lv.ScrollTo(item, ScrollToPosition.Start, false);
                                               }
                                           });
        }

        protected override void OnParentSet()
        {
            // A null Parent means the page was removed, so the current chat is detached and its
            // Focus handler released.
            if (Parent == null)
            {
                CleanCurrent();
            }

            base.OnParentSet();
        }

        /// <summary>
        /// Null when no chat layout exists or its context is not a Chat.
        /// </summary>
        private ViewModels.Messages.Chat CurrentChat => _cl?.BindingContext as ViewModels.Messages.Chat;


        /// <summary>
        /// Unhooks Focus, calls OnDetached, clears the binding context and drops _cl; _text and the
        /// wrapper's children are left untouched. A second call does nothing because _cl is already
        /// null.
        /// </summary>
        private void CleanCurrent()
        {
            if (_cl != null)
            {
                if (CurrentChat is { } ch)
                {
                    ch.Focus -= Vm_Focus;
                    ch.OnDetached();
                }

                _cl.BindingContext = null;
                _cl = null;
            }
        }

        /// <summary>
        /// Builds the message area: a grid overlaying the no-messages label, the message list and a
        /// scroll-down button, plus the editor, attach button, send button and quote view. All
        /// bindings resolve against the Chat the caller assigns afterwards.
        /// </summary>
        private ChatLayout CreateChat()
        {
            var noMessages = new Label()
                             {
                                 VerticalOptions = LayoutOptions.CenterAndExpand,
                                 VerticalTextAlignment = TextAlignment.Center,
                                 HorizontalTextAlignment = TextAlignment.Center,
                                 TextColor = Colors.TextColor,
                                 Text = SR.Chat_NoMessages
                             };

            noMessages.SetBinding(IsVisibleProperty, nameof(ViewModels.Messages.Chat.NoMessages));

            _list = new ChatListView();

            _text = new ExpandableEditor();
            _text.AllowFileDrop = true;
            _text.BackgroundColor = Colors.GetAppSpecific().ChatTextAreaBackground;
            _text.TextColor = Colors.InputTextColor;
            // Growing or shrinking the editor changes the space left for messages, so the handler
            // keeps the newest message in view.
            _text.RowsCountChanged += Text_RowsCountChanged;
            
            _text.PlaceholderColor = Colors.PlaceholderColor;
            _text.SetBinding(Editor.PlaceholderProperty, nameof(ViewModels.Messages.Chat.Placeholder));
            // Ctrl+Enter in the editor runs SendCommand.
            _text.SetBinding(ExpandableEditor.CtrlEnterCommandProperty, nameof(ViewModels.Messages.Chat.SendCommand));
            _text.SetBinding(Editor.TextProperty, nameof(ViewModels.Messages.Chat.Text));
            // The editor becomes read-only while IsSending is true.
            _text.SetBinding(InputView.IsReadOnlyProperty,nameof(ViewModels.Messages.Chat.IsSending));
            _text.SetBinding(Editor.FontSizeProperty, nameof(ViewModels.Messages.Chat.FontSize));
            _text.SetBinding(ExpandableEditor.FileDropCommandProperty,
                             nameof(ViewModels.Messages.Chat.FileDroppedCommand));

            var grid = new Grid();
            // All three children share cell 0,0 and overlap; the ones added later sit on top.
            grid.Add(noMessages, 0, 0);
            grid.Add(_list, 0, 0);
            grid.Add(new Chat.ScrollDownBtn(), 0, 0);

            grid.BackgroundColor = Colors.ChatBackground;

            // 25 passes through DpHelper.ToXamSize, is truncated to int, and is used for both
            // width and height.
            var size = (int)DpHelper.ToXamSize(25);
            // Despite its variable name, this button runs AttachCommand and shows the attach icon.
            var close = new SimpleImageButton(size, size);

            close.SetBinding(TappableRoundBtn.CommandProperty, nameof(ViewModels.Messages.Chat.AttachCommand));
            close.Source = Buttons.Attach;

            // The send button binds by name to SendCommand and CanSend.
            var send = new SendBtn(nameof(ViewModels.Messages.Chat.SendCommand),
                                   nameof(ViewModels.Messages.Chat.CanSend));
            var quote = Chat.CreateQuoteView();

            var cl = new ChatLayout(grid, _text, send, close, quote)
                     {
                         AllowFileDrop = true
                     };
            // Files dropped on the layout or on the editor both go to FileDroppedCommand.
            cl.SetBinding(ChatLayout.FileDropCommandProperty, nameof(ViewModels.Messages.Chat.FileDroppedCommand));
            return cl;
        }

        /// <summary>
        /// Raised by the chat view model; it moves focus into the current editor.
        /// </summary>
        private void Vm_Focus(object sender, EventArgs e)
        {
            _text.Focus();
        }

        /// <summary>
        /// Null when the binding context is of any other type.
        /// </summary>
        private ViewModels.Messages.DesktopIndex ViewModel => BindingContext as ViewModels.Messages.DesktopIndex;

        private void Text_RowsCountChanged(object sender, EventArgs e)
        {
            ViewModel?.CurrentChat?.ScrollToBottomIfAtBottom();
        }

        /// <summary>
        /// Item template for a ToolbarItem, which is its binding context: a 30x30 icon centered in
        /// a 55x55 rounded frame that carries the touch effect.
        /// </summary>
        public class TopToolbarButton : Grid
        {
            public TopToolbarButton()
            {
                ColumnSpacing = 0;
                RowSpacing = 0;
                VerticalOptions = LayoutOptions.Center;
                HorizontalOptions = LayoutOptions.Center;

                var image = new Image();

                image.SetBinding(Image.SourceProperty, nameof(ToolbarItem.IconImageSource));
                image.Aspect = Aspect.AspectFit;
                image.HeightRequest = 30;
                image.WidthRequest = 30;
                image.VerticalOptions = LayoutOptions.Center;
                image.HorizontalOptions = LayoutOptions.Center;

                RowDefinitions.Add(new RowDefinition()
                                   {
                                       Height = new GridLength(1, GridUnitType.Auto)
                                   });

                ColumnDefinitions.Add(new ColumnDefinition()
                                      {
                                          Width = new GridLength(1, GridUnitType.Auto)
                                      });


                var button = new InnerFrame
                             {
                                 Content = image
                             };

                // The effect receives the normal and pressed background colors along with the
                // binding path of the item's Command.
                button.AddTouchEffect(Colors.GetAppSpecific().TopToolbarButtonBackground,
                                      Colors.GetAppSpecific().TopToolbarPressedButtonBackground, nameof(ToolbarItem.Command));

                this.Add(button, 0, 0);
            }

            /// <summary>
            /// Square rounded frame with no padding and no shadow; clipping keeps the icon inside
            /// the rounded corners.
            /// </summary>
            private class InnerFrame : Frame
            {
                public InnerFrame()
                {
                    BackgroundColor = Colors.GetAppSpecific().TopToolbarButtonBackground;

                    var w = 55;
                    CornerRadius = 10;
                    HeightRequest = w;
                    WidthRequest = w;
                    HasShadow = false;
                    Padding = 0;
                    IsClippedToBounds = true;

                    VerticalOptions = LayoutOptions.Center;
                    HorizontalOptions = LayoutOptions.Center;
                }
            }
        }
    }
}
