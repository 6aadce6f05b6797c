using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Input for a price calculation. JSON output omits a zero Amount or UnitCount, a zero Count
    /// and null Currency or Options, so readers cannot tell zero from absent.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsMarketCalculatePriceModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketCalculatePriceModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketCalculatePriceModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketCalculatePriceModel" /> class.
        /// </summary>
        /// <param name="Currency">Currency.</param>
        /// <param name="Amount">Amount.</param>
        /// <param name="UnitCount">UnitCount.</param>
        /// <param name="Count">Count.</param>
        /// <param name="Options">Options.</param>
        public TalvoTorWebModelsMarketCalculatePriceModel(string Currency = default(string), decimal Amount = default(decimal), decimal UnitCount = default(decimal), int Count = default(int), List<TalvoTorWebModelsMarketPurchaseOptionValueModel> Options = default(List<TalvoTorWebModelsMarketPurchaseOptionValueModel>))
        {
                // Zero, including 0.00m, equals default(decimal) and is skipped; the property
                // already holds 0.
                if (Amount != default(decimal))
                {
                    this.Amount = Amount;
                }
                // UnitCount is a decimal while Count is an int. Each is skipped at zero
                // independently.
                if (UnitCount != default(decimal))
                {
                    this.UnitCount = UnitCount;
                }
                if (Count != default(int))
                {
                    this.Count = Count;
                }
                // Currency is stored as given, null included.
                this.Currency = Currency;
                // Options keeps the caller's list reference, so later changes to that list show up
                // here. A null list is omitted from JSON, while an empty one is written as [].
                this.Options = Options;
        }

        /// <summary>
        /// Gets or Sets Currency
        /// </summary>
        [DataMember(Name="Currency", EmitDefaultValue=false)]
        public string Currency { get; set; }
        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }
        /// <summary>
        /// Gets or Sets UnitCount
        /// </summary>
        [DataMember(Name="UnitCount", EmitDefaultValue=false)]
        public decimal UnitCount { get; set; }
        /// <summary>
        /// Gets or Sets Count
        /// </summary>
        [DataMember(Name="Count", EmitDefaultValue=false)]
        public int Count { get; set; }

        /// <summary>
        /// Gets or Sets Options
        /// </summary>
        [DataMember(Name="Options", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsMarketPurchaseOptionValueModel> Options { get; set; }
    }
}
