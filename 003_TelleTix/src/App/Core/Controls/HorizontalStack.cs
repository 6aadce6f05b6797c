using System.Collections;
using System.Collections.Generic;
using Xamarin.Forms;

namespace App.Core.Controls
{
	/// <summary>
	/// A horizontal stack built from its children in the order given. Its children sit without gaps
	/// until SetSpacing or SetLegacySpacing gives it some.
	/// </summary>
	public class HorizontalStack : StackLayout, IEnumerable<View>
	{
		public HorizontalStack(params View[] children)
		{
			Orientation = StackOrientation.Horizontal;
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

		/// <summary>
		/// Adds a child that takes the width left over (expand) or keeps its own.
		/// </summary>
		public void Add(View view, bool expand)
		{
			if (expand)
			{
				view.HorizontalOptions = LayoutOptions.FillAndExpand;
			}
			Children.Add(view);
		}

		public IEnumerator<View> GetEnumerator() => Children.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		public HorizontalStack SetSpacing(double spacing)
		{
			Spacing = spacing;
			return this;
		}

		/// <summary>
		/// The gap a plain Xamarin.Forms StackLayout puts between its children (6).
		/// </summary>
		public HorizontalStack SetLegacySpacing()
		{
			return SetSpacing((double)SpacingProperty.DefaultValue);
		}
	}
}
