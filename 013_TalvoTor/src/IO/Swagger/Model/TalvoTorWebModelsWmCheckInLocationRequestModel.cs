using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsWmCheckInLocationRequestModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmCheckInLocationRequestModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmCheckInLocationRequestModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmCheckInLocationRequestModel()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmCheckInLocationRequestModel" /> class.
        /// </summary>
        /// <param name="Wmid">Wmid.</param>
        /// <param name="Kind">Kind.</param>
        public TalvoTorWebModelsWmCheckInLocationRequestModel(string Wmid = null, int Kind = default(int))
        {
            // This null check has no effect beyond the plain assignment, since Wmid is already
            // null without it. Other constructors assign Wmid directly.
            if (Wmid != null)
            {
                this.Wmid = Wmid;
            }
            // A Kind of 0 is skipped and never emitted.
            if (Kind != default(int))
            {
                this.Kind = Kind;
            }
        }
        
        /// <summary>
        /// Gets or Sets Wmid
        /// </summary>
        [DataMember(Name="Wmid", EmitDefaultValue=false)]
        public string Wmid { get; set; }
        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [DataMember(Name="Kind", EmitDefaultValue=false)]
        public int Kind { get; set; }
    }
}
