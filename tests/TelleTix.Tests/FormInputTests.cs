using App.Core.Validation;
using TelleTix.Controls.Models.FormFields;
using Xunit;

namespace TelleTix.Tests
{
	public class FormInputTests
	{
		[Fact]
		public void Tapping_an_amount_hint_fills_the_input_with_that_limit_while_enabled()
		{
			var field = new HintedAmountField { MinAmount = 10.5m, MaxAmount = 1234567.5m };

			field.SetMinAmountCommand.Execute(null);
			Assert.Equal("10.50", field.Value);
			field.SetMaxAmountCommand.Execute(null);
			Assert.Equal("1 234 567.5", field.Value);

			field.Enabled = false;
			Assert.False(field.SetMaxAmountCommand.CanExecute(null));
		}

		[Fact]
		public void A_checked_input_is_trimmed_and_checked_again_on_each_change()
		{
			var field = new InputField();
			var changes = 0;
			field.Changed += (s, e) => changes++;
			field.SetValidator(new DecimalValidator("incorrect", 0.01m, 0m));

			field.Value = " 12,5 ";
			Assert.Equal("12,5", field.Value);
			field.Validate();
			Assert.True(field.IsValid);

			field.Value = "abc";
			Assert.False(field.IsValid);
			Assert.Equal("incorrect", field.ValidationMessage);

			field.SetValueWithoutChangeEvent("7");
			Assert.True(field.IsValid);
			Assert.Equal(2, changes);
		}

		[Fact]
		public void A_card_expiry_needs_a_month_and_a_year_picked_from_its_lists()
		{
			var field = new CardExpiryInputField();
			field.Validate();
			Assert.False(field.IsValid);

			field.Month = field.Months[2];
			field.Year = field.Years[0];
			field.Validate();
			Assert.True(field.IsValid);
			Assert.Equal("03", field.MonthValue);
		}
	}
}
