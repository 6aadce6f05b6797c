using System.Collections.Generic;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using MessagePack;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// Request body naming the purse and system id that pay, plus the entered parameters.
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsTelepayPaymentModel 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayPaymentModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelepayPaymentModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayPaymentModel" /> class.
        /// </summary>
        /// <param name="Purse">Purse.</param>
        /// <param name="SystemId">SystemId.</param>
        /// <param name="Parameters">Parameters.</param>
        public TalvoTorWebModelsTelepayPaymentModel(string Purse = default(string), int SystemId = default (int), List<TalvoTorWebModelsTelepayPaymentParameterModel> Parameters = default(List<TalvoTorWebModelsTelepayPaymentParameterModel>))
        {
            // SystemId 0 is treated as unset and left out of JSON.
            if (SystemId != default (int))
            {
                this.SystemId = SystemId;
            }
            // Purse is a string here, not a numeric id. Null is omitted.
            this.Purse = Purse;
            // This uses PaymentParameterModel, a separate type from the PaymentParameter used in
            // responses, even though both carry Name and Value.
            this.Parameters = Parameters;
        }

        /// <summary>
        /// Gets or Sets Purse
        /// </summary>
        [DataMember(Name="Purse", EmitDefaultValue=false)]
        public string Purse { get; set; }

        /// <summary>
        /// Gets or Sets SystemId
        /// </summary>
        [DataMember(Name="SystemId", EmitDefaultValue=false)]
        public int SystemId { get; set; }

        /// <summary>
        /// Gets or Sets Parameters
        /// </summary>
        [DataMember(Name="Parameters", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsTelepayPaymentParameterModel> Parameters { get; set; }
    }
}
