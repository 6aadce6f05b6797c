using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsTelsaNexQueryModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsTelsaNexQueryModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelsaNexQueryModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelsaNexQueryModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelsaNexQueryModel" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsTelsaNexQueryModel(int Stamp = default(int), string ProcentBankRate = default(string), bool IsOwner = default(bool), int Id = default(int), int Src = default(int), decimal AmountIn = default(decimal), decimal AmountOut = default(decimal), decimal InOutRate = default(decimal), decimal OutInRate = default(decimal), DateTime Updated = default(DateTime))
        {
            this.Stamp = Stamp;
            this.ProcentBankRate = ProcentBankRate;
            this.IsOwner = IsOwner;
            this.Id = Id;
            this.Src = Src;
            this.AmountIn = AmountIn;
            this.AmountOut = AmountOut;
            this.InOutRate = InOutRate;
            this.OutInRate = OutInRate;
            this.Updated = Updated;
        }

        /// <summary>
        /// Gets or Sets Stamp
        /// </summary>
        [DataMember(Name="Stamp", EmitDefaultValue=false)]
        public int Stamp { get; set; }

        /// <summary>
        /// Gets or Sets ProcentBankRate
        /// </summary>
        [DataMember(Name="ProcentBankRate", EmitDefaultValue=false)]
        public string ProcentBankRate { get; set; }

        /// <summary>
        /// Gets or Sets IsOwner
        /// </summary>
        [DataMember(Name="IsOwner", EmitDefaultValue=false)]
        public bool IsOwner { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public int Id { get; set; }

        /// <summary>
        /// Gets or Sets Src
        /// </summary>
        [DataMember(Name="Src", EmitDefaultValue=false)]
        public int Src { get; set; }

        /// <summary>
        /// Gets or Sets AmountIn
        /// </summary>
        [DataMember(Name="AmountIn", EmitDefaultValue=false)]
        public decimal AmountIn { get; set; }

        /// <summary>
        /// Gets or Sets AmountOut
        /// </summary>
        [DataMember(Name="AmountOut", EmitDefaultValue=false)]
        public decimal AmountOut { get; set; }

        /// <summary>
        /// Gets or Sets InOutRate
        /// </summary>
        [DataMember(Name="InOutRate", EmitDefaultValue=false)]
        public decimal InOutRate { get; set; }

        /// <summary>
        /// Gets or Sets OutInRate
        /// </summary>
        [DataMember(Name="OutInRate", EmitDefaultValue=false)]
        public decimal OutInRate { get; set; }

        /// <summary>
        /// Gets or Sets Updated
        /// </summary>
        [DataMember(Name="Updated", EmitDefaultValue=false)]
        public DateTime Updated { get; set; }
    }
}
