using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Buy and sell figures for one symbol. A zero figure is omitted on output and reads back as
    /// zero.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsIndxProfitModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsIndxProfitModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsIndxProfitModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsIndxProfitModel" /> class.
        /// </summary>
        public TalvoTorWebModelsIndxProfitModel(int SymbolId = default(int), decimal Buy = default(decimal), decimal Sell = default(decimal))
        {
            // Zero arguments are skipped, which leaves the default value the property already
            // holds.
            if(SymbolId != 0)
                this.SymbolId = SymbolId;
            if(Buy != 0)
                this.Buy = Buy;
            if(Sell != 0)
                this.Sell = Sell;
        }

        /// <summary>
        /// Gets or Sets SymbolId
        /// </summary>
        [DataMember(Name = "SymbolId", EmitDefaultValue = false)]
        public int SymbolId { get; set; }

        /// <summary>
        /// Gets or Sets Buy
        /// </summary>
        [DataMember(Name = "Buy", EmitDefaultValue = false)]
        public decimal Buy { get; set; }

        /// <summary>
        /// Gets or Sets Sell
        /// </summary>
        [DataMember(Name = "Sell", EmitDefaultValue = false)]
        public decimal Sell { get; set; }
    }
}
