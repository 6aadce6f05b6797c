using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Min and Max are not checked against each other, so Min may exceed Max. A zero Min is omitted
    /// on output, like any zero decimal here.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmToPhoneWmToPhoneLimitModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmToPhoneWmToPhoneLimitModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsWmToPhoneWmToPhoneLimitModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmToPhoneWmToPhoneLimitModel" /> class.
        /// </summary>
        /// <param name="Type">Type.</param>
        /// <param name="Min">Min.</param>
        /// <param name="Max">Max.</param>
        public TalvoTorWebModelsWmToPhoneWmToPhoneLimitModel(string Type = null, decimal Min = 0, decimal Max = 0)
        {
            // Type is a free string, with no check.
            this.Type = Type;
            this.Min = Min;
            this.Max = Max;
        }
        
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public string Type { get; set; }
        /// <summary>
        /// Gets or Sets Min
        /// </summary>
        [DataMember(Name="Min", EmitDefaultValue=false)]
        public decimal Min { get; set; }
        /// <summary>
        /// Gets or Sets Max
        /// </summary>
        [DataMember(Name="Max", EmitDefaultValue=false)]
        public decimal Max { get; set; }
    }
}
