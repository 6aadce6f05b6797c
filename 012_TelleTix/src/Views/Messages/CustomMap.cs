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
        /// This accessor does not read or write OnTapProperty, so a value set through the binding
        /// is not visible here.
        /// </summary>
        public ICommand OnTap { get; set; }

        public CustomMap()
        {
        }
        public CustomMap(MapSpan region) : base(region)
        {
        }
    }
}
