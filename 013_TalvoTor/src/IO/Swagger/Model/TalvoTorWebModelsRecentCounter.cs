using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsRecentCounter
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsRecentCounter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsRecentCounter" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsRecentCounter() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsRecentCounter" /> class.
        /// </summary>
        /// <param name="Wmid">Wmid.</param>
        /// <param name="Transactions">Transactions.</param>
        /// <param name="Messages">Messages.</param>
        /// <param name="IncomingInvoices">IncomingInvoices.</param>
        /// <param name="RejectedInvoices">RejectedInvoices.</param>
        public TalvoTorWebModelsRecentCounter(string Wmid = default(string), int Transactions = default(int), int Messages = default(int), int IncomingInvoices = default(int), int RejectedInvoices = default(int))
        {

            // Each counter is assigned only when it is non-zero, and zero counters are not
            // serialized. A payload that lacks a counter therefore means 0, for example no unread
            // messages.
            if (Transactions != default(int))
                this.Transactions = Transactions;
            if (Messages != default(int))
                this.Messages = Messages;
            if (IncomingInvoices != default(int))
                this.IncomingInvoices = IncomingInvoices;
            if (RejectedInvoices != default(int))
                this.RejectedInvoices = RejectedInvoices;
            // Wmid is stored as given. If it is null it is omitted from the output.
            this.Wmid = Wmid;
        }
        /// <summary>
        /// Gets or Sets Wmid
        /// </summary>
        [DataMember(Name="Wmid", EmitDefaultValue=false)]
        public string Wmid { get; set; }
        /// <summary>
        /// Gets or Sets Transactions
        /// </summary>
        [DataMember(Name="Transactions", EmitDefaultValue=false)]
        public int Transactions { get; set; }
        /// <summary>
        /// Gets or Sets Messages
        /// </summary>
        [DataMember(Name="Messages", EmitDefaultValue=false)]
        public int Messages { get; set; }
        /// <summary>
        /// Gets or Sets IncomingInvoices
        /// </summary>
        [DataMember(Name="IncomingInvoices", EmitDefaultValue=false)]
        public int IncomingInvoices { get; set; }
        /// <summary>
        /// Gets or Sets RejectedInvoices
        /// </summary>
        [DataMember(Name="RejectedInvoices", EmitDefaultValue=false)]
        public int RejectedInvoices { get; set; }
    }
}
