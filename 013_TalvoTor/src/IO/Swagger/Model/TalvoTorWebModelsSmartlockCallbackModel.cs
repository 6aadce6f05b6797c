using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsSmartlockCallbackModel
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsSmartlockCallbackModel
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsSmartlockCallbackModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsSmartlockCallbackModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsSmartlockCallbackModel" /> class.
        /// </summary>
        /// <param name="Code">Код подтверждения доступа.</param>
        /// <param name="LockId">LockId.</param>
        /// <param name="Lat">Широта.</param>
        /// <param name="Lon">Долгота.</param>
        public TalvoTorWebModelsSmartlockCallbackModel(string Code = default(string), int LockId = default(int), double Lat = default(double), double Lon = default(double))
        {
			// Comparing against default(string) skips only null; an empty string is still assigned
			// and sent.
			if (Code != default(string)) { 
				this.Code = Code;
			}
			if (LockId != default(int)) { 
				this.LockId = LockId;
			}
			// A latitude of exactly 0.0 is treated as unset and is also dropped from output by
			// EmitDefaultValue=false, so a point on the equator cannot be sent.
			if (Lat != default(double)) { 
				this.Lat = Lat;
			}
			// Same rule for longitude: exactly 0.0 is skipped and not serialized, which also loses
			// the prime meridian.
			if (Lon != default(double)) { 
				this.Lon = Lon;
			}
        }
        
        /// <summary>
        /// Код подтверждения доступа
        /// </summary>
        /// <value>Код подтверждения доступа</value>
        [DataMember(Name="Code", EmitDefaultValue=false)]
        public string Code { get; set; }

        /// <summary>
        /// Gets or Sets LockId
        /// </summary>
        [DataMember(Name="LockId", EmitDefaultValue=false)]
        public int LockId { get; set; }

        /// <summary>
        /// Широта
        /// </summary>
        /// <value>Широта</value>
        [DataMember(Name="Lat", EmitDefaultValue=false)]
        public double Lat { get; set; }

        /// <summary>
        /// Долгота
        /// </summary>
        /// <value>Долгота</value>
        [DataMember(Name="Lon", EmitDefaultValue=false)]
        public double Lon { get; set; }
    }
}
