/*
 * Square image cached for one day whose source, transformations and aspect all bind to the same
 * path, the last two through converters. An error command is bound only when a path for it is
 * given.
 */
using System;
using Xamarin.Forms;
using TelleTix.Converters;

namespace TelleTix.Cells
{
	public class TextFieldImage : Controls.MyCachedImage
	{
		public TextFieldImage(double size, string binding, string imgLoadErrCmd = null): base()
		{
			VerticalOptions = LayoutOptions.Center;
			HeightRequest = size;
			WidthRequest = size;
			CacheDuration = TimeSpan.FromDays(1);
			this.SetBinding(SourceProperty, binding);

			if (!string.IsNullOrEmpty(imgLoadErrCmd))
			{
				this.SetBinding(ErrorCommandProperty, imgLoadErrCmd);
			}

			this.SetBinding(TransformationsProperty, binding, converter: InstancedValueConverter<ListItemImageTransformationConverter>.Instance);
			this.SetBinding(AspectProperty, binding, converter: InstancedValueConverter<ListItemImageAspectConverter>.Instance);
		}
	}
}
