using IO.Swagger.Model;
using Newtonsoft.Json.Linq;

namespace TelleTix.Core.Push
{
    /// <summary>
    /// One user's unread counters, from the server's counter request or from a push. Outgoing
    /// invoices count those the payer rejected.
    /// </summary>
    public class Counters
    {
        public Counters(string user, TalvoTorWebModelsNotificationsNotificationsModel m)
        {
            User = user;
            Transactions = m.Transactions;
            MessagesV2 = m.MessagesV2;
            InInvoices = m.IncomingInvoices;
            OutInvoices = m.RejectedInvoices;
            Notifications = m.Notifications;
        }

        public Counters(string user, PushCountersData d)
        {
            User = user;
            Transactions = d.Transactions;
            MessagesV2 = d.MessagesV2;
            InInvoices = d.IncomingInvoices;
            OutInvoices = d.RejectedInvoices;
            Notifications = d.Notifications;
        }

        public Counters(string user, JObject data) : this(user, data.ToObject<PushCountersData>())
        {
        }

        public string User { get; }
        public int Transactions { get; }
        public int MessagesV2 { get; }
        public int InInvoices { get; }
        public int OutInvoices { get; }
        public int Notifications { get; }

        /// <summary>
        /// The count the app badge shows for this user.
        /// </summary>
        public int GetTotal()
        {
            return Transactions + MessagesV2 + InInvoices + OutInvoices + Notifications;
        }
    }
}
