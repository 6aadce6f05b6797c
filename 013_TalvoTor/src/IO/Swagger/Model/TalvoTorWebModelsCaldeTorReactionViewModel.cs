using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCaldeTorReactionViewModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorReactionViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorReactionViewModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorReactionViewModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorReactionViewModel" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsCaldeTorReactionViewModel(int Count = default(int), List<TalvoTorWebModelsCaldeTorUserReactionStatsViewModel> Reactions = default(List<TalvoTorWebModelsCaldeTorUserReactionStatsViewModel>))
        {
            this.Count = Count;
            this.Reactions = Reactions;
        }

        /// <summary>
        /// Gets or Sets Count
        /// </summary>
        [DataMember(Name="Count", EmitDefaultValue=false)]
        public int Count { get; set; }

        /// <summary>
        /// Gets or Sets Reactions
        /// </summary>
        [DataMember(Name="Reactions", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsCaldeTorUserReactionStatsViewModel> Reactions { get; set; }
    }
}
