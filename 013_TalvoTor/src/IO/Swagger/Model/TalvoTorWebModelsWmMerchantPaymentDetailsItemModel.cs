using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
namespace IO.Swagger.Model
{
    /// <summary>
    /// One detail row made of four free strings. Type is a plain string rather than an enum, so any
    /// value passes through unchecked.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmMerchantPaymentDetailsItemModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmMerchantPaymentDetailsItemModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsWmMerchantPaymentDetailsItemModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmMerchantPaymentDetailsItemModel" /> class.
        /// </summary>
        /// <param name="Name">Name.</param>
        /// <param name="Value">Value.</param>
        /// <param name="Suffix">Suffix.</param>
        /// <param name="Type">Type.</param>
        public TalvoTorWebModelsWmMerchantPaymentDetailsItemModel(string Name = null, string Value = null, string Suffix = null, string Type = null)
        {
            // Null members are dropped from the payload, while empty strings are still written.
            this.Name = Name;
            this.Value = Value;
            this.Suffix = Suffix;
            this.Type = Type;
        }
        
        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }
        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        [DataMember(Name="Value", EmitDefaultValue=false)]
        public string Value { get; set; }
        /// <summary>
        /// Gets or Sets Suffix
        /// </summary>
        [DataMember(Name="Suffix", EmitDefaultValue=false)]
        public string Suffix { get; set; }
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public string Type { get; set; }
    }
}
