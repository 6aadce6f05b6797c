/*
 * Draws a NoPaddingAutoSizeLabel on Android as a single line, shrunk to fit the view's width and
 * sized to the tight bounds of its glyphs, with font padding removed. A separate Paint holds the
 * font and a binary-searched text size. UpdateTextSize sets that size and refreshes mBounds.
 * OnMeasure turns mBounds into the view's size, and OnDraw uses it to place the text.
 */
using Android.Content;
using Android.Graphics;
using TelleTix.Controls.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using LabelRenderer = Xamarin.Forms.Platform.Android.FastRenderers.LabelRenderer;
using Color = Android.Graphics.Color;
using Rect = Android.Graphics.Rect;

[assembly: ExportRenderer( typeof( TelleTix.Pages.NoPaddingAutoSizeLabel ), typeof( TelleTix.Renderers.NoPaddingAutoSizeLabelRenderer ) )]

namespace TelleTix.Renderers
{
	public class NoPaddingAutoSizeLabelRenderer : LabelRenderer
	{
		private const float Threshold = 0.5f;
		private readonly Rect mBounds = new Rect();

		private Paint _paint;

		public NoPaddingAutoSizeLabelRenderer( Context context ) : base( context ) { }

		protected override void OnElementChanged( ElementChangedEventArgs<Label> e )
		{
			base.OnElementChanged( e );

			Control?.SetLines( 1 );
			Control?.SetIncludeFontPadding( false );

			if ( Element?.Font != null )
				paint.SetTypeface( Element.Font.ToTypeface() );

			paint.AntiAlias = true;
		}

		private Paint paint => _paint ?? ( _paint = new Paint { TextSize = Paint.TextSize } );

		protected override void OnDraw( Canvas canvas )
		{
			UpdateTextSize( Width );

			int left = mBounds.Left, bottom = mBounds.Bottom;
			// Moving the bounds to the origin makes Bottom equal the glyph height. Drawing at x =
			// -left with baseline height - bottom puts the glyphs' top-left on the view's corner.
			mBounds.Offset( -mBounds.Left, -mBounds.Top );

			paint.Color = new Color( CurrentTextColor );
			canvas?.DrawText( Text, -left, mBounds.Bottom - bottom, paint );
		}

		protected override void OnLayout( bool changed, int left, int top, int right, int bottom )
		{
			UpdateTextSize( Width );
			base.OnLayout( changed, left, top, right, bottom );
		}

		private void UpdateTextSize( int width )
		{
			// A zero width means layout has not happened yet, so the last size and bounds are
			// kept.
			if ( width == 0 )
				return;

			float textSize = Context.ToPixels( Element.FontSize );
			float high = textSize, low = 1f;
			// Halves the range between 1 and the element's font size in pixels until it is within
			// Threshold. For example, 20 px text that is too wide at 10.5 but fits at 10 narrows
			// towards 10. The paint keeps the last size tried.
			while ( high - low > Threshold )
			{
				float size = ( low + high ) / 2f;
				paint.TextSize = size;
				if ( paint.MeasureText( Text ) >= width )
					high = size;
				else
					low = size;
			}

			calculateTextParams();
		}

		protected override void OnMeasure( int widthMeasureSpec, int heightMeasureSpec )
		{
			int width = MeasureSpec.GetSize( widthMeasureSpec );

			base.OnMeasure( widthMeasureSpec, heightMeasureSpec );

			UpdateTextSize( width );

			SetMeasuredDimension( mBounds.Width() + 1, mBounds.Height() + 1 );
		}

		private void calculateTextParams()
		{
			string text = Text;

			int textLength = text?.Length ?? 0;

			paint.GetTextBounds( text, 0, textLength, mBounds );

			// Empty text gets bounds of zero width.
			if ( textLength == 0 )
				mBounds.Right = mBounds.Left;
		}
	}
}
