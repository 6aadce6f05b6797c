using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsTelsaNexMyQueryModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsTelsaNexMyQueryModel
    {
        /// <summary>
        /// Gets or Sets State
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum StateEnum
        {
            [EnumMember(Value = "0")]
            NUMBER_0 = 0,
            [EnumMember(Value = "1")]
            NUMBER_1 = 1,
            [EnumMember(Value = "2")]
            NUMBER_2 = 2,
            [EnumMember(Value = "4")]
            NUMBER_4 = 4,
            [EnumMember(Value = "5")]
            NUMBER_5 = 5
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelsaNexMyQueryModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelsaNexMyQueryModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelsaNexMyQueryModel" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsTelsaNexMyQueryModel(decimal ExchangedAmountIn = default(decimal), decimal ExchangedAmountOut = default(decimal), decimal InitialAmountIn = default(decimal), string InPurse = default(string), int Type = default(int), DateTime Created = default(DateTime), StateEnum State = default(StateEnum), string OutPurse = default(string), int SupportedFeatures = default(int), int Id = default(int), int Src = default(int), decimal AmountIn = default(decimal), decimal AmountOut = default(decimal), decimal InOutRate = default(decimal), decimal OutInRate = default(decimal), DateTime Updated = default(DateTime))
        {
            this.ExchangedAmountIn = ExchangedAmountIn;
            this.ExchangedAmountOut = ExchangedAmountOut;
            this.InitialAmountIn = InitialAmountIn;
            this.InPurse = InPurse;
            this.Type = Type;
            this.Created = Created;
            this.State = State;
            this.OutPurse = OutPurse;
            this.SupportedFeatures = SupportedFeatures;
            this.Id = Id;
            this.Src = Src;
            this.AmountIn = AmountIn;
            this.AmountOut = AmountOut;
            this.InOutRate = InOutRate;
            this.OutInRate = OutInRate;
            this.Updated = Updated;
        }

        /// <summary>
        /// Gets or Sets State
        /// </summary>
        [DataMember(Name="State", EmitDefaultValue=false)]
        public StateEnum State { get; set; }

        /// <summary>
        /// Gets or Sets ExchangedAmountIn
        /// </summary>
        [DataMember(Name="ExchangedAmountIn", EmitDefaultValue=false)]
        public decimal ExchangedAmountIn { get; set; }

        /// <summary>
        /// Gets or Sets ExchangedAmountOut
        /// </summary>
        [DataMember(Name="ExchangedAmountOut", EmitDefaultValue=false)]
        public decimal ExchangedAmountOut { get; set; }

        /// <summary>
        /// Gets or Sets InitialAmountIn
        /// </summary>
        [DataMember(Name="InitialAmountIn", EmitDefaultValue=false)]
        public decimal InitialAmountIn { get; set; }

        /// <summary>
        /// Gets or Sets InPurse
        /// </summary>
        [DataMember(Name="InPurse", EmitDefaultValue=false)]
        public string InPurse { get; set; }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public int Type { get; set; }

        /// <summary>
        /// Gets or Sets Created
        /// </summary>
        [DataMember(Name="Created", EmitDefaultValue=false)]
        public DateTime Created { get; set; }

        /// <summary>
        /// Gets or Sets OutPurse
        /// </summary>
        [DataMember(Name="OutPurse", EmitDefaultValue=false)]
        public string OutPurse { get; set; }

        /// <summary>
        /// Gets or Sets SupportedFeatures
        /// </summary>
        [DataMember(Name="SupportedFeatures", EmitDefaultValue=false)]
        public int SupportedFeatures { get; set; }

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

        /// <summary>
        /// Title pieces the offers list shows in turn: TextLeft, Cs, TextMiddle, Cide, TextRight
        /// </summary>
        [DataMember(Name="TextLeft", EmitDefaultValue=false)]
        public string TextLeft { get; set; }

        [DataMember(Name="Cs", EmitDefaultValue=false)]
        public string Cs { get; set; }

        [DataMember(Name="TextMiddle", EmitDefaultValue=false)]
        public string TextMiddle { get; set; }

        [DataMember(Name="Cide", EmitDefaultValue=false)]
        public string Cide { get; set; }

        [DataMember(Name="TextRight", EmitDefaultValue=false)]
        public string TextRight { get; set; }

        /// <summary>
        /// Gets or Sets RateIn
        /// </summary>
        [DataMember(Name="RateIn", EmitDefaultValue=false)]
        public decimal RateIn { get; set; }
    }
}
