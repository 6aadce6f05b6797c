/*
 * Lays out the counterparty details part as a two-column grid, with the icon in the first column
 * and the nick above the WMID in the second. The formatted hint sits below the grid. Every value
 * comes from bindings to the part's properties.
 */
namespace TelleTix.Controls.Views.FormFields
{
	using global::App.Controls;
	using global::App.Core.Controls;

	using TelleTix.Cells;
	using TelleTix.Controls.Models.FormFields;
	using TelleTix.Converters;
	using static TelleTix.GuiHelper;

	using Xamarin.Forms;

	public class CorrDetailsFieldView : FieldViewBase
	{
		public CorrDetailsFieldView()
		{
			var img = new TextFieldImage(Styling.ListItemImageSize, nameof(CorrDetailsField.Source));

			var lbl = CreateLabel();
			lbl.FontFamily = TelleTixFonts.FontFamilyBold;
			lbl.SetBinding(Label.TextProperty, nameof(CorrDetailsField.Nick));
			// The bold nick label is hidden whenever the nick is empty, so only the WMID line
			// shows.
			lbl.SetBinding(IsVisibleProperty, nameof(CorrDetailsField.Nick), converter: InstancedValueConverter<NotEmptyConverter>.Instance);

			var lblWmid = new Label
			{
				FontSize = Styling.FormTextSize,
				TextColor = Colors.TextColor
			};

			// A WMID value such as 123 is displayed as "WMID: 123".
			lblWmid.SetBinding(Label.TextProperty, nameof(CorrDetailsField.Wmid), stringFormat: "WMID: {0}");

			var vs = new VerticalStack(lbl, lblWmid);

			var cg = new CompressedGrid();

			// The first column takes the remaining width and holds the image. The second sizes to
			// the text stack.
			cg.RowDefinitions.Add(new RowDefinition {Height = new GridLength(1, GridUnitType.Star)});
			cg.ColumnDefinitions.Add(new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)});
			cg.ColumnDefinitions.Add(new ColumnDefinition {Width = new GridLength(1, GridUnitType.Auto)});
			cg.Add(img, 0, 0);
			cg.Add(vs, 1, 0);

			this.Children.Add(cg);

			// The hint is added after the grid, so it spans the full width beneath both columns.
			this.Children.Add(CreateFormattableHint());
		}
	}
}
