using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsWmFilesFileOwnerModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsWmFilesFileOwnerModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmFilesFileOwnerModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmFilesFileOwnerModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmFilesFileOwnerModel" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsWmFilesFileOwnerModel(string Wmid = default(string), string Name = default(string), string Avatar = default(string))
        {
            this.Wmid = Wmid;
            this.Name = Name;
            this.Avatar = Avatar;
        }

        /// <summary>
        /// Gets or Sets Wmid
        /// </summary>
        [DataMember(Name="Wmid", EmitDefaultValue=false)]
        public string Wmid { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Avatar
        /// </summary>
        [DataMember(Name="Avatar", EmitDefaultValue=false)]
        public string Avatar { get; set; }
    }
}
