using System.ComponentModel;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsOutgoingInvoicesCreateInvoiceModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsOutgoingInvoicesCreateInvoiceModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsOutgoingInvoicesCreateInvoiceModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsOutgoingInvoicesCreateInvoiceModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsOutgoingInvoicesCreateInvoiceModel" /> class.
        /// </summary>
        /// <param name="Wmid">Wmid.</param>
        /// <param name="Description">Description.</param>
        /// <param name="Amount">Amount.</param>
        /// <param name="Purse">Purse.</param>
        /// <param name="StoreOrderId">StoreOrderId.</param>
        /// <param name="Address">Address.</param>
        /// <param name="ProtectionPeriod">ProtectionPeriod.</param>
        /// <param name="TimeLive">TimeLive.</param>
        public TalvoTorWebModelsOutgoingInvoicesCreateInvoiceModel(string Wmid = default(string), string Description = default(string), decimal Amount = default(decimal), string Purse = default(string), long? StoreOrderId = default(long?), string Address = default(string), int? ProtectionPeriod = default(int?), int? TimeLive = default(int?))
        {
            // An Amount of 0 is never written, so a zero amount reads back the same as an absent
            // one. The nullable fields further down are omitted only when they are null, so a
            // StoreOrderId, ProtectionPeriod or TimeLive of 0 is still sent.
            if (Wmid != null)
            {
                this.Wmid = Wmid;
            }
            if (Description != null)
            {
                this.Description = Description;
            }
            if (Amount != default(decimal))
            {
                this.Amount = Amount;
            }
            if (Purse != null)
            {
                this.Purse = Purse;
            }
            // These nullable values are assigned as given. A null one is left out of the output,
            // while 0 is written.
            this.StoreOrderId = StoreOrderId;
            this.Address = Address;
            this.ProtectionPeriod = ProtectionPeriod;
            this.TimeLive = TimeLive;
        }
        
        /// <summary>
        /// Gets or Sets Wmid
        /// </summary>
        [DataMember(Name="Wmid", EmitDefaultValue=false)]
        public string Wmid { get; set; }

        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name="Description", EmitDefaultValue=false)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or Sets Purse
        /// </summary>
        [DataMember(Name="Purse", EmitDefaultValue=false)]
        public string Purse { get; set; }

        /// <summary>
        /// Gets or Sets StoreOrderId
        /// </summary>
        [DataMember(Name="StoreOrderId", EmitDefaultValue=false)]
        public long? StoreOrderId { get; set; }

        /// <summary>
        /// Gets or Sets Address
        /// </summary>
        [DataMember(Name="Address", EmitDefaultValue=false)]
        public string Address { get; set; }

        /// <summary>
        /// Gets or Sets ProtectionPeriod
        /// </summary>
        [DataMember(Name="ProtectionPeriod", EmitDefaultValue=false)]
        public int? ProtectionPeriod { get; set; }

        /// <summary>
        /// Gets or Sets TimeLive
        /// </summary>
        [DataMember(Name="TimeLive", EmitDefaultValue=false)]
        public int? TimeLive { get; set; }
    }
}
