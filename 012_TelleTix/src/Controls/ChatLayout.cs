/*
 * Lays out a chat screen as a two-row grid: the caller's content view fills the star-sized top
 * row, and a rounded frame holding the message input sits in the auto-sized bottom row. The input
 * area is a three-column grid (attach or cancel, text, send or audio) with an optional quote row
 * above it. The counter j moves every later row down by one when a quote is present. When audio is
 * allowed, the send button's visibility is bound to CanSend and the audio recording views share
 * the attach and send cells. A change in the input frame's Y position raises KeyboardToggled, and
 * Dispose detaches that handler.
 */
using App.Controls;
using App.Core.Controls;
using App.Utils;
using FFImageLoading.Work;
using TelleTix.Core.Theming;
using static TelleTix.GuiHelper;
using static TelleTix.ImageHelper;
using TelleTix.ViewModels.Messages;
using TelleTix.Views.Messages;
using System;
using System.ComponentModel;
using System.Windows.Input;
using Xamarin.Forms;
using Button = Xamarin.Forms.Button;

// ReSharper disable InconsistentNaming

namespace TelleTix.Controls
{
	public class ChatLayout : CompressedGrid, IDisposable
	{

		/// <summary>
		/// This is the rounded frame wrapping the input area. It is kept in a field so its Y
		/// changes can be watched and the handler removed in Dispose.
		/// </summary>
		private readonly View _text;

		public static readonly BindableProperty FileDropCommandProperty =
			BindableProperty.Create(nameof(FileDropCommand),
									typeof(ICommand),
									typeof(ChatLayout),
									defaultValue: null,
									BindingMode.OneWay);
		public ICommand FileDropCommand
		{
			get => (ICommand)GetValue(FileDropCommandProperty);
			set => SetValue(FileDropCommandProperty, value);
		}

		public static readonly BindableProperty AllowFileDropProperty =
			BindableProperty.Create(nameof(AllowFileDrop),
									typeof(bool),
									typeof(ChatLayout),
									defaultValue: null,
									BindingMode.OneWay);
		public bool AllowFileDrop
		{
			get => (bool)GetValue(AllowFileDropProperty);
			set => SetValue(AllowFileDropProperty, value);
		}


		/// <summary>
		/// The layout view fills the top row, while text, btn, attach and quote go into the input
		/// area. When textInputVisibleBinding is non-empty, it is a binding path that controls the
		/// visibility of the whole input frame.
		/// </summary>
		public ChatLayout(View layout, View text, View btn, 
						  View attach = null, View quote = null,
						  bool allowAudio = true, string textInputVisibleBinding = null) : base()
		{

			var arrowsSpacing = 16;

			VerticalOptions = LayoutOptions.FillAndExpand;
			RowSpacing = 0;
			ColumnSpacing = 0;

			RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
			RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });

			ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });


			// Wraps the text view in a one-cell grid so it can span two rows of the input area as
			// a single unit.
			var textColumn = new Grid
			{
				RowSpacing = 0,
				ColumnSpacing = 0,
				VerticalOptions = LayoutOptions.Center
			};

			textColumn.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });

			textColumn.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

			textColumn.Add(text, 0, 0);
			new Grid().Add(btn, 0, 0);

			var inputArea = new Grid
			{
				RowSpacing         = 0,
				ColumnSpacing      = arrowsSpacing,
				BackgroundColor    = Xamarin.Forms.Color.Transparent,
				Padding            = new Thickness(DpHelper.ToXamSize(16), DpHelper.ToXamSize(5)),
			};

			// j is the row index of the first input row: 0 without a quote and 1 with one. For
			// example, with a quote the text spans rows 1–2 and btn sits in row 2.
			var j = 0;

			if (quote != null)
			{
				inputArea.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });

				// The quote spans all three columns above the input rows.
				inputArea.Add(quote, 0, j);

				Grid.SetColumnSpan(quote, 3);

				j++;
			}

			inputArea.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
			// The first input row is Auto and the second is fixed at Styling.FormInputHeight. The
			// text column spans both rows, so it can be taller than the button row, while the
			// buttons stay in the fixed-height lower row.
			inputArea.RowDefinitions.Add(new RowDefinition { Height = new GridLength(Styling.FormInputHeight) });

			inputArea.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
			inputArea.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			inputArea.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });

			inputArea.Add(textColumn, column: 1, row: j);
			inputArea.Add(btn, column: 2, row: j + 1);

			Grid.SetRowSpan(textColumn, 2);

			if (attach != null)
			{
				inputArea.Add(attach, 0, j + 1);
			}

			if (allowAudio)
			{
				// btn and the audio view sit in the same cell (column 2, row j+1). The send button
				// is shown only while the binding context reports CanSend.
				btn.SetBinding(IsVisibleProperty, "CanSend");

				var audioViews = new AudioRecordingLayout();

				var cancelView = audioViews.CancelView;

				// The cancel view spans columns 0–1 of the button row, overlapping the attach cell
				// and the lower part of the text column.
				inputArea.Add(cancelView, 0, j + 1);
				Grid.SetColumnSpan(cancelView, 2);

				inputArea.Add(audioViews.Audio, column: 2, row: j + 1);
			}

			this.Add(layout, 0, 0);
			_text = new Frame
			{
				Padding = 0,
				BackgroundColor = Colors.GetAppSpecific().ChatTextAreaBackground,
				Margin = new Thickness(10, 5, 10, 10),
				CornerRadius = 10,
				HasShadow = false,
				Content = inputArea,
				IsClippedToBounds = true
			};

			this.Add(_text, 0, 1);

			if (!string.IsNullOrEmpty(textInputVisibleBinding))
			{
				_text.SetBinding(IsVisibleProperty, textInputVisibleBinding);
			}

			// The handler treats any change of the frame's Y position as a keyboard toggle.
			_text.PropertyChanged += _text_PropertyChanged;
		}

		void _text_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == Xamarin.Forms.View.YProperty.PropertyName)
			{
				CallKeyboardToggled();
			}
		}

		public event EventHandler KeyboardToggled;

		public void CallKeyboardToggled()
		{
			// The event is raised with null event args, so subscribers get only the sender.
			KeyboardToggled?.Invoke(this, null);
		}

		/// <summary>
		/// This detaches the handler attached in the constructor. Without it, the subscription
		/// lasts as long as the frame.
		/// </summary>
		public void Dispose()
		{
			_text.PropertyChanged -= _text_PropertyChanged;
		}
	}
}
