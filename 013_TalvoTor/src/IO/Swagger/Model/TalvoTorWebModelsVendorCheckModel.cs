using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsVendorCheckModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsVendorCheckModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsVendorCheckModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsVendorCheckModel()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsVendorCheckModel" /> class.
        /// </summary>
        /// <param name="Type">Type.</param>
        /// <param name="Data">Data.</param>
        public TalvoTorWebModelsVendorCheckModel(int Type = default(int), string Data = null)
        {
            // A Type of 0 is the int default and is skipped. It is then never emitted, so a check
            // of type 0 reaches the other side with no Type field.
            if (Type != default(int))
            {
                this.Type = Type;
            }
            // Data is stored as given. Null means the member is omitted from serialized output.
            this.Data = Data;
        }
        
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public int Type { get; set; }
        /// <summary>
        /// Gets or Sets Data
        /// </summary>
        [DataMember(Name="Data", EmitDefaultValue=false)]
        public string Data { get; set; }
    }
}
