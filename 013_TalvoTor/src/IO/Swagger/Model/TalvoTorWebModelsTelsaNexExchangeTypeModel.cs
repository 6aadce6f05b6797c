using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsTelsaNexExchangeTypeModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsTelsaNexExchangeTypeModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelsaNexExchangeTypeModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelsaNexExchangeTypeModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelsaNexExchangeTypeModel" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsTelsaNexExchangeTypeModel(int Id = default(int), int Fid = default(int), int InPurseTypeD = default(int), int OutPurseTypeD = default(int), string InPurseType = default(string), string OutPurseType = default(string), decimal LastRate = default(decimal), decimal MaxPossibleRate = default(decimal), decimal MinPossibleRate = default(decimal), decimal MinAmountIn = default(decimal), decimal MaxAmountIn = default(decimal), decimal MinAmountOut = default(decimal), decimal MaxAmountOut = default(decimal), int RateType = default(int), int Visible = default(int), int Src = default(int), int SupportedFeatures = default(int))
        {
            this.Id = Id;
            this.Fid = Fid;
            this.InPurseTypeD = InPurseTypeD;
            this.OutPurseTypeD = OutPurseTypeD;
            this.InPurseType = InPurseType;
            this.OutPurseType = OutPurseType;
            this.LastRate = LastRate;
            this.MaxPossibleRate = MaxPossibleRate;
            this.MinPossibleRate = MinPossibleRate;
            this.MinAmountIn = MinAmountIn;
            this.MaxAmountIn = MaxAmountIn;
            this.MinAmountOut = MinAmountOut;
            this.MaxAmountOut = MaxAmountOut;
            this.RateType = RateType;
            this.Visible = Visible;
            this.Src = Src;
            this.SupportedFeatures = SupportedFeatures;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public int Id { get; set; }

        /// <summary>
        /// Gets or Sets Fid
        /// </summary>
        [DataMember(Name="Fid", EmitDefaultValue=false)]
        public int Fid { get; set; }

        /// <summary>
        /// Gets or Sets InPurseTypeD
        /// </summary>
        [DataMember(Name="InPurseTypeD", EmitDefaultValue=false)]
        public int InPurseTypeD { get; set; }

        /// <summary>
        /// Gets or Sets OutPurseTypeD
        /// </summary>
        [DataMember(Name="OutPurseTypeD", EmitDefaultValue=false)]
        public int OutPurseTypeD { get; set; }

        /// <summary>
        /// Gets or Sets InPurseType
        /// </summary>
        [DataMember(Name="InPurseType", EmitDefaultValue=false)]
        public string InPurseType { get; set; }

        /// <summary>
        /// Gets or Sets OutPurseType
        /// </summary>
        [DataMember(Name="OutPurseType", EmitDefaultValue=false)]
        public string OutPurseType { get; set; }

        /// <summary>
        /// Gets or Sets LastRate
        /// </summary>
        [DataMember(Name="LastRate", EmitDefaultValue=false)]
        public decimal LastRate { get; set; }

        /// <summary>
        /// Gets or Sets MaxPossibleRate
        /// </summary>
        [DataMember(Name="MaxPossibleRate", EmitDefaultValue=false)]
        public decimal MaxPossibleRate { get; set; }

        /// <summary>
        /// Gets or Sets MinPossibleRate
        /// </summary>
        [DataMember(Name="MinPossibleRate", EmitDefaultValue=false)]
        public decimal MinPossibleRate { get; set; }

        /// <summary>
        /// Gets or Sets MinAmountIn
        /// </summary>
        [DataMember(Name="MinAmountIn", EmitDefaultValue=false)]
        public decimal MinAmountIn { get; set; }

        /// <summary>
        /// Gets or Sets MaxAmountIn
        /// </summary>
        [DataMember(Name="MaxAmountIn", EmitDefaultValue=false)]
        public decimal MaxAmountIn { get; set; }

        /// <summary>
        /// Gets or Sets MinAmountOut
        /// </summary>
        [DataMember(Name="MinAmountOut", EmitDefaultValue=false)]
        public decimal MinAmountOut { get; set; }

        /// <summary>
        /// Gets or Sets MaxAmountOut
        /// </summary>
        [DataMember(Name="MaxAmountOut", EmitDefaultValue=false)]
        public decimal MaxAmountOut { get; set; }

        /// <summary>
        /// Gets or Sets RateType
        /// </summary>
        [DataMember(Name="RateType", EmitDefaultValue=false)]
        public int RateType { get; set; }

        /// <summary>
        /// Gets or Sets Visible
        /// </summary>
        [DataMember(Name="Visible", EmitDefaultValue=false)]
        public int Visible { get; set; }

        /// <summary>
        /// Gets or Sets Src
        /// </summary>
        [DataMember(Name="Src", EmitDefaultValue=false)]
        public int Src { get; set; }

        /// <summary>
        /// Gets or Sets SupportedFeatures
        /// </summary>
        [DataMember(Name="SupportedFeatures", EmitDefaultValue=false)]
        public int SupportedFeatures { get; set; }
    }
}
