/*
 * Groups two geo records of the same type, Home and Current, into one serializable object. A null
 * record is omitted from JSON rather than written as null.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWeb.Models.Telepay.UserGeoData
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsTelepayUserGeoData {
        /// <summary>
        /// Deserialization enters here, so a body holding only Current leaves Home null.
        /// </summary>
        [JsonConstructor]
        public TalvoTorWebModelsTelepayUserGeoData() {
            
        }
        /// <summary>
        /// Both locations are optional, so a caller may pass only Current: by name. Home then stays
        /// at its default and is absent from serialized output.
        /// </summary>
        public TalvoTorWebModelsTelepayUserGeoData(TalvoTorWebModelsTelepayGeoData Home = default(TalvoTorWebModelsTelepayGeoData), TalvoTorWebModelsTelepayGeoData Current = default(TalvoTorWebModelsTelepayGeoData)) {
            this.Home = Home;
            this.Current = Current;
        }
        
        /// <summary>
        /// Gets or Sets Home
        /// </summary>
        [DataMember(Name="Home", EmitDefaultValue=false)]
        public TalvoTorWebModelsTelepayGeoData Home { get; set; }

        /// <summary>
        /// Gets or Sets Current
        /// </summary>
        [DataMember(Name="Current", EmitDefaultValue=false)]
        public TalvoTorWebModelsTelepayGeoData Current { get; set; }
    }
}
