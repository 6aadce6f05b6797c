using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsTelsaNexDetailsModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsTelsaNexDetailsModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelsaNexDetailsModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelsaNexDetailsModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelsaNexDetailsModel" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsTelsaNexDetailsModel(string ToPurse = default(string), string FromPurse = default(string), decimal Amount = default(decimal), decimal AmountToReceive = default(decimal), decimal Comission = default(decimal), bool IsQuick = default(bool))
        {
            this.ToPurse = ToPurse;
            this.FromPurse = FromPurse;
            this.Amount = Amount;
            this.AmountToReceive = AmountToReceive;
            this.Comission = Comission;
            this.IsQuick = IsQuick;
        }

        /// <summary>
        /// Gets or Sets ToPurse
        /// </summary>
        [DataMember(Name="ToPurse", EmitDefaultValue=false)]
        public string ToPurse { get; set; }

        /// <summary>
        /// Gets or Sets FromPurse
        /// </summary>
        [DataMember(Name="FromPurse", EmitDefaultValue=false)]
        public string FromPurse { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or Sets AmountToReceive
        /// </summary>
        [DataMember(Name="AmountToReceive", EmitDefaultValue=false)]
        public decimal AmountToReceive { get; set; }

        /// <summary>
        /// Gets or Sets Comission
        /// </summary>
        [DataMember(Name="Comission", EmitDefaultValue=false)]
        public decimal Comission { get; set; }

        /// <summary>
        /// Gets or Sets IsQuick
        /// </summary>
        [DataMember(Name="IsQuick", EmitDefaultValue=false)]
        public bool IsQuick { get; set; }
    }
}
