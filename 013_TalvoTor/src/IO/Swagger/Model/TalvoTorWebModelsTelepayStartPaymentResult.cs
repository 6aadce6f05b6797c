/*
 * Pairs a nested payment-status object with a Guid context id for serialization. If ContextId is
 * Guid.Empty or Payment is null, EmitDefaultValue=false drops that member from the JSON output.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWeb.Models.Telepay.StartPaymentResult
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsTelepayStartPaymentResult {
        /// <summary>
        /// Json.NET builds instances through this empty constructor and then sets each property, so
        /// a body without ContextId leaves it at Guid.Empty.
        /// </summary>
        [JsonConstructor]
        public TalvoTorWebModelsTelepayStartPaymentResult() {
            
        }
        /// <summary>
        /// If ContextId is omitted here it is Guid.Empty, which serializers then leave out, exactly
        /// as if it had never been set.
        /// </summary>
        public TalvoTorWebModelsTelepayStartPaymentResult(TalvoTorWebModelsTelepayPaymentStatusResult Payment = default(TalvoTorWebModelsTelepayPaymentStatusResult), Guid ContextId = default(Guid)) {
            this.Payment = Payment;
            this.ContextId = ContextId;
        }
        
        /// <summary>
        /// Gets or Sets Payment
        /// </summary>
        [DataMember(Name="Payment", EmitDefaultValue=false)]
        public TalvoTorWebModelsTelepayPaymentStatusResult Payment { get; set; }

        /// <summary>
        /// Gets or Sets ContextId
        /// </summary>
        [DataMember(Name="ContextId", EmitDefaultValue=false)]
        public Guid ContextId { get; set; }
    }
}
