using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace TelleTix.Views.Messages
{
    public class CustomMap : Map
    {
        /// <summary>
        /// Bindable property for the command that runs when the map is tapped.
        /// </summary>
        public static readonly BindableProperty OnTapProperty =
          BindableProperty.Create("OnTap",
                                  typeof(ICommand),
                                  typeof(CustomMap),
                                  default(ICommand));
        
        /// <summary>
        /// This accessor reads and writes OnTapProperty, so a value set through the binding
        /// is visible here.
        /// </summary>
        public ICommand OnTap
        {
            get { return (ICommand)GetValue(OnTapProperty); }
            set { SetValue(OnTapProperty, value); }
        }

        public CustomMap()
        {
        }
        public CustomMap(MapSpan region) : base(region)
        {
        }
    }
}
