/*
 * Holds an optional header and footer string in a data contract that Json.NET or MessagePack can
 * serialize. A null string is left out of JSON output.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;


namespace IO.Swagger.Model
{
    [DataContract]
    [MessagePack.MessagePackObject(true)]

    public class TalvoTorWebModelsTelepaySingleFieldTextDataModel {
        [JsonConstructor]
        public TalvoTorWebModelsTelepaySingleFieldTextDataModel() {
            
        }
        /// <summary>
        /// Both arguments are optional and can be given by name, such as Header: "x". A plain new
        /// X() still binds to the empty constructor, because C# prefers the overload that fills no
        /// default arguments.
        /// </summary>
        public TalvoTorWebModelsTelepaySingleFieldTextDataModel(string Footer = default(string), string Header = default(string)) {
            // `this.` is needed because the parameter shares the property's name; without it the
            // parameter would be assigned to itself.
            this.Footer = Footer;
            this.Header = Header;
        }

        [DataMember(Name="Footer", EmitDefaultValue=false)]
        public string Footer { get; set; }

        [DataMember(Name="Header", EmitDefaultValue=false)]
        public string Header { get; set; }
    }
}
