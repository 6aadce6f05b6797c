using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsTelsaNexChangeRateModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsTelsaNexChangeRateModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelsaNexChangeRateModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelsaNexChangeRateModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelsaNexChangeRateModel" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsTelsaNexChangeRateModel(decimal Rate = default(decimal), int RateType = default(int), decimal NewBuyAmount = default(decimal))
        {
            this.Rate = Rate;
            this.RateType = RateType;
            this.NewBuyAmount = NewBuyAmount;
        }

        /// <summary>
        /// Gets or Sets Rate
        /// </summary>
        [DataMember(Name="Rate", EmitDefaultValue=false)]
        public decimal Rate { get; set; }

        /// <summary>
        /// Gets or Sets RateType
        /// </summary>
        [DataMember(Name="RateType", EmitDefaultValue=false)]
        public int RateType { get; set; }

        /// <summary>
        /// Gets or Sets NewBuyAmount
        /// </summary>
        [DataMember(Name="NewBuyAmount", EmitDefaultValue=false)]
        public decimal NewBuyAmount { get; set; }
    }
}
