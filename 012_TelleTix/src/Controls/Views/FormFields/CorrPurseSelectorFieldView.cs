/*
 * Builds the purse selector field: a text input with "my purses" and correspondents buttons, a
 * dropdown of the correspondent's purses, a red warning when there are none, and a loading
 * spinner. Most state arrives through bindings. The picker's item list, however, is rebuilt by
 * hand from the view model's CorrPurses collection. This happens when the binding context changes,
 * when CorrPurses is replaced, and when that collection raises CollectionChanged. When Value
 * changes, the picker index is pushed back into line with the model.
 */
namespace TelleTix.Controls.Views.FormFields
{
	using System;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.Linq;

	using global::App.Controls;
	using global::App.Core.Controls;

	using TelleTix.Controls.Models.FormFields;
	using TelleTix.Converters;
	using TelleTix.Core;
	using TelleTix.Pages;

	using Xamarin.Forms;

	public class CorrPurseSelectorFieldView : FieldViewBase
	{
		/// <summary>
		/// Kept as a field because its Items are filled in code rather than through a binding.
		/// </summary>
		private readonly Picker _dd;

		public CorrPurseSelectorFieldView()
		{
			var label = CreateLabel();
			label.SetBinding(Label.TextProperty, nameof(CorrPurseSelectorField.Label));
			this.Children.Add(label);

			var myPursesButton = new HintImageButton
			{
				Margin = LeftSpacing,
				Source = ImageHelper.Buttons.Purses
			};

			// Both helper buttons follow the field's Enabled flag. Each has its own visibility
			// property, so they can be shown independently.
			myPursesButton.SetBinding(IsEnabledProperty, nameof(CorrPurseSelectorField.Enabled));

			myPursesButton.SetBinding(IsVisibleProperty, nameof(CorrPurseSelectorField.HintVisible));

			myPursesButton.SetBinding(TappableRoundBtn.CommandProperty, nameof(CorrPurseSelectorField.MyPursesButtonCommand));

			var corrButton = new HintImageButton
			{
				Margin = LeftSpacing,
				Source = ImageHelper.Buttons.Correspondents
			};

			corrButton.SetBinding(IsEnabledProperty, nameof(CorrPurseSelectorField.Enabled));

			corrButton.SetBinding(IsVisibleProperty, nameof(CorrPurseSelectorField.CorrsButtonVisible));

			corrButton.SetBinding(TappableRoundBtn.CommandProperty, nameof(CorrPurseSelectorField.CorrButtonCommand));


			var firstRowStack = new HorizontalStack(
				CreateTextInput(nameof(CorrPurseSelectorField.PrimaryValue)),
				myPursesButton, corrButton);

			// The validation icon is appended to the input row only when the styling turns it on.
			if (GuiHelper.Styling.UseFieldValidationImage)
			{
				firstRowStack.Add(CreateValidationImage());
			}

			this.Children.Add(firstRowStack);

			var blockHeaderLabel = CreateLabel();
			blockHeaderLabel.SetBinding(Label.TextProperty, nameof(CorrPurseSelectorField.PurseTitle));
			blockHeaderLabel.SetBinding(IsVisibleProperty, nameof(CorrPurseSelectorField.DropdownVisible));

			this.Children.Add(blockHeaderLabel);

			this._dd = new Picker
			{
				FontFamily = GuiHelper.Styling.FormInputFontFamily,
				BackgroundColor = Color.Transparent,
				HeightRequest = GuiHelper.Styling.FormInputHeight,
				TextColor = GuiHelper.Colors.InputTextColor,
				FontSize = GuiHelper.Styling.FormInputTextSize
			};

			this._dd.TitleColor = GuiHelper.Colors.PlaceholderColor;

			// The selected index is bound to the model. The title shows the purse caption when
			// nothing is selected.
			this._dd.SetBinding(Picker.SelectedIndexProperty, nameof(CorrPurseSelectorField.CorrPursesSelectedIndex));
			this._dd.SetBinding(Picker.TitleProperty, nameof(CorrPurseSelectorField.PurseTitle));
			// Validity drives the picker's text colour through the validation converter.
			this._dd.SetBinding(Picker.TextColorProperty, nameof(CorrPurseSelectorField.IsValid), converter: InstancedValueConverter<ValidationTextColorConverter>.Instance);
			this._dd.SetBinding(IsEnabledProperty, nameof(CorrPurseSelectorField.Enabled));

			var dd = WrapCornerFrame(this._dd);
			dd.SetBinding(IsVisibleProperty, nameof(CorrPurseSelectorField.DropdownVisible));
			this.Children.Add(dd);

			this.Children.Add(CreateValidation());

			var label1 = new Label
			{
				FontSize = 14,
				HorizontalOptions = LayoutOptions.StartAndExpand
			};

			label1.SetBinding(Label.TextProperty, nameof(CorrPurseSelectorField.NoCorrPursesLabel));
			label1.TextColor = Color.Red;

			var noCorrWarningStack = new HorizontalStack(label1)
			{
				Padding = new Thickness(10,0,0,0)
			};

			// The warning row shows only while NoCorrPursesLabel has text.
			noCorrWarningStack.SetBinding(IsVisibleProperty, nameof(CorrPurseSelectorField.NoCorrPursesLabel), converter: InstancedValueConverter<NotEmptyConverter>.Instance);

			this.Children.Add(noCorrWarningStack);

			var indicator = new ActivityIndicator
			{
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.Center,
				Color = GuiHelper.Colors.Accent
			};

			// The spinner is visible and running only while purses are loading.
			indicator.SetBinding(IsVisibleProperty, nameof(CorrPurseSelectorField.IsCorrPursesLoading));
			indicator.SetBinding(ActivityIndicator.IsRunningProperty, nameof(CorrPurseSelectorField.IsCorrPursesLoading));
			this.Children.Add(indicator);
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			// Items are rebuilt for the new context before subscribing. UpdateDdItems reads
			// ViewModel, which throws unless the context is a CorrPurseSelectorField.
			this.UpdateDdItems();

			if (this.BindingContext != null)
			{
				this.ViewModel.PropertyChanged += this.ViewModel_PropertyChanged;
			}
		}

