/*
 * Builds a centred placeholder for an empty list: an optional themed image above an empty-state
 * label, shown only while the bound IsListEmpty is true.
 */
using App.Core.Controls;
using Xamarin.Forms;
using static TelleTix.GuiHelper;

namespace TelleTix.Pages
{
    public class EmptyView : VerticalStack
    {
        /// <summary>
        /// width sets the requested width of the image and has no effect when no image is shown.
        /// </summary>
        public EmptyView(int width = 250) : base()
        {
            VerticalOptions = LayoutOptions.CenterAndExpand;
            HorizontalOptions = LayoutOptions.Center;
            Padding = new Thickness(20, 0);

            // When no themed empty image is configured, only the label is added.
            if (Colors.EmptyImage != null)
            {
                var image = new Image
                {
                    HorizontalOptions = LayoutOptions.Center,
                    WidthRequest = width,
                    Aspect = Aspect.AspectFit,
                    Source = Colors.EmptyImage,
                    Margin = new Thickness(0, 0, 0, 30)
                };
                Add(image);
            }
            Add(new EmptyLabel());
            // Binds to IsListEmpty on the inherited BindingContext; any view model with that
            // property works.
            this.SetBinding(IsVisibleProperty, nameof(TelleTix.ViewModels.ListViewModelBase.IsListEmpty));
        }
    }
}
