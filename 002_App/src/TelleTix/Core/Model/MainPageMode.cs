/*
 * Main page modes; None is 0, LoginStart 1, PinLock 2 and MainPage 3.
 */
namespace TelleTix.Core.Model {
    public enum MainPageMode {
        None = 0,
        LoginStart = 1,
        PinLock = 2,
        MainPage = 3,
    }
}
