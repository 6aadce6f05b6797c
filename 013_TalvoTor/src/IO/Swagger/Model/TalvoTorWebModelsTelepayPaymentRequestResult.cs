using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using MessagePack;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// Result of a payment request.
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsTelepayPaymentRequestResult 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayPaymentRequestResult" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelepayPaymentRequestResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayPaymentRequestResult" /> class.
        /// </summary>
        /// <param name="ContextId">ContextId.</param>
        /// <param name="OrderId">OrderId.</param>
        public TalvoTorWebModelsTelepayPaymentRequestResult(string ContextId = default(string), long OrderId = default (long))
        {
            // OrderId 0 is treated as absent and omitted.
            if (OrderId != default (long))
            {
                this.OrderId = OrderId;
            }
            // ContextId is a string here, while the initiate model takes a Guid. The caller
            // converts between the two.
            this.ContextId = ContextId;
        }

        /// <summary>
        /// Gets or Sets ContextId
        /// </summary>
        [DataMember(Name="ContextId", EmitDefaultValue=false)]
        public string ContextId { get; set; }

        /// <summary>
        /// Gets or Sets OrderId
        /// </summary>
        [DataMember(Name="OrderId", EmitDefaultValue=false)]
        public long OrderId { get; set; }
    }
}
