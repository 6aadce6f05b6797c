/*
 * Renders every Xamarin.Forms Button on Android with a text colour that follows its enabled state.
 * That colour is the element's text colour, or the native default when none is set, drawn at half
 * alpha while disabled. Colours are applied when the element attaches and again whenever IsEnabled
 * changes.
 */
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using TelleTix.Core;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ButtonRenderer = Xamarin.Forms.Platform.Android.FastRenderers.ButtonRenderer;
using Color = Xamarin.Forms.Color;

[assembly: ExportRenderer( typeof( Button ), typeof( TelleTix.Renderers.MyButtonRenderer ) )]

namespace TelleTix.Renderers
{
	public class MyButtonRenderer : ButtonRenderer
	{
		protected override void OnElementChanged ( ElementChangedEventArgs<Button> args )
		{
			base.OnElementChanged( args );
			if ( Control != null ) SetColors();
		}

		protected override void OnElementPropertyChanged ( object sender, PropertyChangedEventArgs e )
		{
			base.OnElementPropertyChanged( sender, e );

			if ( e.PropertyName == Button.IsEnabledProperty.PropertyName )
				SetColors();
		}

		private int? _defaultTextColor;

		private void SetColors()
		{
			// The native default is captured once, on the first call before any colour is set, so
			// later calls never read back a dimmed colour.
			if ( _defaultTextColor == null ) _defaultTextColor = CurrentTextColor;
			var color = Element.TextColor.IsDefault
				? new Android.Graphics.Color( _defaultTextColor.Value ).ToColor()
				: Element.TextColor;
			SetTextColor( Element.IsEnabled
				? color.ToAndroid()
				: color.MultiplyAlpha( 0.5 ).ToAndroid() );
		}
	}
}
