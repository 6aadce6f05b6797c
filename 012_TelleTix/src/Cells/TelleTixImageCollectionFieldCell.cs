/*
 * Shows the items of an ImageCollectionField as a wrapping flex layout of small rounded image
 * tiles, each of which runs its item's Command when tapped. The cell rebuilds every tile when its
 * binding context changes. It rebuilds them again whenever the bound Items collection raises
 * CollectionChanged, and _observedItems keeps a single subscription at a time.
 */
using App.Extensions;
using App.Core.Controls;
using App.Services;
using System;
using System.Collections.Specialized;
using TelleTix.Cells;
using TelleTix.Controls;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.DetailsFields;
using Xamarin.Forms;

namespace TelleTix.Cells
{
    public class TelleTixImageCollectionFieldCell : NavigatableListItemCell
    {
        readonly MyFlexLayout _flex;
        /// <summary>
        /// Null whenever no ImageCollectionField is bound, so the unsubscribe step can skip it.
        /// </summary>
        INotifyCollectionChanged _observedItems;

        private ImageCollectionField ViewModel => BindingContext as ImageCollectionField;


        public TelleTixImageCollectionFieldCell()
        {
            _flex = new MyFlexLayout
            {
                Padding = new Thickness(20, 10),
                Wrap = FlexWrap.Wrap,
                JustifyContent = FlexJustify.Start,
                AlignItems = FlexAlignItems.Start,
                AlignContent = FlexAlignContent.Start,
            };

            SetView(_flex);

        }
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Unsubscribing first keeps a reused cell from rebuilding when the collection of a
            // former context changes.
            if (_observedItems != null) _observedItems.CollectionChanged -= Fields_CollectionChanged;
            _observedItems = null;
            if (ViewModel == null) return;

            UpdateFormFields();

            // The handler is moved from the previous Items collection to the current one on
            // every context change.
            _observedItems = ViewModel.Items;
            _observedItems.CollectionChanged += Fields_CollectionChanged;
        }

        void Fields_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateFormFields();
        }

        void UpdateFormFields()
        {
            // Rebuilds from scratch on every kind of change, whether add, remove or reset, instead
            // of applying the event's delta. With no view model the layout stays empty.
            _flex.Children.Clear();
            if (ViewModel == null) return;

            foreach (var item in ViewModel.Items)
            {
                var row = new HintButtonsRowItem { BindingContext = item };
                _flex.Children.Add(row);
            }
        }

        class HintButtonsRowItem : global::App.Controls.ChatFrame
        {
            public HintButtonsRowItem()
            {
                // Tiles are square, 75 units per side, and the right and bottom margins of 5 make
                // the gaps between wrapped tiles.
                int ImagesHeight = 75;
                Padding = 0;
                BackgroundColor = GuiHelper.Colors.LayoutBackgroundColor;
                Margin = new Thickness(0, 0, 5, 5);

                HasShadow = false;
                CornerRadius = 5;

                var link = new MyCachedImage() { WidthRequest = ImagesHeight, HeightRequest = ImagesHeight, RetryCount = 1, Aspect = Aspect.AspectFill, RetryDelay = 250, CacheDuration = TimeSpan.FromDays(1) };
                link.SetBinding(MyCachedImage.SourceProperty, nameof(ImageCollectionField.ImageCollectionItem.ImagePath));

                var gr = new TapGestureRecognizer();
                // The tile's context is the item, so this binds the item's Command, and a tap
                // anywhere on the tile runs it.
                gr.SetBinding(TapGestureRecognizer.CommandProperty, nameof(ImageCollectionField.ImageCollectionItem.Command));
                GestureRecognizers.Add(gr);

                Content = link;
            }
        }
    }
}
