/*
 * A base view model for data-entry forms. Its FormPart fields live in the `_innerFields` source
 * list, which is bound into the public `Fields` collection the first time data loads. Registered
 * old-value trackables decide whether the form counts as changed, and `CanSubmit` combines that
 * with `Enabled` and the in-progress flag to gate both the main action and the Enter command.
 * `MainAction` validates every field, disables the form, awaits the subclass's `SubmitAction` and
 * can then remove the page from navigation. Success callbacks are collected here and started
 * together by `GetSuccessCallback`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core;
using DynamicData;
using TelleTix.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Device = Xamarin.Forms.Device;
using Api.Core.Exceptions;
using TelleTix.Core.Tracking;
using Api.Core;

namespace TelleTix.ViewModels
{
	public abstract class FormViewModelBase : DataViewModelBase
	{
		private List<Func<Task>> _successCallbacks;
		protected List<Func<Task>> SuccessCallbacks => _successCallbacks ??= new List<Func<Task>>(1);

		private List<IOldValueTrackable> _oldValueTrackables;
		protected List<IOldValueTrackable> OldValueTrackables => _oldValueTrackables ??= new List<IOldValueTrackable>(1);

		/// <summary>
		/// Subscribes to `Changed`, so each change of the trackable recomputes `CanBeSubmitted`
		/// through `GetCanBeSubmitted`.
		/// </summary>
		protected void AddOldValueTrackable(IOldValueTrackable t)
		{
			OldValueTrackables.Add(t);
			t.Changed += Field_Changed;
		}

		/// <summary>
		/// Calls `UpdateOldValue` on every registered trackable; it does not recompute
		/// `CanBeSubmitted` by itself.
		/// </summary>
		protected void SetOldValues()
		{
			OldValueTrackables.ForEach(x => x.UpdateOldValue());
		}


		bool _bound;

		protected override void OnDataLoaded(ApiRequestMode mode)
		{
			base.OnDataLoaded(mode);

			// `OnDataLoaded` runs after every load, so the flag makes the source list bind into
			// `Fields` only once; a second `Bind` would push each change into `Fields` twice.
			if (!_bound)
			{
				_bound = true;
				_innerFields.Connect()
					.Bind(Fields)
					.Subscribe();
			}
		}

		public override void OnViewAppearing()
		{
			base.OnViewAppearing();
			// Iterates a `ToList` snapshot, so a field handler that changes the list cannot break
			// the enumeration.
			_innerFields.Items.ToList().ForEach(x => x.OnAppearing());
		}

		public override void OnViewDisappearing()
		{
			base.OnViewDisappearing();
			_innerFields.Items.ToList().ForEach(x => x.OnDisappearing());            
		}

        public override void OnDetached()
        {
            base.OnDetached();
            _innerFields.Items.ToList().ForEach(x => x.OnDetached());
        }

		/// <summary>
		/// With no trackables this returns false, but it is only called from `Field_Changed`, so a
		/// form without trackables keeps the `true` set in the constructor.
		/// </summary>
		protected virtual bool GetCanBeSubmitted()
		{
			return OldValueTrackables.Any(x => x.HasChanged());
		}

		void Field_Changed(object sender, EventArgs e)
		{
			CanBeSubmitted = GetCanBeSubmitted();
		}

		public void AddSuccessCallback(Func<Task> func)
		{
			if (func == null)
				return;
	
			SuccessCallbacks.Add(func);	
		}

		public void AddSuccessCallback(List<Func<Task>> funcs)
		{
			if (funcs == null || funcs.Count == 0)
				return;

			SuccessCallbacks.AddRange(funcs);
		}

		protected abstract Task SubmitAction();

		public Command EnterPressedCommand { get; }
		public string SubmitButtonText
		{
			get => submitButtonText;
			set => SetProperty(ref submitButtonText, value);
		}

		public bool CanBeSubmitted
		{
			get => _canBeSubmitted;
			set
			{
				SetProperty(ref _canBeSubmitted, value);
				UpdateSubmitCommandChangeCanExecute();
			}
		}

		public ObservableCollectionExtendedFast<FormPart> Fields { get; }

		/// <summary>
		/// On Return, a valid field moves focus to the first empty field after it and an invalid
		/// one keeps focus. An `index` of 0 appends instead of inserting at the front; any other
		/// index inserts at that position.
		/// </summary>
		protected void AddField(FormPart f, int index = 0)
		{
			f.ReturnCommand = new Command(() =>
			{
				f.Validate();
				if (f.IsValid)
					FocusFirstEmptyField(f);
				else
					f.Focus();
			});

			if (index == 0)
				_innerFields.Add(f);
			else
				_innerFields.Insert(index, f);
		}

		/// <summary>
		/// Walks the fields in order. Once it has passed `f`, it asks each later field to focus if
		/// empty and stops at the first that does. For fields A, B, C with `f` = B and C empty, C
		/// gets focus; fields before `f` are never tried.
		/// </summary>
		bool FocusFirstEmptyField(FormPart f)
		{
			var focus = false;
			foreach (var field in _innerFields.Items)
			{
				if (f == field)
					focus = true;
				else if (focus && field.FocusIfEmpty())
					return true;
			}

			return false;
		}

		protected bool IsFormEmpty()
		{
			return _innerFields.Count == 0;
		}

		protected void ClearFields()
		{
			_innerFields.Clear();
		}

		protected bool FormContains(FormPart f)
		{
			return _innerFields.Items.Contains(f);
		}

		protected void RemoveField(FormPart f)
		{
			// Dropping the Return command stops the removed field from calling back into this
			// form.
			f.ReturnCommand = null;
			_innerFields.Remove(f);
		}

		public bool PopAfterSubmit { get; set; }

		protected bool _isSubmitting = false;

		protected FormViewModelBase()
		{
			_canBeSubmitted = true;

			_innerFields = new SourceList<FormPart>();
			Fields = new ObservableCollectionExtendedFast<FormPart>();
            enabled = true;
			isValid = true;
			AllowBackgroundPreload = false;

			EnterPressedCommand = new Command(execute: () =>
			{
                // Checks `CanSubmit` again when run, because the Enter key can fire before a stale
                // `canExecute` has been refreshed.
                if (!CanSubmit())
                    return;
                MainActionCommand?.Execute(null);
			},
				canExecute: () => CanSubmit());            

			MainActionCommand = new ApiCallCommand(async () =>
            {
                await MainAction().ConfigureAwait(false);
            }, o => CanSubmit());
			SubmitButtonText = Resx.SR.Form_Submit;
			MainActionIcon = CommonImageHelper.Fab.Ok;
			MainActionVisible = true;
			MainActionEnabled = true;
		}

		/// <summary>
		/// Several checks run before anything is sent. The `_isSubmitting` guard drops re-entrant
		/// calls, and failed validation focuses the first bad field without submitting. On success
		/// the form stays disabled. An `ApiCallException` re-enables it and is rethrown; other
		/// exceptions leave it disabled. The `finally` block always clears the busy and submitting
		/// flags and re-evaluates the commands.
		/// </summary>
		protected async Task MainAction()
		{
			if (_isSubmitting)
				return;


			if (!AllFieldsValid())
			{
				FocusFirstInvalidField();
				return;
			}

			try
			{
				_isSubmitting = true;
				IsBusy = true;
				DisableForm();
                await SubmitAction().ConfigureAwait(true);
				if (PopAfterSubmit)
					await Navigation.RemoveAsync(this, false).ConfigureAwait(true);
			}
			catch(ApiCallException)
			{
				EnableForm();
				throw;
			}
			finally
			{
				IsBusy = false;
				_isSubmitting = false;
				UpdateSubmitCommandChangeCanExecute();
			}
		}

		/// <summary>
		/// Starts every callback now and returns one task that finishes when all of them have. Null
		/// callbacks and null returned tasks are skipped, and an empty list gives a completed task.
		/// </summary>
		protected Task GetSuccessCallback()
		{	
			if(SuccessCallbacks == null)
				return Task.CompletedTask;

			var tasks = SuccessCallbacks
					.Select(x => x?.Invoke())
					.Where(x => x != null)
					.ToArray();

			return tasks.Length == 0 ? Task.CompletedTask : Task.WhenAll(tasks);
		}

		bool CanSubmit()
		{
			return Enabled && !_isSubmitting && CanBeSubmitted;
		}

		protected readonly SourceList<FormPart> _innerFields;

		void FocusFirstInvalidField()
		{
			foreach (var f in _innerFields.Items)
			{
				if (f.FocusIfInvalid())
					break;
			}
		}

		/// <summary>
		/// Validates every field with no short-circuit, so each one updates its own state before
		/// the overall result is taken.
		/// </summary>
		protected bool AllFieldsValid()
		{
			foreach (var f in _innerFields.Items)
				f.Validate();

			return _innerFields.Items.All(x => x.IsValid);
		}

		bool _canBeSubmitted;
		bool isValid;
		string submitButtonText;
		bool enabled;

		public bool IsValid
		{
			get => isValid;
			set => SetProperty(ref isValid, value);
		}

		public bool Enabled
		{
			get => enabled;
			set
			{
				// Fields are switched before the property changes, so listeners already see every
				// field in the new state.
				foreach (var f in _innerFields.Items)
					f.Enabled = value;

				SetProperty(ref enabled, value);
                UpdateSubmitCommandChangeCanExecute();
            }
		}

		void UpdateSubmitCommandChangeCanExecute()
		{
            // The refresh is marshalled to the main thread because it runs after awaits and from
            // field events. Exceptions are reported rather than thrown, because nothing awaits
            // this callback.
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    MainActionEnabled = CanSubmit();
                    MainActionCommand.ChangeCanExecute();
                    EnterPressedCommand?.ChangeCanExecute();
                }
                catch (Exception ex)
                {
                    Tracker.Report(ex);
                }
            });
		}

		/// <summary>
		/// `EnableForm` and `DisableForm` do nothing when the form is already in that state, which
		/// spares the per-field updates and the command refresh.
		/// </summary>
		protected void EnableForm() 
		{
			if (Enabled)
				return;

			Enabled = true;
		}

		protected void DisableForm()
        {
            if (!Enabled)
                return;

            Enabled = false;
		}
	}
}
