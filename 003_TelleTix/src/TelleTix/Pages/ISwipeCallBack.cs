using Acr.UserDialogs;
using TelleTix.ViewModels;
using Xamarin.Forms;

namespace TelleTix.Pages
{
	// Required as need to call methods directly and internal classes cannot be passed as parameters from App.Core to App.Android at the required stage. The alternative here would be to place these items into interfaces but there would be an abundance of them.
    public interface ISwipeCallBack
    {
        void OnLeftSwipe();

        void OnRightSwipe();
	}
}
