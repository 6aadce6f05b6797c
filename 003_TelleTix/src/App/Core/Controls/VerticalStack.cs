using System.Collections;
using System.Collections.Generic;
using Xamarin.Forms;

namespace App.Core.Controls
{
	/// <summary>
	/// A vertical stack built from its children in the order given. Its children sit without gaps
	/// until SetSpacing or SetLegacySpacing gives it some.
	/// </summary>
	public class VerticalStack : StackLayout, IEnumerable<View>
	{
		public VerticalStack(params View[] children)
		{
			Orientation = StackOrientation.Vertical;
			Spacing = 0;
			foreach (var child in children)
			{
				Children.Add(child);
			}
		}

		public void Add(View view)
		{
			Children.Add(view);
		}

		public IEnumerator<View> GetEnumerator() => Children.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		public VerticalStack SetSpacing(double spacing)
		{
			Spacing = spacing;
			return this;
		}

		/// <summary>
		/// The gap a plain Xamarin.Forms StackLayout puts between its children (6).
		/// </summary>
		public VerticalStack SetLegacySpacing()
		{
			return SetSpacing((double)SpacingProperty.DefaultValue);
		}
	}
}
