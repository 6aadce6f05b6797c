using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
using System.Runtime.CompilerServices;

namespace IO.Swagger.Model
{
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public partial class TalvoTorWebModelsTransactionsTransactionsListPage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTransactionsTransactionsListPage" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTransactionsTransactionsListPage() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTransactionsTransactionsListPage" /> class.
        /// </summary>
        /// <param name="data">data.</param>
        /// <param name="total">total.</param>
        /// <param name="from">from.</param>
        /// <param name="to">to.</param>
        public TalvoTorWebModelsTransactionsTransactionsListPage(List<TalvoTorWebModelsTransactionsTransaction> Data = null, int Total = 0, DateTime From = default(DateTime), DateTime To = default(DateTime))
        {
            // A Total of 0 is skipped and, because EmitDefaultValue is false, not serialized. An
            // empty page therefore carries no Total key. Total is an int and is kept separate from
            // Data, so it need not equal Data.Count.
            if (Total != 0)
            {
                this.Total = Total;
            }
            // From and To equal to DateTime.MinValue are treated as unset and left out of JSON.
            // Nothing here checks that From comes before To.
            if (From != default(DateTime))
            {
                this.From = From;
            }
            if (To != default(DateTime))
            {
                this.To = To;
            }
            // Data is stored by reference. A null list is omitted from JSON, while an empty list
            // is written as [].
            this.Data = Data;
        }
        /// <summary>
        /// Gets or Sets Data
        /// </summary>
        [DataMember(Name = "Data", EmitDefaultValue = false)]
        public List<TalvoTorWebModelsTransactionsTransaction> Data { get; set; }

        /// <summary>
        /// Gets or Sets Total
        /// </summary>
        [DataMember(Name = "Total", EmitDefaultValue = false)]
        public int Total { get; set; }

        /// <summary>
        /// Gets or Sets From
        /// </summary>
        [DataMember(Name = "From", EmitDefaultValue = false)]
        public DateTime From { get; set; }

        /// <summary>
        /// Gets or Sets To
        /// </summary>
        [DataMember(Name = "To", EmitDefaultValue = false)]
        public DateTime To { get; set; }

    }
}
