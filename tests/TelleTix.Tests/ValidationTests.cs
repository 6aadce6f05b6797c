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
    }
}
