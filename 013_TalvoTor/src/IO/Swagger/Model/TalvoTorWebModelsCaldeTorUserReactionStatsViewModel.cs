using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCaldeTorUserReactionStatsViewModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorUserReactionStatsViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorUserReactionStatsViewModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorUserReactionStatsViewModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorUserReactionStatsViewModel" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsCaldeTorUserReactionStatsViewModel(int Count = default(int), bool IsMine = default(bool), int Reaction = default(int))
        {
            this.Count = Count;
            this.IsMine = IsMine;
            this.Reaction = Reaction;
        }

        /// <summary>
        /// Gets or Sets Count
        /// </summary>
        [DataMember(Name="Count", EmitDefaultValue=false)]
        public int Count { get; set; }

        /// <summary>
        /// Gets or Sets IsMine
        /// </summary>
        [DataMember(Name="IsMine", EmitDefaultValue=false)]
        public bool IsMine { get; set; }

        /// <summary>
        /// Gets or Sets Reaction
        /// </summary>
        [DataMember(Name="Reaction", EmitDefaultValue=false)]
        public int Reaction { get; set; }
    }
}
