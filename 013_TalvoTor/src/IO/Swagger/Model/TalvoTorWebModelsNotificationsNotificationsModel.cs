using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsNotificationsNotificationsModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsNotificationsNotificationsModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsNotificationsNotificationsModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsNotificationsNotificationsModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsNotificationsNotificationsModel" /> class.
        /// </summary>
        /// <param name="Transactions">Transactions.</param>
        /// <param name="Messages">Messages.</param>
        /// <param name="MessagesV2">MessagesV2.</param>
        /// <param name="IncomingInvoices">IncomingInvoices.</param>
        /// <param name="RejectedInvoices">RejectedInvoices.</param>
        /// <param name="CaldeTor">CaldeTor.</param>
        /// <param name="Notifications">Notifications.</param>
        public TalvoTorWebModelsNotificationsNotificationsModel(int Transactions = default(int), int Messages = default(int), int MessagesV2 = default(int), int IncomingInvoices = default(int), int RejectedInvoices = default(int), int CaldeTor = default(int), int Notifications = default(int))
        {
            // Every counter of 0 is left out of the JSON. A reader sees 0 whether the count was
            // zero or missing, so only nonzero counters travel on the wire.
            if (Transactions != default(int))
            {
                this.Transactions = Transactions;
            }
            if (Messages != default(int))
            {
                this.Messages = Messages;
            }
            if (MessagesV2 != default(int))
            {
                this.MessagesV2 = MessagesV2;
            }
            if (IncomingInvoices != default(int))
            {
                this.IncomingInvoices = IncomingInvoices;
            }
            if (RejectedInvoices != default(int))
            {
                this.RejectedInvoices = RejectedInvoices;
            }
            if (CaldeTor != default(int))
            {
                this.CaldeTor = CaldeTor;
            }
            if (Notifications != default(int))
            {
                this.Notifications = Notifications;
            }
        }
        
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
        /// Gets or Sets MessagesV2
        /// </summary>
        [DataMember(Name="MessagesV2", EmitDefaultValue=false)]
        public int MessagesV2 { get; set; }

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

        /// <summary>
        /// Gets or Sets CaldeTor
        /// </summary>
        [DataMember(Name="CaldeTor", EmitDefaultValue=false)]
        public int CaldeTor { get; set; }

        /// <summary>
        /// Gets or Sets Notifications
        /// </summary>
        [DataMember(Name="Notifications", EmitDefaultValue=false)]
        public int Notifications { get; set; }
    }
}
