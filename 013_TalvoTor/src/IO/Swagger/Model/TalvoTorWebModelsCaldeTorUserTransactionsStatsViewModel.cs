using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCaldeTorUserTransactionsStatsViewModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorUserTransactionsStatsViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorUserTransactionsStatsViewModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorUserTransactionsStatsViewModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorUserTransactionsStatsViewModel" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsCaldeTorUserTransactionsStatsViewModel(DateTime? DateLast = default(DateTime?), DateTime? DateFirst = default(DateTime?), decimal AmountWmr = default(decimal), int Count = default(int))
        {
            this.DateLast = DateLast;
            this.DateFirst = DateFirst;
            this.AmountWmr = AmountWmr;
            this.Count = Count;
        }

        /// <summary>
        /// Gets or Sets DateLast
        /// </summary>
        [DataMember(Name="DateLast", EmitDefaultValue=false)]
        public DateTime? DateLast { get; set; }

        /// <summary>
        /// Gets or Sets DateFirst
        /// </summary>
        [DataMember(Name="DateFirst", EmitDefaultValue=false)]
        public DateTime? DateFirst { get; set; }

        /// <summary>
        /// Gets or Sets AmountWmr
        /// </summary>
        [DataMember(Name="AmountWmr", EmitDefaultValue=false)]
        public decimal AmountWmr { get; set; }

        /// <summary>
        /// Gets or Sets Count
        /// </summary>
        [DataMember(Name="Count", EmitDefaultValue=false)]
        public int Count { get; set; }
    }
}
