using Android.Content;
using Xamarin.Forms.Platform.Android.FastRenderers;

namespace TelleTix.Renderers
{
	/// <summary>
	/// Base of the renderers of ParseableTextLabel, whose subclasses set the native text from the
	/// parsed SourceText.
	/// </summary>
	public abstract class ParsedLabelRenderer : LabelRenderer
	{
		protected ParsedLabelRenderer(Context context) : base(context)
		{
		}
	}
}
