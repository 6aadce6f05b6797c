/*
 * Defines three detail-field cells on a generic base that takes the label type, the bindable
 * property that carries the detail content, and a margin. All three share the same left margin and
 * a bold title font, and differ in detail label type, bound property and detail font.
 */
using Xamarin.Forms;
using TelleTix.Views;
using TelleTix.Pages;
using TelleTix.Controls;

namespace TelleTix.Cells
{
    public class TelleTixDetailsFieldViewCell : TelleTixDetailsFieldViewCellBase<Label>
    {
        /// <summary>
        /// Computed on each read from the current styling; with an image size of 48 it is 78.
        /// </summary>
        public static  double TelleTixLeftMargin => 30+GuiHelper.Styling.ListItemImageSize;
        public TelleTixDetailsFieldViewCell() :base(Label.FormattedTextProperty, new Thickness(TelleTixLeftMargin,10, 20, 10))
        {
            _title.FontFamily = TelleTixFonts.FontFamilyBold;
            _detail.LineHeight = 1;
            _detail.FontFamily = GuiHelper.Styling.FontFamily;
        }
    }

    public class TelleTixDetailsFieldWithMarkupViewCell: TelleTixDetailsFieldViewCellBase<AllTagsMessageMarkupLabel>
    {
        public TelleTixDetailsFieldWithMarkupViewCell() : base(ParseableTextLabel.SourceTextProperty, new Thickness(TelleTixDetailsFieldViewCell.TelleTixLeftMargin, 10, 20, 10))
        {
            _title.FontFamily = TelleTixFonts.FontFamilyBold;
            _detail.LineHeight = 1;
            // The markup cell sets the detail font family to null, while the other two set
            // GuiHelper.Styling.FontFamily.
            _detail.FontFamily = null;
        }
    }

    public class TelleTixDetailsFieldHtmlViewCell : TelleTixDetailsFieldViewCellBase<MyHtmlLabel>
    {
        public TelleTixDetailsFieldHtmlViewCell() : base(Label.TextProperty, new Thickness(TelleTixDetailsFieldViewCell.TelleTixLeftMargin, 10, 20, 10))
        {
            _title.FontFamily= TelleTixFonts.FontFamilyBold;
            _detail.FontFamily = GuiHelper.Styling.FontFamily;
        }
    }
}
