using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsWmCheckInAddCheckPointsModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmCheckInAddCheckPointsModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmCheckInAddCheckPointsModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmCheckInAddCheckPointsModel()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmCheckInAddCheckPointsModel" /> class.
        /// </summary>
        /// <param name="Points">Points.</param>
        public TalvoTorWebModelsWmCheckInAddCheckPointsModel(List<TalvoTorWebModelsWmCheckInCheckPoint> Points = null)
        {
            // The list is stored by reference, so adding to the caller's list afterwards changes
            // this model. Null omits Points entirely. An empty list is not a default value, so it
            // is still emitted.
            this.Points = Points;
        }
        
        /// <summary>
        /// Gets or Sets Points
        /// </summary>
        [DataMember(Name="Points", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsWmCheckInCheckPoint> Points { get; set; }
    }
}
