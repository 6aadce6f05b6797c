/*
 * Swipe view whose left items run once a drag passes 100 and then close, and which runs a bindable
 * command from its right-swipe callback while enabled.
 */
using Xamarin.Forms;
using Command = Xamarin.Forms.Command;
using View = Android.Views.View;

namespace TelleTix.Pages
{
    public class MySwipeView : SwipeView, ISwipeCallBack
    {

        /// <summary>
        /// Backing store for Command so it can be bound; it defaults to null.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(System.Windows.Input.ICommand), typeof(MySwipeView), default(System.Windows.Input.ICommand));

        public MySwipeView()
        {
            var defaultThreshold = 100;
            // In Execute mode, passing this threshold runs the left items without a reveal step.
            Threshold = defaultThreshold;
            LeftItems.Mode = SwipeMode.Execute;
            LeftItems.SwipeBehaviorOnInvoked = SwipeBehaviorOnInvoked.Close; 
            
            Xamarin.Forms.PlatformConfiguration.iOSSpecific.SwipeView.SetSwipeTransitionMode(this, Xamarin.Forms.PlatformConfiguration.iOSSpecific.SwipeTransitionMode.Drag);
            
            
            Xamarin.Forms.PlatformConfiguration.AndroidSpecific.SwipeView.SetSwipeTransitionMode(this, Xamarin.Forms.PlatformConfiguration.AndroidSpecific.SwipeTransitionMode.Drag);
        }


        public System.Windows.Input.ICommand Command
        {
            get => (System.Windows.Input.ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }
        /// <summary>
        /// Added items share the execute-and-close settings made in the constructor.
        /// </summary>
        protected void AddItem(SwipeItemView item)
        {
            LeftItems.Add(item);
        }

        public void OnLeftSwipe()
        {


        }

        public void OnRightSwipe()
        {
            // A disabled view ignores the swipe; a null Command is skipped and no parameter is
            // passed.
            if (IsEnabled)
            {
                Command?.Execute(null);
            }
        }
    }
}
