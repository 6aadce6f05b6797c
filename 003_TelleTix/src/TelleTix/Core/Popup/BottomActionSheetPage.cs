/*
 * Builds bottom-sheet popups on Rg.Plugins.Popup. BottomSheetPage lays out a grab handle, a header
 * with the title and a close icon, and optional scrollable content inside a rounded frame pinned
 * to the bottom of the screen. It also adds swipe-down-to-close behaviour and a slide animation.
 * The close icon, the swipe and CloseAllPopup all clear the whole popup stack except the toast.
 * BottomActionSheetPage<T> and BottomTileSheetPage<T> only build the content: a vertical list or
 * wrapping tiles, with each item drawn by a DataTemplate of view type T.
 */
using App.Core.Controls;
using App.Core.Extensions;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Pages;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TelleTix.Controls;
using TelleTix.Core.Ioc;
using static TelleTix.GuiHelper;
using TelleTix.ViewModels;
using Xamarin.Forms;

namespace TelleTix.Core.Popup
{
    public class BottomActionSheetPage<T> : BottomSheetPage
        where T : View
    {
        #region Constructors

        /// <summary>
        /// The list is built before the base constructor runs and then passed to it; turning off
        /// IsAnimationEnabled means the base MoveAnimation does not play for this sheet.
        /// </summary>
        public BottomActionSheetPage(IEnumerable<DetailsListItemBase> items, string title) : base(CreateList(items), title)
        {
            IsAnimationEnabled = false;
        }
        #endregion

        #region Members

        /// <summary>
        /// Static per closed generic type, so every sheet with the same T shares one template
        /// instance.
        /// </summary>
        private static readonly DataTemplate Dts = new Pages.DataTemplate<T>();

        #endregion
        #region Methods

        /// <summary>
        /// The bindable layout creates one T view for each item in the items source.
        /// </summary>
        private static View CreateList(IEnumerable<DetailsListItemBase> items)
        {
            BindableStack st = new BindableStack(Orientation.Vertical)
            {
                VerticalOptions = LayoutOptions.Start
            };

            BindableLayout.SetItemTemplate(st, Dts);
            BindableLayout.SetItemsSource(st, items);
            return st;
        }
        #endregion
    }

    public class BottomTileSheetPage<T> : BottomSheetPage
        where T : View
    {
        #region Constructors

        public BottomTileSheetPage(IEnumerable<DetailsListItemBase> items, string title) : base(CreateTiles(items), title)
        {
            IsAnimationEnabled = false;
        }
        #endregion

        #region Members

        private static readonly DataTemplate Dts = new Pages.DataTemplate<T>();

        #endregion
        #region Methods

        /// <summary>
        /// Tiles flow left to right and wrap onto new rows, with rows and items packed toward the
        /// start.
        /// </summary>
        private static View CreateTiles(IEnumerable<DetailsListItemBase> items)
        {
            MyFlexLayout fl = new MyFlexLayout
            {
                Margin = new Thickness(4, 4, 4, 4),
                Wrap = FlexWrap.Wrap,
                JustifyContent = FlexJustify.Start,
                AlignItems = FlexAlignItems.Start,
                AlignContent = FlexAlignContent.Start,
            };

            BindableLayout.SetItemTemplate(fl, Dts);
            BindableLayout.SetItemsSource(fl, items);
            return fl;
        }
        #endregion
    }

    public class BottomSheetPage : PopupPage
    {
        #region Members

        /// <summary>
        /// Holds the inner vertical stack so that AddContent can append views below the header and
        /// content.
        /// </summary>
        private readonly VerticalStack _sl;
        #endregion

        #region Constructors

