using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using MessagePack;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Type is written through StringEnumConverter using the EnumMember values, so JSON carries the
    /// strings "0" to "4" rather than numbers. Changing those values changes the wire format.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmFilesPreviewItemModel
    {
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum TypeEnum
        {
            /// <summary>
            /// Enum NUMBER_0 for value: 0
            /// </summary>
            [EnumMember(Value = "0")]
            NUMBER_0 = 0,
            /// <summary>
            /// Enum NUMBER_1 for value: 1
            /// </summary>
            [EnumMember(Value = "1")]
            NUMBER_1 = 1,
            /// <summary>
            /// Enum NUMBER_2 for value: 2
            /// </summary>
            [EnumMember(Value = "2")]
            NUMBER_2 = 2,
            /// <summary>
            /// Enum NUMBER_3 for value: 3
            /// </summary>
            [EnumMember(Value = "3")]
            NUMBER_3 = 3,
            /// <summary>
            /// Enum NUMBER_4 for value: 4
            /// </summary>
            [EnumMember(Value = "4")]
            NUMBER_4 = 4
        }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public TypeEnum Type { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmFilesPreviewItemModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsWmFilesPreviewItemModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmFilesPreviewItemModel" /> class.
        /// </summary>
        /// <param name="Type">Type (default to TypeEnum.NUMBER_0).</param>
        /// <param name="Urls">Urls.</param>
        public TalvoTorWebModelsWmFilesPreviewItemModel(TypeEnum Type = TypeEnum.NUMBER_0, Dictionary<string, string> Urls = null)
        {
            // use default value if no "Type" provided
            if (Type == null)
            {
                // NUMBER_0 has the value 0, which is the default. With EmitDefaultValue false, a
                // Type of NUMBER_0 is left out of the serialized output, so a reader gets 0 only
                // by falling back to its own default.
                this.Type = TypeEnum.NUMBER_0;
            }
            else
            {
                this.Type = Type;
            }
            // Urls is kept as the given dictionary, with no copy. A null dictionary is omitted
            // from the output, while an empty one is still written.
            this.Urls = Urls;
        }

        /// <summary>
        /// Gets or Sets Urls
        /// </summary>
        [DataMember(Name="Urls", EmitDefaultValue=false)]
        public Dictionary<string, string> Urls { get; set; }
    }
}
