/*
 * Builds a list cell around a PurseCardGrid whose tap runs the item's NavigateCommand with the
 * item itself, and gives subclasses SetTransform to fade or hide the card.
 */
using TelleTix.Controls;
using TelleTix.Converters;
using Xamarin.Forms;

namespace TelleTix.Cells
{
    public class PurseListItemCell : NavigatableListItemCell
    {
        private readonly View _inner;

        public PurseListItemCell()
            : base()
        {
            var innerCell = new PurseCardGrid();

            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, "NavigateCommand");
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
            innerCell.GestureRecognizers.Add(tapGestureRecognizer);

            // The frame's own margin of 10 is cleared here and replaced by the wrapper's padding
            // of 10.
            _inner = innerCell;
            innerCell.Margin = 0;
            var borderedContentView = new ContentView()
            {
                Padding = 10,
                Content = innerCell
            };

            base.SetView(borderedContentView);
        }

        protected double CurrentScale;

        /// <summary>
        /// Acts only when scale differs from CurrentScale, so a repeated scale with a new opacity
        /// is ignored; since CurrentScale starts at 0, a first call with scale 0 does nothing.
        /// Opacity below 0.3 hides the card outright: scale 0.9 with opacity 0.2 sets IsVisible
        /// false and opacity 0.
        /// </summary>
        protected void SetTransform(double trY, double scale, double opacity)
        {
            if (CurrentScale != scale)
            {
                CurrentScale = scale;
                if (opacity < 0.3)
                {
                    opacity = 0;
                    _inner.IsVisible = false;
                }
                else
                {
                    _inner.IsVisible = true;
                }
                _inner.Opacity = opacity;
            }
        }
    }
}
