/*
 * A read-only dialog outcome: an Ok flag plus a Value of type T.
 */
namespace App.Core.Dialogs {
    public interface IStandardDialogResult<T> {
        bool Ok { get; }
        T Value { get; }
    }
}
