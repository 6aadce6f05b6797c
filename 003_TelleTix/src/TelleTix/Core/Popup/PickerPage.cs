/*
 * Shows a popup with a searchable list for a PickerPageModel. The layout is a header with the
 * model's title and a close icon, then a search bar and a list with an empty-state view, inside a
 * rounded frame that fills the page with a margin. The model becomes the BindingContext, and its
 * OnViewAppearing runs in the constructor. Choosing an item or tapping close removes only this
 * page from the popup stack.
 */
using System.Threading.Tasks;
using TelleTix.Core.Ioc;
using static TelleTix.GuiHelper;
using TelleTix.ViewModels;
using Rg.Plugins.Popup.Contracts;
using TelleTix.Pages;
using TelleTix.Controls;
using App.Core.Controls;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using System;

namespace TelleTix.Core.Popup
{
    public class PickerPage<T> : PopupPage
        where T : DataTemplate, new()
    {
        #region Constructors

        public PickerPage(PickerPageModel model)
        {
            Padding = new Thickness(0, 0);
            // Semi-transparent black that dims the page behind the popup.
            BackgroundColor = Color.FromHex("#66000000");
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

            TapGestureRecognizer closeRec = new TapGestureRecognizer
            {
                Command = new Command(async () => await BackgroundClose().ConfigureAwait(false))
            };

            close.GestureRecognizers.Add(closeRec);

            Label titleLabel = new Label
            {
                LineBreakMode = GuiHelper.Styling.TailTrunctionLineBreakMode,
                FontSize = 18,
                FontFamily = Styling.FontFamily,
                TextColor = GuiHelper.Colors.TextColor,
                Text = model.Title,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center
            };

            // Built before the BindingContext is set; its bindings resolve once the model is
            // assigned at the end of the constructor.
            View content = CreateContent();
            VerticalStack wst = new VerticalStack
            {
                new HorizontalStack(titleLabel, close) { Margin = new Thickness(20, 0) },
                content
            };
            wst.SetSpacing(20);

            Content = new Frame
            {
                Padding = new Thickness(0, 20),
                Content = wst,
                HasShadow = false,
                CornerRadius = 20,
                BackgroundColor = Colors.LayoutBackgroundColor,
                IsClippedToBounds = true,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = Device.Idiom == TargetIdiom.Phone ? new Thickness(20, 20) : new Thickness(40, 40)
            };

            BindingContext = model;
            // Runs when the page is built, not when it actually appears on screen.
            model.OnViewAppearing();
        }
        #endregion

        #region Methods

        private View CreateContent()
        {
            // Builds the list with the shared Dts template and PageBase's caching strategy.
            ListView listview = ListPageBase.CreateList(PageBase.ListViewRecycle, Dts);
            // Any selection closes the picker without animation; this handler does not read the
            // selected item.
            listview.ItemSelected += async (sender, e) =>
            {
                await BackgroundClose(false).ConfigureAwait(false);
            };

            VerticalStack contentStack = new VerticalStack
                {
                ListPageBase.CreateSearchBar(),
                new MultiContentView(listview, new EmptyView(250))
                {
                    VerticalOptions = LayoutOptions.FillAndExpand
                }
            };

            contentStack.VerticalOptions = LayoutOptions.FillAndExpand;
            return contentStack;
        }

        /// <summary>
        /// Removes only this page, unlike BottomSheetPage.CloseAllPopup, which clears the whole
        /// stack.
        /// </summary>
        protected async Task BackgroundClose(bool animate = true)
        {
            await Resolver.Resolve<IPopupNavigation>().RemovePageAsync(this, animate).ConfigureAwait(false);
        }
        #endregion

        #region Members

        /// <summary>
        /// One template instance for each closed type T, shared by all picker pages of that type.
        /// </summary>
        protected static readonly T Dts = new T();
        #endregion
    }
}
