/*
 * Base page that lays out tiles in a vertical grid whose column count and tile width follow the
 * page width. The collection view is captured when the base creates it and laid out at once; each
 * later size allocation recomputes the layout, but only when the usable width has changed.
 * Subclasses supply a tile template sized to the computed width.
 */
using App.Utils;
using TelleTix.Cells;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.ViewModels;
using Xamarin.Forms;

namespace TelleTix.Views.Megaseller
{
    public abstract class MegasellerPage<TileT, ListT> : TilePage<TileT, ListT, TelleTixGroupHeaderView>
        where TileT : DataTemplate, new()
        where ListT : DataTemplate, new()
    {

        private int _prevWidth;
        private CollectionView _cv;
        /// <summary>
        /// Receives the computed tile width in units; called again on each width change.
        /// </summary>
        protected abstract DataTemplate CreateTemplate(int width);

        void UpdateTileLayoutSizes(bool force = false)
        {
            if (_cv != null)
            {
                // couple of views take up margin around, we have to take margins into account
                var contentViewMargins = _cv.Margin.Left * 2;
                // Inside a flyout the width comes from the Detail page, so the flyout menu is not
                // counted.
                Page root = Application.Current.MainPage;
                if (root is FlyoutPage flyout)
                {
                    root = flyout.Detail;
                }
                int width = (int)(root.Width - contentViewMargins );
                // The cached width skips rebuilding the layout and template when nothing changed.
                if (!force && _prevWidth == width)
                {
                    //no changed recalculations are needed
                    return;
                }

                const int itemMargin = 20;

                var pre = 150 + itemMargin;
                // Each column needs 150 plus a margin of 20; for example a width of 1000 gives 5
                // columns, rest 900 and tile width 180.
                var div = width / pre;

                // Below 170 no column fits, so the current layout is left as it is and the width
                // is not cached, so the next call tries again.
                if (div == 0)
                {
                    return;
                }

                var rest = width - itemMargin * (div);
                _cv.ItemsLayout = new GridItemsLayout(div, ItemsLayoutOrientation.Vertical);

                int itemWidth = rest / div;

                var template = CreateTemplate(itemWidth);

                _cv.ItemTemplate = template;
                _prevWidth = width;
            }
        }

        protected override CollectionView CreateCollectionView()
        {
            var retorno = base.CreateCollectionView();
            _cv = retorno;
            // Forced because the cached width may already match while this new view has no layout
            // yet.
            UpdateTileLayoutSizes(true);
            retorno.ItemSizingStrategy = ItemSizingStrategy.MeasureAllItems;
            return retorno;
        }

        protected override void UpdateContentView(bool force = false)
        {
            base.UpdateContentView(force);
            // Tile mode uses a horizontal margin of 8; list mode uses the list margin.
            _search.Margin = (ViewModel?.TilesEnabled ?? false) ? new Thickness(8, GuiHelper.Styling.ListVerticalMargin)
                : new Thickness(GuiHelper.Styling.ListHorizontalMargin, GuiHelper.Styling.ListVerticalMargin);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            UpdateTileLayoutSizes();
        }
    }
}
