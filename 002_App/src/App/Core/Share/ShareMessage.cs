namespace App.Core.Share {
    /// <summary>
    /// What IShare hands to the platform's share sheet.
    /// </summary>
    public class ShareMessage {
        public string Text { get; set; }
    }
}
