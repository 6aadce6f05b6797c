/*
 * Defines three list and tile page types that differ only in the cell templates they pass to their
 * generic base pages. Each picks an item cell and a group header, and the tile pages also pick a
 * tile template and fixed tile sizing.
 */
using TelleTix.Cells;

using Xamarin.CommunityToolkit.Markup;
using TelleTix.Pages;

namespace TelleTix.Views
    {
    public class TelleTixActionsPage : ListPage<DataTemplate<TelleTixActionListItemCell>, DataTemplate<TelleTixGroupHeaderCell>>
        {
        public TelleTixActionsPage() : base()
            { }
        }

    public class TelleTixTilePage : TilePage<DataTemplate<TelleTixTileTitleOnlyTemplate>, DataTemplate<TelleTixActionListItemCell>, TelleTixGroupHeaderView>
        {
        public TelleTixTilePage() : base()
            {
            // Both tile pages use the same sizing, three tiles per row on phones with a margin of
            // 4, so they differ only in whether a tile shows its title alone or its title with
            // details.
            PhoneTileRowCount = 3;
            TileMargin = 4;
            }
        }

    public class TelleTixTileWithDetailsPage : TilePage<DataTemplate<TelleTixTileTitleDetailsTemplate>, DataTemplate<TelleTixActionListItemCell>, TelleTixGroupHeaderView>
        {
        public TelleTixTileWithDetailsPage() : base()
            {
            PhoneTileRowCount = 3;
            TileMargin = 4;
            }
        }
    }
