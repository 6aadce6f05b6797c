using TelleTix.Controls.Models.FormFields;
using Xunit;

namespace TelleTix.Tests
{
	public class FormInputTests
	{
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
