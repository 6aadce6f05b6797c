using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCaldeTorTransationsStatsModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorTransationsStatsModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorTransationsStatsModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorTransationsStatsModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorTransationsStatsModel" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsCaldeTorTransationsStatsModel(int Count = default(int), decimal Amount = default(decimal), DateTime? DateFirst = default(DateTime?), DateTime? DateLast = default(DateTime?), string Currency = default(string))
        {
            this.Count = Count;
            this.Amount = Amount;
            this.DateFirst = DateFirst;
            this.DateLast = DateLast;
            this.Currency = Currency;
        }

        /// <summary>
        /// Gets or Sets Count
        /// </summary>
        [DataMember(Name="Count", EmitDefaultValue=false)]
        public int Count { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or Sets DateFirst
        /// </summary>
        [DataMember(Name="DateFirst", EmitDefaultValue=false)]
        public DateTime? DateFirst { get; set; }

        /// <summary>
        /// Gets or Sets DateLast
        /// </summary>
        [DataMember(Name="DateLast", EmitDefaultValue=false)]
        public DateTime? DateLast { get; set; }

        /// <summary>
        /// Gets or Sets Currency
        /// </summary>
        [DataMember(Name="Currency", EmitDefaultValue=false)]
        public string Currency { get; set; }
    }
}
