/*
 * Describes one method entry by an integer Id and three strings: Url, Title and Name. Each is a
 * settable property serialized under its own name. An Id of 0 is the default and is omitted from
 * JSON, so an entry with Id 0 cannot be told apart from one with no Id.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWeb.Models.TopupMethods.MethodModel
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsTopupMethodsMethodModel {
        /// <summary>
        /// Deserialization enters here; properties missing from the JSON stay null or 0.
        /// </summary>
        [JsonConstructor]
        public TalvoTorWebModelsTopupMethodsMethodModel() {
            
        }
        /// <summary>
        /// Url, Title and Name are all strings, so passing them by name avoids silently swapping
        /// them when called positionally.
        /// </summary>
        public TalvoTorWebModelsTopupMethodsMethodModel(int Id = default(int), string Url = default(string), string Title = default(string), string Name = default(string)) {
            this.Id = Id;
            this.Url = Url;
            this.Title = Title;
            this.Name = Name;
        }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public int Id { get; set; }

        /// <summary>
        /// Gets or Sets Url
        /// </summary>
        [DataMember(Name="Url", EmitDefaultValue=false)]
        public string Url { get; set; }

        /// <summary>
        /// Gets or Sets Title
        /// </summary>
        [DataMember(Name="Title", EmitDefaultValue=false)]
        public string Title { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }
    }
}
