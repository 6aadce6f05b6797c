using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsPassportUploadDocumentModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsPassportUploadDocumentModel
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
            NUMBER_2 = 2
        }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public TypeEnum Type { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPassportUploadDocumentModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsPassportUploadDocumentModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPassportUploadDocumentModel" /> class.
        /// </summary>
        /// <param name="Data">Data.</param>
        /// <param name="FileName">FileName.</param>
        /// <param name="Type">Type.</param>
        public TalvoTorWebModelsPassportUploadDocumentModel(byte[] Data = default(byte[]), string FileName = default(string), TypeEnum Type = default(TypeEnum))
        {
            // Data is stored by reference, not copied, so later changes to the array show through.
            // The JSON serializer writes a byte array as a base64 string.
            if (Data != null)
            {
                this.Data = Data;
            }
            if (FileName != null)
            {
                this.FileName = FileName;
            }
            // NUMBER_0 is the default value of TypeEnum. Choosing it is therefore the same as
            // leaving Type unset, and it is omitted from the output. Only NUMBER_1 and NUMBER_2
            // are written, as "1" and "2".
            if (Type != default(TypeEnum))
            {
                this.Type = Type;
            }
        }
        
        /// <summary>
        /// Gets or Sets Data
        /// </summary>
        [DataMember(Name="Data", EmitDefaultValue=false)]
        public byte[] Data { get; set; }

        /// <summary>
        /// Gets or Sets FileName
        /// </summary>
        [DataMember(Name="FileName", EmitDefaultValue=false)]
        public string FileName { get; set; }
    }
}
