using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Trading account balance. When IsRegistered is false it is omitted on output. Portfolio and
    /// Profit are kept by reference and may be null, so readers must check for null before
    /// iterating.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsIndxBalanceModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsIndxBalanceModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsIndxBalanceModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsIndxBalanceModel" /> class.
        /// </summary>
        public TalvoTorWebModelsIndxBalanceModel(bool IsRegistered = default(bool), string Nickname = default(string), decimal Price = default(decimal), decimal Wmz = default(decimal), List<TalvoTorWebModelsIndxPortfolioModel> Portfolio = default(List<TalvoTorWebModelsIndxPortfolioModel>), List<TalvoTorWebModelsIndxProfitModel> Profit = default(List<TalvoTorWebModelsIndxProfitModel>))
        {
            // False, zero and default values are skipped; the properties already hold those
            // defaults.
            if(IsRegistered != default(bool))
                this.IsRegistered = IsRegistered;
            if(Price != 0)
                this.Price = Price;
            if(Wmz != 0)
                this.Wmz = Wmz;
            // Nickname and both lists are assigned as passed, including null, and the lists are
            // not copied.
            this.Nickname = Nickname;
            this.Portfolio = Portfolio;
            this.Profit = Profit;
        }

        /// <summary>
        /// Gets or Sets IsRegistered
        /// </summary>
        [DataMember(Name = "IsRegistered", EmitDefaultValue = false)]
        public bool IsRegistered { get; set; }

        /// <summary>
        /// Gets or Sets Nickname
        /// </summary>
        [DataMember(Name = "Nickname", EmitDefaultValue = false)]
        public string Nickname { get; set; }

        /// <summary>
        /// Gets or Sets Price
        /// </summary>
        [DataMember(Name = "Price", EmitDefaultValue = false)]
        public decimal Price { get; set; }

        /// <summary>
        /// Gets or Sets Wmz
        /// </summary>
        [DataMember(Name = "Wmz", EmitDefaultValue = false)]
        public decimal Wmz { get; set; }

        /// <summary>
        /// Gets or Sets Portfolio
        /// </summary>
        [DataMember(Name = "Portfolio", EmitDefaultValue = false)]
        public List<TalvoTorWebModelsIndxPortfolioModel> Portfolio { get; set; }

        /// <summary>
        /// Gets or Sets Profit
        /// </summary>
        [DataMember(Name = "Profit", EmitDefaultValue = false)]
        public List<TalvoTorWebModelsIndxProfitModel> Profit { get; set; }
    }
}
