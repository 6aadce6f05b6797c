using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCaldeTorDiscussStatsDataViewModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorDiscussStatsDataViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorDiscussStatsDataViewModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorDiscussStatsDataViewModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorDiscussStatsDataViewModel" /> class.
        /// </summary>
        /// <param name="Count">Count.</param>
        /// <param name="FirstId">FirstId.</param>
        /// <param name="LastId">LastId.</param>
        public TalvoTorWebModelsCaldeTorDiscussStatsDataViewModel(int Count = default(int), int? FirstId = default(int?), int? LastId = default(int?))
        {
            // A Count of zero is dropped from the JSON, so an empty discussion can arrive without
            // a Count field.
            if(Count != default(int))
            {
                this.Count = Count;
            }
            // FirstId and LastId are nullable, so they can be absent, for example when Count is
            // zero. A stored 0 is still emitted because only null is their default.
            this.FirstId = FirstId;
            this.LastId = LastId;
        }
        
        /// <summary>
        /// Gets or Sets Count
        /// </summary>
        [DataMember(Name="Count", EmitDefaultValue=false)]
        public int Count { get; set; }

        /// Gets or Sets FirstId
        /// </summary>
        [DataMember(Name="FirstId", EmitDefaultValue=false)]
        public int? FirstId { get; set; }

        /// Gets or Sets LastId
        /// </summary>
        [DataMember(Name="LastId", EmitDefaultValue=false)]
        public int? LastId { get; set; }
    }
}
