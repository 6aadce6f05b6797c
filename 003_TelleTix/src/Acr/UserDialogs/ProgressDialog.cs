using System;
using Android.App;
using App.Core.Dialogs;

namespace Acr.UserDialogs
{
	/// <summary>
	/// The app's copy of the library's progress dialog: an alert dialog over the activity whose
	/// title shows the text and, when the config is deterministic, the percentage; its cancel
	/// button, when the config has a cancel action, runs that action.
	/// </summary>
	public class ProgressDialog : IProgressDialog
	{
		readonly ProgressDialogConfig _config;
		readonly Activity _activity;
		AlertDialog _dialog;
		string _title;
		int _percentComplete;

		public ProgressDialog(ProgressDialogConfig config, Activity activity)
		{
			_config = config;
			_activity = activity;
			_title = config.Title;
		}

		public string Title
		{
			get => _title;
			set { _title = value; Refresh(); }
		}

		public int PercentComplete
		{
			get => _percentComplete;
			set { _percentComplete = Math.Max(0, Math.Min(100, value)); Refresh(); }
		}

		public bool IsShowing => _dialog?.IsShowing == true;

		public void Show()
		{
			if (IsShowing)
				return;
			_activity.SafeRunOnUi(() =>
			{
				var builder = new AlertDialog.Builder(_activity);
				if (_config.OnCancel != null)
					builder.SetNegativeButton(_config.CancelText, (s, a) => _config.OnCancel());
				_dialog = builder.Create();
				Refresh();
				_dialog.Show();
			});
		}

		public void Hide() => _activity.SafeRunOnUi(() => _dialog?.Dismiss());

		public void Dispose() => Hide();

		void Refresh()
		{
			var dialog = _dialog;
			if (dialog == null)
				return;
			var text = _config.IsDeterministic ? $"{_title} {_percentComplete}%" : _title;
			_activity.SafeRunOnUi(() => dialog.Title = new Java.Lang.String(text ?? string.Empty));
		}
	}
}
