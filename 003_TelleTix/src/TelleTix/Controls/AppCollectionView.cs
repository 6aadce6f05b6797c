/*
 * Vertical collection view with selection turned off. It binds its items to a context property,
 * Items by default, and hides itself while the context's IsListEmpty is true.
 */
using TelleTix.Converters;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.Controls
{
    public class AppCollectionView : CollectionView
    {
        public AppCollectionView(DataTemplate dt) : this(dt, nameof(TelleTix.ViewModels.ListViewModelBase<object>.Items))
        { }
        public AppCollectionView(DataTemplate dt, string itemSourceName)
        {
            SelectionMode = SelectionMode.None;
            // Every item is measured, so rows of different heights lay out individually.
            // KeepItemsInView holds the visible items in place when the source changes.
            ItemSizingStrategy = ItemSizingStrategy.MeasureAllItems;
            ItemsUpdatingScrollMode = ItemsUpdatingScrollMode.KeepItemsInView;
            this.SetBinding(IsVisibleProperty, nameof(TelleTix.ViewModels.ListViewModelBase.IsListEmpty), converter: NotConverter.Instance);
            this.SetBinding(ItemsSourceProperty, itemSourceName);
            ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical);
            ItemTemplate = dt;
        }
    }
}
