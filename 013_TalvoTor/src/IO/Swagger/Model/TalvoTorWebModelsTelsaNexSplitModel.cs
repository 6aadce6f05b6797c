using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsTelsaNexSplitModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsTelsaNexSplitModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelsaNexSplitModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelsaNexSplitModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelsaNexSplitModel" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsTelsaNexSplitModel(string ToPurse = default(string), int ToPurseSystemId = default(int), decimal FromAmount = default(decimal), decimal ToAmount = default(decimal), int ExchangeType = default(int))
        {
            this.ToPurse = ToPurse;
            this.ToPurseSystemId = ToPurseSystemId;
            this.FromAmount = FromAmount;
            this.ToAmount = ToAmount;
            this.ExchangeType = ExchangeType;
        }

        /// <summary>
        /// Gets or Sets ToPurse
        /// </summary>
        [DataMember(Name="ToPurse", EmitDefaultValue=false)]
        public string ToPurse { get; set; }

        /// <summary>
        /// Gets or Sets ToPurseSystemId
        /// </summary>
        [DataMember(Name="ToPurseSystemId", EmitDefaultValue=false)]
        public int ToPurseSystemId { get; set; }

        /// <summary>
        /// Gets or Sets FromAmount
        /// </summary>
        [DataMember(Name="FromAmount", EmitDefaultValue=false)]
        public decimal FromAmount { get; set; }

        /// <summary>
        /// Gets or Sets ToAmount
        /// </summary>
        [DataMember(Name="ToAmount", EmitDefaultValue=false)]
        public decimal ToAmount { get; set; }

        /// <summary>
        /// Gets or Sets ExchangeType
        /// </summary>
        [DataMember(Name="ExchangeType", EmitDefaultValue=false)]
        public int ExchangeType { get; set; }
    }
}
