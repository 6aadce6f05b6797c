using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsWmCheckInNetworkData
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmCheckInNetworkData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmCheckInNetworkData" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmCheckInNetworkData()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmCheckInNetworkData" /> class.
        /// </summary>
        /// <param name="SsId">SsId.</param>
        /// <param name="BssId">BssId.</param>
        /// <param name="Connected">Connected.</param>
        public TalvoTorWebModelsWmCheckInNetworkData(string SsId = null, string BssId = null, bool Connected = default(bool))
        {
            // Connected is only assigned when true. false matches the default and is omitted from
            // output, so a missing Connected means not connected.
            if (Connected != default(bool))
            {
                this.Connected = Connected;
            }
            // SsId and BssId are stored as given. Null omits each one.
            this.SsId = SsId;
            this.BssId = BssId;
        }
        
        /// <summary>
        /// Gets or Sets SsId
        /// </summary>
        [DataMember(Name="SsId", EmitDefaultValue=false)]
        public string SsId { get; set; }
        /// <summary>
        /// Gets or Sets BssId
        /// </summary>
        [DataMember(Name="BssId", EmitDefaultValue=false)]
        public string BssId { get; set; }
        /// <summary>
        /// Gets or Sets Connected
        /// </summary>
        [DataMember(Name="Connected", EmitDefaultValue=false)]
        public bool Connected { get; set; }
    }
}
