/*
 * Draws a NoPaddingLabel on Android using only the tight bounds of its text, without font padding
 * or extra line spacing. calculateTextParams measures the current text into mBounds with the
 * label's own Paint. OnMeasure sizes the view from those bounds, and OnDraw draws the text so the
 * top of its glyphs sits on the view's top edge.
 */
using Android.Content;
using Android.Graphics;
using TelleTix.Controls.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using LabelRenderer = Xamarin.Forms.Platform.Android.FastRenderers.LabelRenderer;
using Color = Android.Graphics.Color;
using Rect = Android.Graphics.Rect;

[assembly: ExportRenderer( typeof( TelleTix.Pages.NoPaddingLabel ), typeof( TelleTix.Renderers.NoPaddingLabelRenderer ) )]

namespace TelleTix.Renderers
{
	public class NoPaddingLabelRenderer : LabelRenderer
	{
		private readonly Rect mBounds = new Rect();

		public NoPaddingLabelRenderer( Context context ) : base( context ) { }

		protected override void OnElementChanged( ElementChangedEventArgs<Label> e )
		{
			base.OnElementChanged( e );

			Control?.SetLineSpacing( 0, 1 );
			Control?.SetIncludeFontPadding( false );
		}

		protected override void OnDraw( Canvas canvas )
		{
			var text = calculateTextParams();

			int left = mBounds.Left, bottom = mBounds.Bottom;
			// The text is measured again just before this, because the offset moves mBounds to the
			// origin; the original bottom is kept to place the baseline.
			mBounds.Offset( -mBounds.Left, -mBounds.Top );

			Paint.AntiAlias = true;
			Paint.Color = new Color( CurrentTextColor );
			canvas?.DrawText( text, 0, mBounds.Bottom - bottom, Paint );
		}

		protected override void OnMeasure( int widthMeasureSpec, int heightMeasureSpec )
		{
			base.OnMeasure( widthMeasureSpec, heightMeasureSpec );

			calculateTextParams();

			SetMeasuredDimension( mBounds.Width() + 1, mBounds.Height() + 1 );
		}

		private string calculateTextParams()
		{
			string text = Text;

			int textLength = text?.Length ?? 0;

			Paint?.GetTextBounds( text, 0, textLength, mBounds );

			if ( textLength == 0 )
				mBounds.Right = mBounds.Left;
			return text;
		}
	}
}
