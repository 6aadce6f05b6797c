using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsMarketDiscountInfoModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsMarketDiscountInfoModel
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketDiscountInfoModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketDiscountInfoModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketDiscountInfoModel" /> class.
        /// </summary>
        /// <param name="Percent">Percent.</param>
        /// <param name="Amount">Amount.</param>
        public TalvoTorWebModelsMarketDiscountInfoModel(decimal Percent = default, decimal Amount = default)
        {
            // Skipping a zero argument changes nothing, since the property already starts at zero,
            // so a discount of 0 percent or 0 amount behaves the same as leaving the argument out.
            // Because EmitDefaultValue is false, a zero Percent or Amount is left out of the JSON,
            // and a reader must treat a missing field as zero.
            if (Percent != default )
                this.Percent = Percent;
            // Percent and Amount are set independently, so both, either or neither may be nonzero;
            // this constructor enforces no relation between them.
            if (Amount != default )
                this.Amount = Amount;
        }

        /// <summary>
        /// Gets or Sets Percent
        /// </summary>
        [DataMember(Name = "Percent", EmitDefaultValue = false)]
        public decimal Percent { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name = "Amount", EmitDefaultValue = false)]
        public decimal Amount { get; set; }
    }
}
