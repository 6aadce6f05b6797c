using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using MessagePack;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// Request body that starts a payment for an earlier context.
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsTelepayInitiateFrontendPaymentModel 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayInitiateFrontendPaymentModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelepayInitiateFrontendPaymentModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayInitiateFrontendPaymentModel" /> class.
        /// </summary>
        /// <param name="ContextId">ContextId.</param>
        /// <param name="SecurityData">SecurityData.</param>
        public TalvoTorWebModelsTelepayInitiateFrontendPaymentModel(Guid ContextId = default (Guid), TalvoTorCoreDataTransactionSecurityData SecurityData = default(TalvoTorCoreDataTransactionSecurityData))
        {
            // Guid.Empty is the default, so an unset ContextId is left out of JSON entirely rather
            // than sent as zeros.
            if (ContextId != default (Guid))
            {
                this.ContextId = ContextId;
            }
            // SecurityData is passed through by reference. Null means the member is omitted.
            this.SecurityData = SecurityData;
        }

        /// <summary>
        /// Gets or Sets ContextId
        /// </summary>
        [DataMember(Name="ContextId", EmitDefaultValue=false)]
        public Guid ContextId { get; set; }

        /// <summary>
        /// Gets or Sets SecurityData
        /// </summary>
        [DataMember(Name="SecurityData", EmitDefaultValue=false)]
        public TalvoTorCoreDataTransactionSecurityData SecurityData { get; set; }
    }
}
