namespace App.Core.Share
{
    /// <summary>
    /// Text handed to the platform's share sheet.
    /// </summary>
    public class ShareMessage
    {
        public string Text { get; set; }
    }
}
