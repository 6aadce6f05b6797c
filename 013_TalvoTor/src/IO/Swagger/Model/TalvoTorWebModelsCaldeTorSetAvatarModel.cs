using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCaldeTorSetAvatarModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorSetAvatarModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorSetAvatarModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorSetAvatarModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorSetAvatarModel" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsCaldeTorSetAvatarModel(byte[] Data = default(byte[]), string Filename = default(string))
        {
            this.Data = Data;
            this.Filename = Filename;
        }

        /// <summary>
        /// Gets or Sets Data
        /// </summary>
        [DataMember(Name="Data", EmitDefaultValue=false)]
        public byte[] Data { get; set; }

        /// <summary>
        /// Gets or Sets Filename
        /// </summary>
        [DataMember(Name="Filename", EmitDefaultValue=false)]
        public string Filename { get; set; }
    }
}
