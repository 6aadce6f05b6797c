using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsWmCheckInAcceptRequestModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmCheckInAcceptRequestModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmCheckInAcceptRequestModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmCheckInAcceptRequestModel()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmCheckInAcceptRequestModel" /> class.
        /// </summary>
        /// <param name="Point">Point.</param>
        /// <param name="Address">Address.</param>
        /// <param name="FileId">FileId.</param>
        public TalvoTorWebModelsWmCheckInAcceptRequestModel(TalvoTorWebModelsWmCheckInCheckPoint Point = null, string Address = null, string FileId = null)
        {
            // Point is kept by reference, not copied. A null Point, Address or FileId leaves that
            // member out of the request.
            this.Point = Point;
            this.Address = Address;
            this.FileId = FileId;
        }
        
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
