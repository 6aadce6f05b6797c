using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsEmailNotificationsEmailNotificationsModel
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsEmailNotificationsEmailNotificationsModel
    { 
        /// <summary>
        /// Gets or Sets Email
        /// </summary>
        [DataMember(Name="Email", EmitDefaultValue=false)]
        public string Email { get; set; }

        /// <summary>
        /// Gets or Sets Message
        /// </summary>
        [DataMember(Name="Message", EmitDefaultValue=false)]
        public bool Message { get; set; }

        /// <summary>
        /// Gets or Sets Transaction
        /// </summary>
        [DataMember(Name="Transaction", EmitDefaultValue=false)]
        public bool Transaction { get; set; }

        /// <summary>
        /// Gets or Sets InInvoice
        /// </summary>
        [DataMember(Name="InInvoice", EmitDefaultValue=false)]
        public bool InInvoice { get; set; }

        /// <summary>
        /// Gets or Sets RejectedInvoice
        /// </summary>
        [DataMember(Name="RejectedInvoice", EmitDefaultValue=false)]
        public bool RejectedInvoice { get; set; }

        /// <summary>
        /// Gets or Sets OutgoingTransaction
        /// </summary>
        [DataMember(Name="OutgoingTransaction", EmitDefaultValue=false)]
        public bool OutgoingTransaction { get; set; }

        /// <summary>
        /// Gets or Sets LoginSuccess
        /// </summary>
        [DataMember(Name="LoginSuccess", EmitDefaultValue=false)]
        public bool LoginSuccess { get; set; }

        /// <summary>
        /// Gets or Sets LoginFailedAttempt
        /// </summary>
        [DataMember(Name="LoginFailedAttempt", EmitDefaultValue=false)]
        public bool LoginFailedAttempt { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsEmailNotificationsEmailNotificationsModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsEmailNotificationsEmailNotificationsModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsEmailNotificationsEmailNotificationsModel" /> class.
        /// </summary>
        /// <param name="Email">Email.</param>
        /// <param name="Message">Message.</param>
        /// <param name="Transaction">Transaction.</param>
        /// <param name="InInvoice">InInvoice.</param>
        /// <param name="RejectedInvoice">RejectedInvoice.</param>
        /// <param name="OutgoingTransaction">OutgoingTransaction.</param>
        /// <param name="LoginSuccess">LoginSuccess.</param>
        /// <param name="LoginFailedAttempt">LoginFailedAttempt.</param>
        public TalvoTorWebModelsEmailNotificationsEmailNotificationsModel(string Email = null, bool Message = default(bool), bool Transaction = default(bool), bool InInvoice = default(bool), bool RejectedInvoice = default(bool), bool OutgoingTransaction = default(bool), bool LoginSuccess = default(bool), bool LoginFailedAttempt = default(bool))
        {
            // Each flag defaults to false, and false is never emitted. Turning a notification off
            // therefore sends no member for it rather than an explicit false.
            if (Message != false) {
            this.Message = Message;
            }
            if (Transaction != false) {
            this.Transaction = Transaction;
            }
            if (InInvoice != false) {
            this.InInvoice = InInvoice;
            }
            // The guards are equivalent to plain assignment, because skipping a false argument
            // leaves the property false.
            if (RejectedInvoice != false) {
            this.RejectedInvoice = RejectedInvoice;
            }
            if (OutgoingTransaction != false) {
            this.OutgoingTransaction = OutgoingTransaction;
            }
            if (LoginSuccess != false) {
            this.LoginSuccess = LoginSuccess;
            }
            // The login flags follow the same rule. A missing member must be read as false.
            if (LoginFailedAttempt != false) {
            this.LoginFailedAttempt = LoginFailedAttempt;
            }
            // Email is stored as given, including null. A null Email is omitted from the JSON.
            this.Email = Email;
        }
    }
}
