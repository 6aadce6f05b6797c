using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsEscrowCurrency
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsEscrowCurrency
    { 
        /// <summary>
        /// Gets or Sets CurrencyId
        /// </summary>
        [DataMember(Name="CurrencyId", EmitDefaultValue=false)]
        public int CurrencyId { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets SpecialChar
        /// </summary>
        [DataMember(Name="SpecialChar", EmitDefaultValue=false)]
        public string SpecialChar { get; set; }

        /// <summary>
        /// Gets or Sets Purse
        /// </summary>
        [DataMember(Name="Purse", EmitDefaultValue=false)]
        public string Purse { get; set; }

        /// <summary>
        /// Rate to the rouble (the deal rows show the amount in roubles)
        /// </summary>
        [DataMember(Name="RateToRub", EmitDefaultValue=false)]
        public decimal RateToRub { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsEscrowCurrency" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsEscrowCurrency() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsEscrowCurrency" /> class.
        /// </summary>
        /// <param name="CurrencyId">CurrencyId.</param>
        /// <param name="Name">Name.</param>
        /// <param name="SpecialChar">SpecialChar.</param>
        /// <param name="Purse">Purse.</param>
        public TalvoTorWebModelsEscrowCurrency(int CurrencyId = default(int), string Name = null, string SpecialChar = null, string Purse = null)
        {
            // A CurrencyId of 0 is not stored and is left out of the JSON, the same as an absent
            // id.
            if (CurrencyId != 0) {
            this.CurrencyId = CurrencyId;
            }
            this.Name = Name;
            this.SpecialChar = SpecialChar;
            // Name, SpecialChar and Purse are stored as given, nulls included.
            this.Purse = Purse;
        }
    }
}
