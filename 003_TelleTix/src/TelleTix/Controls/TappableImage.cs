/*
 * Cached image that runs a bindable command when tapped.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace TelleTix.Controls
{
    public class TappableImage : MyCachedImage
    {
        /// <summary>
        /// Bindable, so TapCommand can be set through a view model binding.
        /// </summary>
        public static readonly BindableProperty TapCommandProperty =
            BindableProperty.Create(nameof(TapCommand),
                typeof(ICommand),
                typeof(TappableImage));

        public ICommand TapCommand
        {
            get => (ICommand)GetValue(TapCommandProperty);
            set => SetValue(TapCommandProperty, value);
        }

        public TappableImage()
        {
            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += Gr_Tapped;
            GestureRecognizers.Add(tapGestureRecognizer);
        }
        
        private void Gr_Tapped(object sender,
                               EventArgs e)
        {
            // Runs the command with a null parameter, and does nothing when no command is set.
            TapCommand?.Execute(null);
        }
    }
}
