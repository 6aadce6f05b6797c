/*
 * A progress dialog with a title and an integer percent; it is IDisposable, so its owner should
 * dispose it.
 */
namespace App.Core.Dialogs {
	using System;

    public interface IProgressDialog : IDisposable {
        string Title { get; set; }
        int PercentComplete { get; set; }
        bool IsShowing { get; }
        void Show();
        void Hide();
    }
}
