using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Converters;
using MessagePack;
using MessagePack.Formatters;
using App.Utils;

namespace IO.Swagger.Model {
    /// <summary>
    /// Property names are the MessagePack keys, so renaming HistoryItemId or Id breaks messages
    /// exchanged with the other side.
    /// </summary>
    [MessagePackObject(keyAsPropertyName: true)]
    [DataContract]
    public class TalvoTorWebModelsMarketMarketPurchaseResult {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketMarketPurchaseResult" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketMarketPurchaseResult () {

        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketMarketPurchaseResult" /> class.
        /// </summary>
        /// <param name="HistoryItemId">HistoryItemId.</param>
        /// <param name="Id">Id.</param>
        public TalvoTorWebModelsMarketMarketPurchaseResult (int HistoryItemId = default (int), long Id = default (long)) {
            // An id of 0 is left unassigned and is dropped on output, so a result with both ids at
            // 0 serializes as an empty object.
            if (HistoryItemId != default (int)) {
                this.HistoryItemId = HistoryItemId;
            }
            if (Id != default (long)) {
                this.Id = Id;
            }
        }

        /// <summary>
        /// Gets or Sets HistoryItemId
        /// </summary>
        [DataMember(Name = "HistoryItemId", EmitDefaultValue = false)]
        public int HistoryItemId { get; set; }
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name = "Id", EmitDefaultValue = false)]
        public long Id { get; set; }
    }
}