		private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// A replaced CorrPurses collection causes a rebuild. Change events are then subscribed
			// on the new collection, but only when it is not null.
			if (e.PropertyName == nameof(this.ViewModel.CorrPurses))
			{
				this.UpdateDdItems();

				if (this.ViewModel.CorrPurses == null)
				{
					return;
				}

				this.ViewModel.CorrPurses.CollectionChanged += this.CorrPurses_CollectionChanged;
			}

			if (e.PropertyName == nameof(this.ViewModel.Value))
			{
				// The picker is written only when its index differs from the model's, which avoids
				// redundant updates.
				if (this.ViewModel.CorrPursesSelectedIndex != this._dd.SelectedIndex)
				{
					this._dd.SelectedIndex = this.ViewModel.CorrPursesSelectedIndex;
				}
			}
		}

		private void CorrPurses_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			this.UpdateDdItems();
		}

		private void UpdateDdItems()
		{
			var model = this.ViewModel;

			// Clearing and setting the index to -1 first leaves no stale selection. With three
			// purses the picker gets three texts in collection order, and index 0 selects the
			// first.
			this._dd.Items.Clear();

			this._dd.SelectedIndex = -1;

			// A null collection leaves the picker empty at index -1.
			if (model.CorrPurses != null)
			{
				var labels = model.CorrPurses.Select(x => x.Text);

				foreach (var label in labels)
				{
					this._dd.Items.Add(label);
				}

				this._dd.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Casts the binding context and throws InvalidOperationException for any other type,
		/// including null.
		/// </summary>
		private CorrPurseSelectorField ViewModel
		{
			get
			{
				if (this.BindingContext is CorrPurseSelectorField vm)
				{
					return vm;
				}

				throw new InvalidOperationException("BindingContext must be CorrPurseSelectorField");
			}
		}
	}
}
