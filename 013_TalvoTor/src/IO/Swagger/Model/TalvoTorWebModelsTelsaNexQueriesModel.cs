using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsTelsaNexQueriesModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsTelsaNexQueriesModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelsaNexQueriesModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelsaNexQueriesModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelsaNexQueriesModel" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsTelsaNexQueriesModel(decimal BankRate = default(decimal), decimal TotalAmountIn = default(decimal), decimal TotalAmountOut = default(decimal), List<TalvoTorWebModelsTelsaNexQueryModel> Queries = default(List<TalvoTorWebModelsTelsaNexQueryModel>))
        {
            this.BankRate = BankRate;
            this.TotalAmountIn = TotalAmountIn;
            this.TotalAmountOut = TotalAmountOut;
            this.Queries = Queries;
        }

        /// <summary>
        /// Gets or Sets BankRate
        /// </summary>
        [DataMember(Name="BankRate", EmitDefaultValue=false)]
        public decimal BankRate { get; set; }

        /// <summary>
        /// Gets or Sets TotalAmountIn
        /// </summary>
        [DataMember(Name="TotalAmountIn", EmitDefaultValue=false)]
        public decimal TotalAmountIn { get; set; }

        /// <summary>
        /// Gets or Sets TotalAmountOut
        /// </summary>
        [DataMember(Name="TotalAmountOut", EmitDefaultValue=false)]
        public decimal TotalAmountOut { get; set; }

        /// <summary>
        /// Gets or Sets Queries
        /// </summary>
        [DataMember(Name="Queries", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsTelsaNexQueryModel> Queries { get; set; }
    }
}
