namespace TelleTix.Extensions
{
    public static class ConfirmationExtensions
    {
        /// <summary>
        /// Picks a separate format template when the code has five or more characters, e.g. len 6
        /// uses the "5AndMore" text. The length fills the template's placeholder.
        /// </summary>
        public static string GetConfirmationPlaceholder(this int len)
        {
            return string.Format(
                len >= 5 ? Resx.SR.Confirmation_Sms_Answer_PlaceholderTemplate5AndMore : Resx.SR.Confirmation_Sms_Answer_PlaceholderTemplate,
                len);
        }
    }
}
