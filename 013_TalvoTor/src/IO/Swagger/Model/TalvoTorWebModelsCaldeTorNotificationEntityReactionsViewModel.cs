using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using MessagePack;
using MessagePack.Formatters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCaldeTorNotificationEntityReactionsViewModel
    /// </summary>
    [DataContract, MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorNotificationEntityReactionsViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorNotificationEntityReactionsViewModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorNotificationEntityReactionsViewModel()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorNotificationEntityReactionsViewModel" /> class.
        /// </summary>
        /// <param name="FirstReaction">FirstReaction.</param>
        /// <param name="Total">Total.</param>
        public TalvoTorWebModelsCaldeTorNotificationEntityReactionsViewModel(TalvoTorWebModelsCaldeTorNotificationEntityFirstReactionViewModel FirstReaction = default(TalvoTorWebModelsCaldeTorNotificationEntityFirstReactionViewModel), int? Total = default(int?))
        {
            // FirstReaction is stored by reference and omitted only when null. The JSON names
            // "firstReaction" and "total" are lower-case.
            this.FirstReaction = FirstReaction;
            // Total is nullable, so a Total of 0 is still written and only null is omitted.
            this.Total = Total;
        }
        
        /// <summary>
        /// Gets or Sets FirstReaction
        /// </summary>
        [DataMember(Name="firstReaction", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorNotificationEntityFirstReactionViewModel FirstReaction { get; set; }

        /// <summary>
        /// Gets or Sets Total
        /// </summary>
        [DataMember(Name="total", EmitDefaultValue=false)]
        public int? Total { get; set; }
    }
}
