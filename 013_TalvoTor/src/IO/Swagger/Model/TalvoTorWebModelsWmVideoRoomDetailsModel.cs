using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsWmVideoRoomDetailsModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsWmVideoRoomDetailsModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmVideoRoomDetailsModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmVideoRoomDetailsModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmVideoRoomDetailsModel" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsWmVideoRoomDetailsModel(Guid Name = default(Guid), double? TimeTaken = default(double?), string Status = default(string), string RoomType = default(string))
        {
            this.Name = Name;
            this.TimeTaken = TimeTaken;
            this.Status = Status;
            this.RoomType = RoomType;
        }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public Guid Name { get; set; }

        /// <summary>
        /// Gets or Sets TimeTaken
        /// </summary>
        [DataMember(Name="TimeTaken", EmitDefaultValue=false)]
        public double? TimeTaken { get; set; }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [DataMember(Name="Status", EmitDefaultValue=false)]
        public string Status { get; set; }

        /// <summary>
        /// Gets or Sets RoomType
        /// </summary>
        [DataMember(Name="RoomType", EmitDefaultValue=false)]
        public string RoomType { get; set; }
    }
}
