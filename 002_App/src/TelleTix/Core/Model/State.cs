/*
 * Two states; Running is 0, so default(State) is Running.
 */
namespace TelleTix.Core.Model {
    using Xamarin.Forms;

    public enum State {
        Running,
        Sleep
    }
}
