/*
 * A single call that returns the status bar height as an int.
 */
namespace TelleTix.Core {
    public interface IStatusBar {
        int GetHeight();
    }
}
