namespace TelleTix.Core.Chat
{
    /// <summary>
    /// Item type codes the server uses for read marks; the same codes key its unread counters
    /// (see MessagesDataSource.IsAlreadyRead).
    /// </summary>
    public static class ChatHistoryTypes
    {
        public const short Trans = 1;
        public const short OutgoingInvoice = 2;
        public const short IncomingInvoice = 4;
        public const short Message = 8;
    }
}
