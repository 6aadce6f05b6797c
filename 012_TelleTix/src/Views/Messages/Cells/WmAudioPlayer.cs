/*
 * Builds a small audio player: a round play button next to a progress bar that fills the remaining
 * width. Both bind by string path to the current binding context. PlayProgress drives the bar,
 * ControlImage supplies the button icon, and PlayCommand runs on tap.
 */
using App.Controls;
using App.Core;
using App.Core.Controls;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.Views.Messages.Cells
{
    public class WmAudioPlayer : ContentView
    {
        public WmAudioPlayer()
        {
            var progress = new ProgressBar
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(10, 0)
            };
            // ProgressBar expects a value from 0 to 1.
            progress.SetBinding(ProgressBar.ProgressProperty, "PlayProgress");
            
            // The string path becomes an ImageSource through the implicit conversion in
            // Xamarin.Forms. It is shown until the ControlImage binding supplies a value.
            var playBtn = CreateBtn("assets/all/icons/icons_media_play.png");
            playBtn.SetBinding(RoundBtn.SourceProperty, "ControlImage");
            playBtn.SetBinding(TappableRoundBtn.CommandProperty, "PlayCommand");

            Content = new HorizontalStack(playBtn, progress);
        }

        /// <summary>
        /// Creates a square button, 40 units on each side.
        /// </summary>
        private static SimpleImageButton CreateBtn(ImageSource image)
        {
            var size = 40;
            return new SimpleImageButton(size, size) { Source = image };
        }
    }
}
