/*
 * Form with a single text area whose submission reports the entered text as an important tracked
 * exception, then clears the field and re-enables the form.
 */
using System.Threading.Tasks;
using Api.Core;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Diagnostics;
using TelleTix.Pages;
using TelleTix.Core.Tracking;

namespace TelleTix.ViewModels.Diagnostics
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
	public class SubmitReport : FormViewModelBase
	{
		private readonly TextAreaField _notes;

		public SubmitReport()
		{
			Title = "Report";

			_notes = new TextAreaField { Height = 200, Label = "Text" };
			AddField(_notes, 0);
			SubmitButtonText = "Submit";
		}

		protected override Task LoadData(ApiRequestMode mode)
		{
			// The form can be submitted at once, even with empty text.
			CanBeSubmitted = true;
			return Task.CompletedTask;
		}

		protected override Task SubmitAction()
		{
			// The notes go out as the message of a tracked exception at IMPORTANT level, after the
			// fixed prefix.
			Tracker.Report(new SubmitReportException("Report submitted: " + _notes.Value), Levels.IMPORTANT);
			// Validation on change is turned off before the value is cleared, so the reset is not
			// validated like a user edit.
			_notes.ValidateOnChange = false;
			_notes.Value = null;

			Dialogs.Toast("Report submitted.\nRestart app to send it.", 2000);
			// Re-enables the form so another report can be entered without leaving the page.
			EnableForm();
			return Task.CompletedTask;
		}
	}
}
