/*
 * Holds small control subclasses that fix shared styling in their constructors. The three
 * list-item labels each force a line height of 1. The hint button builds a rounded, vertically
 * centred button coloured from the app theme.
 */
using App.Controls;
using App.Core;
using TelleTix.Cells;
using TelleTix.Core.Theming;
using static TelleTix.GuiHelper;
using TelleTix.Pages;
using Xamarin.Forms;
using Xamarin.CommunityToolkit.Markup;

namespace TelleTix.Views
    {
    public class TelleTixListItemTitleLabel : ListItemTitleLabel
        {
        public TelleTixListItemTitleLabel()
            {
            LineHeight = 1;
            }
        }
    public class TelleTixListItemDetailLabel : ListItemDetailLabel
        {
        public TelleTixListItemDetailLabel()
            {
            LineHeight = 1;
            }
        }

    public class TelleTixListItemDateLabel : ListItemDateLabel
        {
        public TelleTixListItemDateLabel() : base()
            {
            LineHeight = 1;
            }
        }

    public class TelleTixHintImageButton : TappableRoundBtn
        {
        /// <summary>
        /// By default the button is as tall as a form input and its image is half that, so an input
        /// height of 40 gives a 40-unit button holding a 20-unit image.
        /// </summary>
        public TelleTixHintImageButton()
            : this(Styling.FormInputHeight, Styling.FormInputHeight / 2)
            {
            }
        public TelleTixHintImageButton(double btnSize, double imgSize) : base(btnSize, imgSize)
            {
            CornerRadius = 10;
            BtnBackgroundColor = Colors.GetAppSpecific().FormHintButtonBackground;
            VerticalOptions = LayoutOptions.Center;
            }
        }
    }
