using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace App.Core.Fonts
{
	/// <summary>
	/// An icon drawn from a glyph of an icon font, as the app's font helpers build them.
	/// </summary>
	public class MyFontImageSource : FontImageSource
	{
		/// <summary>
		/// The icon as a PNG stream, for the places that take stream sources; the platform's
		/// IFontImageRenderer draws the glyph each time the stream is asked for.
		/// </summary>
		public StreamImageSource AsStreamImageSource()
		{
			return new StreamImageSource { Stream = ct => DependencyService.Get<IFontImageRenderer>().RenderAsync(this, ct) };
		}
	}

	/// <summary>
	/// Draws a font glyph, in its colour and size, into a PNG; only the platform can draw text.
	/// </summary>
	public interface IFontImageRenderer
	{
		Task<Stream> RenderAsync(FontImageSource source, CancellationToken ct);
	}
}
