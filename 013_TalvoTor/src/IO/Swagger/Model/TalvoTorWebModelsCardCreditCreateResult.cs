using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// CreateResult
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsCardCreditCreateResult {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCardCreditCreateResult" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCardCreditCreateResult() 
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCardCreditCreateResult" /> class.
        /// </summary>
        /// <param name="PreviousInvoiceNotPaid">PreviousInvoiceNotPaid.</param>
        /// <param name="SystemId">SystemId.</param>
        /// <param name="Id">Id.</param>
        public TalvoTorWebModelsCardCreditCreateResult(bool PreviousInvoiceNotPaid = default(bool), int SystemId = default(int), long Id = default(long))
        {
            // A false PreviousInvoiceNotPaid is not emitted. A reader sees the field as missing
            // and gets the default false.
            if (PreviousInvoiceNotPaid != default(bool))
                this.PreviousInvoiceNotPaid = PreviousInvoiceNotPaid;
            if (SystemId != default(int))
                this.SystemId = SystemId;
            // Id is a long while SystemId is an int. Keep these widths when mapping them to other
            // fields.
            if (Id != default(long))
                this.Id = Id;
        }

        /// <summary>
        /// Gets or Sets PreviousInvoiceNotPaid
        /// </summary>
        [DataMember(Name = "PreviousInvoiceNotPaid", EmitDefaultValue = false)]
        public bool PreviousInvoiceNotPaid { get; set; }

        /// <summary>
        /// Gets or Sets SystemId
        /// </summary>
        [DataMember(Name = "SystemId", EmitDefaultValue = false)]
        public int SystemId { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name = "Id", EmitDefaultValue = false)]
        public long Id { get; set; }
    }
}
