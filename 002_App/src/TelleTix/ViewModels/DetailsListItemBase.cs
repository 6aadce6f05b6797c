/*
 * Base for list rows with a status image, date text and details. The title and the details each
 * come first from an explicitly set formatted value, then from a cached function result, and
 * finally from plain text.
 */
using System;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace TelleTix.ViewModels
{
	public abstract class DetailsListItemBase : ListItemBase
	{
		private ImageSource _statusImage;
		private FormattedString _formattedDetails;
		private FormattedString _formattedFuncDetails;
		private FormattedString _formattedText;
		private FormattedString _formattedFuncText;
		private Func<FormattedString> _ftFunc;

		public ImageSource StatusImage
		{
			get => _statusImage;
			set => SetProperty(ref _statusImage, value);
		}

		/// <summary>
		/// The row's title (what the title label binds), by the same precedence as FormattedDetails:
		/// an explicitly set value, then FormattedTextFunc (run once and cached), then Text.
		/// </summary>
		public FormattedString FormattedText
		{
			get
			{
				if (_formattedText != null) return _formattedText;
				if (_formattedFuncText != null) return _formattedFuncText;
				if (_ftFunc != null)
				{
					// A null result is not cached, so the function runs again on the next read.
					_formattedFuncText = _ftFunc();
					return _formattedFuncText;
				}

				// The Text string is converted implicitly to a FormattedString on every read.
				return Text;
			}
			set => SetProperty(ref _formattedText, value);
		}

		public Func<FormattedString> FormattedTextFunc
		{
			get => _ftFunc;
			set
			{
				// Changing the function drops its cached result and notifies FormattedText; an
				// explicitly set value still takes precedence.
				if (_ftFunc != value)
				{
					_formattedFuncText = null;
					_ftFunc = value;
					NotifyPropertyChanged(nameof(FormattedText));
				}
			}
		}

		public FormattedString FormattedDetails
		{
			get
			{
				if (_formattedDetails != null) return _formattedDetails;
				if (_formattedFuncDetails != null) return _formattedFuncDetails;
				if (_fdFunc != null)
				{
					_formattedFuncDetails = _fdFunc();
					return _formattedFuncDetails;
				}

				// With nothing else set, the Details string is used.
				return _details;
			}
			// The setter is protected, so only subclasses set formatted details explicitly.
			protected set => SetProperty(ref _formattedDetails, value);
		}

		private Func<FormattedString> _fdFunc;

		public Func<FormattedString> FormattedDetailsFunc
		{
			get => _fdFunc;
			set
			{
				if (_fdFunc != value)
				{
					_formattedFuncDetails = null;
					_fdFunc = value;
					NotifyPropertyChanged(nameof(FormattedDetails));
				}
			}
		}

		private string _details;

		public string Details
		{
			get => _details;
			set
			{
				if (_details != value)
				{
					_details = value;
					// Only FormattedDetails is notified, not Details itself.
					NotifyPropertyChanged(nameof(FormattedDetails));
				}
			}
		}

		private string _dateText;

		public string DateText
		{
			get => _dateText;
			set => SetProperty(ref _dateText, value);
		}

		public override bool Equals(object obj)
		{
			var to = obj as DetailsListItemBase;
			return to != null && Equals(to);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private bool Equals(DetailsListItemBase to)
		{
			// Compares the details string and the explicitly set formatted details. Function
			// results, the status image and the date text are not compared.
			return _details == to._details && _formattedDetails == to._formattedDetails && base.Equals(to);
		}

		public override int GetHashCode()
		{
			return 0;
		}
	}
}
