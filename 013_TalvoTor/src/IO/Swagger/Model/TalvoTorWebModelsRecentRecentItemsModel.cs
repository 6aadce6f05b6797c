using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsRecentRecentItemsModel
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsRecentRecentItemsModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsRecentRecentItemsModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsRecentRecentItemsModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsRecentRecentItemsModel" /> class.
        /// </summary>
        /// <param name="Messages">Messages.</param>
        /// <param name="Transactions">Transactions.</param>
        /// <param name="IncomingInvoices">IncomingInvoices.</param>
        /// <param name="OutgoingInvoices">OutgoingInvoices.</param>
        /// <param name="Counters">Counters.</param>
        public TalvoTorWebModelsRecentRecentItemsModel(List<TalvoTorWebModelsMessagesMessage> Messages = default(List<TalvoTorWebModelsMessagesMessage>), List<TalvoTorWebModelsTransactionsTransaction> Transactions = default(List<TalvoTorWebModelsTransactionsTransaction>), List<TalvoTorWebModelsInvoice> IncomingInvoices = default(List<TalvoTorWebModelsInvoice>), List<TalvoTorWebModelsInvoice> OutgoingInvoices = default(List<TalvoTorWebModelsInvoice>), List<TalvoTorWebModelsRecentCounter> Counters = default(List<TalvoTorWebModelsRecentCounter>))
        {
            // All five lists are stored by reference as given. Any null list is left out of the
            // serialized output rather than written as an empty array.
            this.Messages = Messages;
            this.Transactions = Transactions;
            this.IncomingInvoices = IncomingInvoices;
            this.OutgoingInvoices = OutgoingInvoices;
            this.Counters = Counters;
        }
        /// <summary>
        /// Gets or Sets Messages
        /// </summary>
        [DataMember(Name="Messages", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsMessagesMessage> Messages { get; set; }
        /// <summary>
        /// Gets or Sets Transactions
        /// </summary>
        [DataMember(Name="Transactions", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsTransactionsTransaction> Transactions { get; set; }
        /// <summary>
        /// Gets or Sets IncomingInvoices
        /// </summary>
        [DataMember(Name="IncomingInvoices", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsInvoice> IncomingInvoices { get; set; }
        /// <summary>
        /// Gets or Sets OutgoingInvoices
        /// </summary>
        [DataMember(Name="OutgoingInvoices", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsInvoice> OutgoingInvoices { get; set; }
        /// <summary>
        /// Gets or Sets Counters
        /// </summary>
        [DataMember(Name="Counters", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsRecentCounter> Counters { get; set; }
    }
}
