using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Top-up request. An Amount of zero is omitted from the output, so a zero-amount request goes
    /// out with no Amount member.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsIndxTopupModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsIndxTopupModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsIndxTopupModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsIndxTopupModel" /> class.
        /// </summary>
        public TalvoTorWebModelsIndxTopupModel(decimal Amount = default(decimal))
        {
            // A zero argument leaves Amount at its default, which is also zero.
            if(Amount != 0)
                this.Amount = Amount;
        }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name = "Amount", EmitDefaultValue = false)]
        public decimal Amount { get; set; }
    }
}
