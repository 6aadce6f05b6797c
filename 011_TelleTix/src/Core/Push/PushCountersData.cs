namespace TelleTix.Core.Push
{
    /// <summary>
    /// Unread counters as a push carries them, named as the server's notification counters.
    /// </summary>
    public class PushCountersData
    {
        public int Transactions { get; set; }
        public int MessagesV2 { get; set; }
        public int IncomingInvoices { get; set; }
        public int RejectedInvoices { get; set; }
        public int Notifications { get; set; }
    }
}
