/*
 * Two binding converters decide how a list item image is drawn from its ImageSource. One returns a
 * circle transformation list and the other an aspect mode, and both react to class markers tested
 * with HasClass.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Api.Core;
using FFImageLoading.Transformations;
using FFImageLoading.Work;
using App.Core.Fonts;
using Xamarin.Forms;

namespace TelleTix.Converters
{
	public class ListItemImageTransformationConverter : InstancedValueConverter<ListItemImageTransformationConverter>
	{
		public const string CircleClass = "circle-transform";
		
		/// <summary>
		/// One shared list is returned for every circular match, so all bindings receive the same
		/// instance.
		/// </summary>
		public static readonly List<ITransformation> Circle = new List<ITransformation> { new CircleTransformation() };

		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value == null)
				return null;
			
			if(value is ImageSource imageSource && imageSource.HasClass(CircleClass))
				return Circle;

			// Only URI sources can be checked for an avatar address; other source types without
			// the class marker get no transformation.
			if(!(value is UriImageSource uriSource))
				return null;

			if (SharedApiUriHelper.IsAvatarUrl(uriSource.Uri))
				return Circle;

			return null;
		}
	}
	
	public class ListItemImageAspectConverter : InstancedValueConverter<ListItemImageAspectConverter>
	{
		public const string AspectFillClass = "aspect-fill";

		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if(value is ImageSource imageSource && imageSource.HasClass(AspectFillClass))
				return Aspect.AspectFill;

			// Any value without the aspect-fill marker, null included, gets AspectFit.
			return Aspect.AspectFit;
		}
	}
}
