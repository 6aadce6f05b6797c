using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCaldeTorUserDateSeenViewModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorUserDateSeenViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorUserDateSeenViewModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorUserDateSeenViewModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorUserDateSeenViewModel" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsCaldeTorUserDateSeenViewModel(DateTime DateSeen = default(DateTime), string Wmid = default(string), string NickName = default(string))
        {
            this.DateSeen = DateSeen;
            this.Wmid = Wmid;
            this.NickName = NickName;
        }

        /// <summary>
        /// Gets or Sets DateSeen
        /// </summary>
        [DataMember(Name="DateSeen", EmitDefaultValue=false)]
        public DateTime DateSeen { get; set; }

        /// <summary>
        /// Gets or Sets Wmid
        /// </summary>
        [DataMember(Name="Wmid", EmitDefaultValue=false)]
        public string Wmid { get; set; }

        /// <summary>
        /// Gets or Sets NickName
        /// </summary>
        [DataMember(Name="NickName", EmitDefaultValue=false)]
        public string NickName { get; set; }
    }
}
