using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsWmVideoCreateRoomResult
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsWmVideoCreateRoomResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmVideoCreateRoomResult" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmVideoCreateRoomResult() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmVideoCreateRoomResult" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsWmVideoCreateRoomResult(string RoomId = default(string))
        {
            this.RoomId = RoomId;
        }

        /// <summary>
        /// Gets or Sets RoomId
        /// </summary>
        [DataMember(Name="RoomId", EmitDefaultValue=false)]
        public string RoomId { get; set; }
    }
}
