using System.Text.RegularExpressions;

namespace TelleTix.Core.Sms
{
    /// <summary>
    /// Text of an SMS (or of a push carrying one) read on the device.
    /// </summary>
    public class SmsMessage
    {
        public string Message { get; set; }

        /// <summary>
        /// The first run of exactly length digits in the text, or null when there is none.
        /// </summary>
        public string GetConfirmationCode(int length)
        {
            if (string.IsNullOrEmpty(Message))
            {
                return null;
            }

            var m = Regex.Match(Message, $@"(?<!\d)\d{{{length}}}(?!\d)");
            return m.Success ? m.Value : null;
        }
    }
}
