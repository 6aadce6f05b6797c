using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsWmFilesContactModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsWmFilesContactModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmFilesContactModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmFilesContactModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmFilesContactModel" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsWmFilesContactModel(string Wmid = default(string), string Nick = default(string), int Incoming = default(int), int Outgoing = default(int), int Unread = default(int))
        {
            this.Wmid = Wmid;
            this.Nick = Nick;
            this.Incoming = Incoming;
            this.Outgoing = Outgoing;
            this.Unread = Unread;
        }

        /// <summary>
        /// Gets or Sets Wmid
        /// </summary>
        [DataMember(Name="Wmid", EmitDefaultValue=false)]
        public string Wmid { get; set; }

        /// <summary>
        /// Gets or Sets Nick
        /// </summary>
        [DataMember(Name="Nick", EmitDefaultValue=false)]
        public string Nick { get; set; }

        /// <summary>
        /// Gets or Sets Incoming
        /// </summary>
        [DataMember(Name="Incoming", EmitDefaultValue=false)]
        public int Incoming { get; set; }

        /// <summary>
        /// Gets or Sets Outgoing
        /// </summary>
        [DataMember(Name="Outgoing", EmitDefaultValue=false)]
        public int Outgoing { get; set; }

        /// <summary>
        /// Gets or Sets Unread
        /// </summary>
        [DataMember(Name="Unread", EmitDefaultValue=false)]
        public int Unread { get; set; }
    }
}
