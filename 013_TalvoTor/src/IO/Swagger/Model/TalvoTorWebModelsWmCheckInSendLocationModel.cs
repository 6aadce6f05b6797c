using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsWmCheckInSendLocationModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmCheckInSendLocationModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmCheckInSendLocationModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmCheckInSendLocationModel()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmCheckInSendLocationModel" /> class.
        /// </summary>
        /// <param name="Kind">Kind.</param>
        /// <param name="RequestId">RequestId.</param>
        /// <param name="Wmid">Wmid.</param>
        /// <param name="Point">Point.</param>
        /// <param name="Address">Address.</param>
        /// <param name="FileId">FileId.</param>
        public TalvoTorWebModelsWmCheckInSendLocationModel(int Kind = default(int), long RequestId = default(long), string Wmid = null, TalvoTorWebModelsWmCheckInCheckPoint Point = null, string Address = null, string FileId = null)
        {
            // A Kind of 0 is skipped and never emitted.
            if (Kind != default(int))
            {
                this.Kind = Kind;
            }
            // A RequestId of 0 is treated as "no request" and is left out of serialized output.
            if (RequestId != default(long))
            {
                this.RequestId = RequestId;
            }
            this.Wmid = Wmid;
            // Point is held by reference. Its own zero-valued fields are dropped inside it by the
            // same default-omission rules.
            this.Point = Point;
            this.Address = Address;
            this.FileId = FileId;
        }
        
        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [DataMember(Name="Kind", EmitDefaultValue=false)]
        public int Kind { get; set; }
        /// <summary>
        /// Gets or Sets RequestId
        /// </summary>
        [DataMember(Name="RequestId", EmitDefaultValue=false)]
        public long RequestId { get; set; }
        /// <summary>
        /// Gets or Sets Wmid
        /// </summary>
        [DataMember(Name="Wmid", EmitDefaultValue=false)]
        public string Wmid { get; set; }
        /// <summary>
        /// Gets or Sets Point
        /// </summary>
        [DataMember(Name="Point", EmitDefaultValue=false)]
        public TalvoTorWebModelsWmCheckInCheckPoint Point { get; set; }
        /// <summary>
        /// Gets or Sets Address
        /// </summary>
        [DataMember(Name="Address", EmitDefaultValue=false)]
        public string Address { get; set; }
        /// <summary>
        /// Gets or Sets FileId
        /// </summary>
        [DataMember(Name="FileId", EmitDefaultValue=false)]
        public string FileId { get; set; }
    }
}
