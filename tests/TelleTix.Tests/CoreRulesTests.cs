using App.Core.Validation;
using App.Utils;
using App.Utils.Extensions;
using Xunit;

namespace TelleTix.Tests
{
    public class CoreRulesTests
    {
        private class AmountField
        {
            public string Value { get; set; }
        }

        [Fact]
        public void A_transfer_amount_is_checked_as_typed_against_the_purse_balance()
        {
            var field = new AmountField();
            var validator = new FieldValidator<AmountField, string>(field);
            validator.AddRule(x => x.Value, new DecimalValidator("incorrect", 0.01m, 0m));
            validator.AddRule(x => x.Value, new MaxValueDecimalValidator("over balance", 100m));

            field.Value = "99,99";
            Assert.True(validator.Validate().IsValid);

            field.Value = "1 000.5";
            Assert.Equal("over balance", validator.Validate().ErrorMessage);

            field.Value = "0";
            Assert.Equal("incorrect", validator.Validate().ErrorMessage);
        }

        [Fact]
        public void A_required_code_must_match_and_an_optional_one_may_stay_empty()
        {
            Assert.False(new RegexValidator("^\\d{7}$", "e", true).Validate("").IsValid);
            Assert.False(new RegexValidator("^\\d{7}$", "e", true).Validate("12345").IsValid);
            Assert.True(new RegexValidator("^\\d{7}$", "e", true).Validate("1234567").IsValid);
            Assert.True(new RegexValidator("^(\\d{9}|\\d{11})$", "e", false).Validate("").IsValid);
        }
    }
}
