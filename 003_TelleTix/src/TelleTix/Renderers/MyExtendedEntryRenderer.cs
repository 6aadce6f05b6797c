/*
 * Renders MyEntry on Android with no vertical padding and a transparent rectangle outline as its
 * background. It also tints the clear button with the placeholder colour. The border is set when
 * the element attaches and again each time focus changes.
 */
using System.ComponentModel;
using TelleTix.Core;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(TelleTix.Controls.Views.FormFields.MyEntry), typeof(TelleTix.Renderers.MyExtendedEntryRenderer))]

namespace TelleTix.Renderers
{
	public class MyExtendedEntryRenderer : EntryRenderer
	{
		private Controls.Views.FormFields.MyEntry _entry;

		public MyExtendedEntryRenderer(Android.Content.Context context)
			: base(context)
		{ }

		#pragma warning disable 618
		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);

			if ( e.PropertyName == VisualElement.IsFocusedProperty.PropertyName )
				SetBorder();
		}
		#pragma warning restore 618

		protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
		{
			base.OnElementChanged(e);

			// This is null when the new element is not a MyEntry, and SetBorder then does nothing.
			_entry = e.NewElement as Controls.Views.FormFields.MyEntry;

			Control.SetPadding( Control.PaddingLeft, 0, Control.PaddingRight, 0 );

			SetBorder();
		}

		private void SetBorder( bool? focused = null )
		{
			if ( _entry == null )
				return;

			var backgroundDr = new InputBackgroundDrawable( Color.Transparent.ToAndroid() );
			Control.Background = backgroundDr;
		}

		protected override Android.Graphics.Drawables.Drawable GetCloseButtonDrawable()
		{
			try
			{
				var cbd = base.GetCloseButtonDrawable();
				cbd.SetTint( (int) GuiHelper.Colors.PlaceholderColor.ToAndroid() );
				return cbd;
			}
			catch (System.Exception ex)
			{
				Core.Logging.Logger.Exception(this, ex);
			}

			// If the base drawable cannot be built or tinted, the error is logged and no close
			// button drawable is returned.
			return null;
		}
	}
}