        public BottomSheetPage(View content, string title)
        {
            CloseWhenBackgroundIsClicked = true;

            int size = 30;
            MyCachedImage close = new MyCachedImage
            {
                WidthRequest = size,
                HeightRequest = size,
                Source = CommonImageHelper.Icons.CloseBottomSheet,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center
            };

            // Closing goes through CloseAllPopup, so tapping the icon dismisses every popup except
            // the toast, not just this sheet.
            TapGestureRecognizer closeRec = new TapGestureRecognizer
            {
                Command = new Command(async () => await CloseAllPopup().ConfigureAwait(false))
            };

            close.GestureRecognizers.Add(closeRec);

            Label titleLabel = new Label
            {
                LineBreakMode = GuiHelper.Styling.TailTrunctionLineBreakMode,
                FontSize = 18,
                FontFamily = Styling.FontFamilyBold,
                TextColor = GuiHelper.Colors.TextColor,
                Text = title,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center
            };

            HorizontalStack header = new HorizontalStack(titleLabel, close) { Margin = new Thickness(20, 0) };
            header.SetLegacySpacing();

            VerticalStack wst = new VerticalStack
            {
                new BoxView
                {
                    CornerRadius = 2,
                    HeightRequest = 4,
                    WidthRequest = 50,
                    HorizontalOptions = LayoutOptions.Center,
                    BackgroundColor = Colors.BottomMenuUnselectedColor
                }, header
            };
            wst.VerticalOptions = LayoutOptions.Start;
            wst.BackgroundColor = Color.Transparent;
            wst.SetSpacing(20);

            _sl = wst;

            ScrollView sv = new ScrollView
            {
                Content = content
            };
            // With null content the ScrollView is not added, so the sheet shows only the handle
            // and header until AddContent appends something.
            if (content != null)
            {
                wst.Add(sv);
            }

            // TranslationY 20 pushes the frame 20 units below the clipped bottom edge, hiding its
            // lower rounded corners; the 40 bottom padding keeps the content above the hidden
            // strip.
            Frame f = new Frame
            {
                Content = wst,
                HasShadow = false,
                CornerRadius = 20,
                BackgroundColor = Colors.BottomActionPopupBackground,
                VerticalOptions = LayoutOptions.End,
                IsClippedToBounds = true,
                Padding = new Thickness(0, 20, 0, 40),
                TranslationY = 20
            };

            Content = new Frame
            {
                Padding = 0,
                Content = f,
                HasShadow = false,
                BackgroundColor = Color.Transparent,
                VerticalOptions = LayoutOptions.End,
                IsClippedToBounds = true
            };

            // The behaviour is the first one added to f, so Behaviors[0] is that same instance
            // when CloseAction is subscribed.
            f.Behaviors.Add(new global::App.Core.Popup.SwipeDownToClosePopupPage { ClosingEdge = 100, ClosingTimeInMs = 300 });
            ((global::App.Core.Popup.SwipeDownToClosePopupPage)f.Behaviors[0]).CloseAction += Swipe_CloseAction;

            // Slides in from the bottom over 300 ms and back out over 400 ms, with the background
            // animated as well.
            Animation = new MoveAnimation
            {
                DurationIn = 300,
                DurationOut = 400,
                HasBackgroundAnimation = true,
                PositionIn = MoveAnimationOptions.Bottom,
                PositionOut = MoveAnimationOptions.Bottom
            };
        }

        protected void AddContent(View content)
        {
            _sl.Add(content);
        }
        #endregion
        #region Methods

        /// <summary>
        /// async void because it is an event handler; an exception from closing will not reach the
        /// code that raised the event.
        /// </summary>
        private async void Swipe_CloseAction()
        {
            await CloseAllPopup().ConfigureAwait(false);
        }

        /// <summary>
        /// Resolves the popup navigation service and clears every popup except the toast.
        /// </summary>
        protected static Task CloseAllPopup()
        {
            return Resolver.Resolve<IPopupNavigation>().ClearStackBesidesToast();
        }

        private async void BottomSheetPage_BackgroundClicked(object sender, EventArgs e)
        {
            await CloseAllPopup().ConfigureAwait(false);
        }
        #endregion
    }
}
