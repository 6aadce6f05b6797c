/*
 * A rectangle drawable that paints only a one-pixel outline in the given colour, used behind entry
 * controls.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;

namespace TelleTix.Renderers
{
	public class InputBackgroundDrawable : ShapeDrawable
	{
		public InputBackgroundDrawable( Color c ) : base( new RectShape() )
		{
			Paint.SetStyle( Android.Graphics.Paint.Style.Stroke );
			Paint.StrokeWidth = 1;
			Paint.Color = c;
		}
	}
}
