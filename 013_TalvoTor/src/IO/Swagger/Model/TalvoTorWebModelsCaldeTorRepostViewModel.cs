using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCaldeTorRepostViewModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorRepostViewModel
    {
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum TypeEnum
        {
            [EnumMember(Value = "0")]
            NUMBER_0 = 0,
            [EnumMember(Value = "1")]
            NUMBER_1 = 1
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorRepostViewModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorRepostViewModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorRepostViewModel" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsCaldeTorRepostViewModel(TypeEnum Type = default(TypeEnum), bool OriginalDeleted = default(bool), TalvoTorWebModelsCaldeTorDiscussDataViewModel DiscussBody = default(TalvoTorWebModelsCaldeTorDiscussDataViewModel), TalvoTorWebModelsCaldeTorEventViewModel EventBody = default(TalvoTorWebModelsCaldeTorEventViewModel))
        {
            this.Type = Type;
            this.OriginalDeleted = OriginalDeleted;
            this.DiscussBody = DiscussBody;
            this.EventBody = EventBody;
        }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public TypeEnum Type { get; set; }

        /// <summary>
        /// Gets or Sets OriginalDeleted
        /// </summary>
        [DataMember(Name="OriginalDeleted", EmitDefaultValue=false)]
        public bool OriginalDeleted { get; set; }

        /// <summary>
        /// Gets or Sets DiscussBody
        /// </summary>
        [DataMember(Name="DiscussBody", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorDiscussDataViewModel DiscussBody { get; set; }

        /// <summary>
        /// Gets or Sets EventBody
        /// </summary>
        [DataMember(Name="EventBody", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorEventViewModel EventBody { get; set; }
    }
}
