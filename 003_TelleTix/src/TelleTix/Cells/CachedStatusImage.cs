using Xamarin.Forms;
using TelleTix.Converters;

namespace TelleTix.Cells
{
	public class CachedStatusImage : Controls.MyCachedImage
	{
		public CachedStatusImage(double size, Xamarin.Forms.Thickness margin)
		{
			VerticalOptions = Xamarin.Forms.LayoutOptions.Center;
			WidthRequest = size;
			HeightRequest = size;
			Margin = margin;
			// Binding paths are names of DetailsListItemBase members, so renaming StatusImage there breaks
			// the binding silently instead of at compile time.
			this.SetBinding(SourceProperty, $"{nameof(TelleTix.ViewModels.DetailsListItemBase.StatusImage)}");
			// The image is hidden whenever StatusImage is null, so a cell without a status takes
			// no visible space.
			this.SetBinding(IsVisibleProperty, $"{nameof(TelleTix.ViewModels.DetailsListItemBase.StatusImage)}", converter: InstancedValueConverter<NotNullConverter>.Instance);
		}
	}
}
