/*
 * Wraps a single Number string in a serializable object. A null Number is left out of JSON, which
 * gives an empty object {}.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWeb.Models.TopupFromCard.GetCurrenciesModel
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsTopupFromCardGetCurrenciesModel {
        [JsonConstructor]
        public TalvoTorWebModelsTopupFromCardGetCurrenciesModel() {
            
        }
        public TalvoTorWebModelsTopupFromCardGetCurrenciesModel(string Number = default(string)) {
            // `this.` selects the property because the parameter has the same name; without it the
            // assignment would target the parameter.
            this.Number = Number;
        }
        
        /// <summary>
        /// Gets or Sets Number
        /// </summary>
        [DataMember(Name="Number", EmitDefaultValue=false)]
        public string Number { get; set; }
    }
}
