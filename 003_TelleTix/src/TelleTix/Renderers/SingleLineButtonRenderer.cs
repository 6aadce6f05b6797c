/*
 * Keeps a SingleLineButton's text on Android to one line and ends overflowing text with an
 * ellipsis; both are set after the base renderer attaches the element.
 */
using Android.Content;
using Android.Text;
using TelleTix.Controls.Views.FormFields;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ButtonRenderer = Xamarin.Forms.Platform.Android.FastRenderers.ButtonRenderer;

[assembly: ExportRenderer( typeof( SingleLineButton ), typeof( TelleTix.Renderers.SingleLineButtonRenderer ) )]

namespace TelleTix.Renderers
{
	public class SingleLineButtonRenderer : ButtonRenderer
	{
		public SingleLineButtonRenderer( Context context ) : base( context ) { }

		protected override void OnElementChanged(ElementChangedEventArgs<Button> e)
		{
			base.OnElementChanged (e);
			Ellipsize = TextUtils.TruncateAt.End;
			SetMaxLines (1);
		}
	}
}
