using App.Core.Validation;
using TelleTix.Core.Validation;
using Xunit;

namespace TelleTix.Tests
{
    public class ValidationTests
    {
        [Fact]
        public void Passport_TIN_and_SNILS_fields_take_numbers_whose_check_digits_match()
        {
            // FormalPassport/Passport checks these two fields with these rules.
            var tin = new TINValidator("wrong");
            Assert.True(tin.Validate("7707083893").IsValid);
            Assert.True(tin.Validate("500100018703").IsValid);
            Assert.False(tin.Validate("7707083894").IsValid);
            Assert.False(tin.Validate("500100018713").IsValid);
            Assert.Equal("wrong", tin.Validate("12345").ErrorMessage);

            var snils = new SnilsValidator("wrong");
            Assert.True(snils.Validate("11223344595").IsValid);
            Assert.False(snils.Validate("11223344596").IsValid);
            Assert.True(snils.Validate("").IsValid);
        }

        [Fact]
        public void Passport_names_must_be_filled_in()
        {
            // FormalPassport/Index and Passport refuse a blank name or date with this rule.
            var required = new RequiredValidator("wrong");
            Assert.False(required.Validate("  ").IsValid);
            Assert.True(required.Validate("Ivanov").IsValid);
        }

        [Fact]
        public void Phone_fields_take_a_number_as_typed_or_picked_from_the_contacts()
        {
            // WmToPhone, Registration and Telepay/Phone check the phone field with this rule.
            var phone = new PhoneNumberValidator(true, "wrong");
            Assert.True(phone.Validate("+7 (912) 345-67-89").IsValid);
            Assert.False(phone.Validate("").IsValid);
            Assert.False(phone.Validate("call me").IsValid);
            Assert.False(phone.Validate("123").IsValid);
        }
    }
}
