using System;
using System.Windows.Input;

using Xamarin.Forms;
using Xamarin.Essentials;

namespace TelleTix.Cells
{
    /// <summary>
    /// A very important class, all cell implementation inherit from this class. It defines the right margins
    /// for all forms in which the cells appear and may create various kind of notification cells.
    /// </summary>
    public abstract class TappableViewCell : ViewCell
    {
        /// <summary>
        /// Set all cell margins
        /// </summary>
        public const int HorizontalMargin = 10;
        public const int ImageHorizontalMargin = 10;
        public const int VerticalMargin = 10;

        /// <summary>
        /// The default image margin in case of list layouts.
        /// </summary>
        public static readonly Thickness ListImageMargin = new Thickness(0, 0, HorizontalMargin, 0);

        /// <summary>
        /// Set the default grid layout inner margin 
        /// </summary>
        public static readonly Thickness GridPadding = new Thickness(HorizontalMargin, VerticalMargin);
        /// <summary>
        /// Keeps the horizontal margin but uses a vertical padding of 2 instead of VerticalMargin
        /// (10).
        /// </summary>
        public static readonly Thickness GridNoVerticalPadding = new Thickness(HorizontalMargin, 2);

        /// <summary>
        /// Set the ImageCacheDuration to one day, so that cached images are renewed when older
        /// that this threshold.
        /// </summary>
        public static readonly TimeSpan ImageCacheDuration = TimeSpan.FromDays(1);


        /// <summary>
        /// It is important that the bindable property names be the same, because bindings are relayed to the actual View property
        ///
        /// see https://github.com/xamarin/Xamarin.Forms/blob/master/Xamarin.Forms.Core/ViewCell.cs
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create("Command", typeof(ICommand), typeof(ViewCell), null, BindingMode.OneWay);

        /// <summary>
        /// Gets or sets the command.
        /// </summary>
        /// <value>The command.</value>
        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        /// <summary>
        /// We do not use "Command" because it will activate the selected row background (even using CellAppearanceDrawing).
        /// It relies on InputTransparent being false, but it should be false to support Copy&amp;Paste which is not frequently used anyway
        ///
        /// https://forums.xamarin.com/discussion/86490/how-to-know-listview-touch-event-cell-available-callback#latest
        ///
        /// Use TapGestureRecognizer for tvOS (Apple TV) and future extensibility
        ///
        /// We also assume that changing command doesn't affect the created widget
        /// </summary>
        protected void SetView(View view)
        {
            // A null view gets no recognizer and still clears View.
            if (view != null)
            {
                TapGestureRecognizer recognizer = new TapGestureRecognizer { Command = new Command(() =>
                {
                    // Taps are ignored while the main activity reports a running action mode, so
                    // selecting rows does not also open them. If the current activity is anything
                    // other than AppMainActivity, the command runs as usual.
                    if (Xamarin.Essentials.Platform.CurrentActivity is AppMainActivity mainActivity && mainActivity.ActionModeRunning)
                    {
                        // Don't pop the view.
                        return;
                    }
                    // Command is read when the tap happens, not when the recognizer is built, so a
                    // later binding change takes effect. A null command makes the tap do nothing.
                    // The cell's BindingContext is passed as the parameter.
                    Command?.Execute(BindingContext);
                })
                };
                // Each call adds another recognizer, so pass a given view only once, or a single
                // tap runs the command once per call.
                view.GestureRecognizers.Add(recognizer);
            }

            View = view;
        }

        /// <summary>
        /// Gets the default notification layout - a greenish box with a white line of text.
        /// </summary>
        /// <returns>The notifcation layout.</returns>
        /// <param name="text">Text.</param>
        protected static Frame CreateNotifcationLayout(string text)
        {
            return new NotificationLayout(text);
        }

        /// <summary>
        /// Gets the default notification layout - a greenish box with a white line of text.
        /// </summary>
        /// <returns>The notifcation layout.</returns>
        /// <param name="text">Text.</param>
        protected static Frame CreateNotifcationLayout(string text, Xamarin.Forms.Color background)
        {
            // Same box as the single-argument overload, but with a caller-chosen background
            // colour.
            return new NotificationLayout(text, background);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TappableViewCell"/> class.
        ///
        /// Never create an instance of this class
        /// </summary>
        protected TappableViewCell()
        {
        }
    }
}
