namespace App.Core.Validation
{
    /// <summary>
    /// The card number's check digit must be right (the Luhn sum of its digits ends in 0); spaces
    /// are ignored. An empty text passes, so that a required rule beside it decides.
    /// </summary>
    public class CreditCardNumberValidator : ValidationRule<string>
    {
        public CreditCardNumberValidator(string message) : base(message)
        {
        }

        protected override bool IsValid(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return true;
            }

            var sum = 0;
            var digits = 0;
            // From the right, every second digit is doubled, and a doubled digit over 9 loses 9.
            for (var i = value.Length - 1; i >= 0; i--)
            {
                var c = value[i];
                if (c == ' ')
                {
                    continue;
                }

                if (c < '0' || c > '9')
                {
                    return false;
                }

                var d = c - '0';
                if (digits++ % 2 == 1)
                {
                    d = d * 2 > 9 ? d * 2 - 9 : d * 2;
                }

                sum += d;
            }

            return digits > 0 && sum % 10 == 0;
        }
    }
}
