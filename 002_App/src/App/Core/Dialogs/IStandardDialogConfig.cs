/*
 * The title and message pair that standard dialog configurations share.
 */
namespace App.Core.Dialogs {
    public interface IStandardDialogConfig {
        string Title { get; set; }
        string Message { get; set; }
    }
}
