using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCaldeTorAttachmentViewModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorAttachmentViewModel
    {
        /// <summary>
        /// Gets or Sets UploadType
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum UploadTypeEnum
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
            NUMBER_1 = 1
        }
        /// <summary>
        /// Gets or Sets UploadType
        /// </summary>
        [DataMember(Name="UploadType", EmitDefaultValue=false)]
        public UploadTypeEnum UploadType { get; set; }
        /// <summary>
        /// Gets or Sets AttachmentType
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum AttachmentTypeEnum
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
            NUMBER_4 = 4,
            /// <summary>
            /// Enum NUMBER_5 for value: 5
            /// </summary>
            [EnumMember(Value = "5")]
            NUMBER_5 = 5,
            /// <summary>
            /// Enum NUMBER_6 for value: 6
            /// </summary>
            [EnumMember(Value = "6")]
            NUMBER_6 = 6,
            /// <summary>
            /// Enum NUMBER_7 for value: 7
            /// </summary>
            [EnumMember(Value = "7")]
            NUMBER_7 = 7,
            /// <summary>
            /// Enum NUMBER_8 for value: 8
            /// </summary>
            [EnumMember(Value = "8")]
            NUMBER_8 = 8,
            /// <summary>
            /// Enum NUMBER_9 for value: 9
            /// </summary>
            [EnumMember(Value = "9")]
            NUMBER_9 = 9,
            /// <summary>
            /// Enum NUMBER_10 for value: 10
            /// </summary>
            [EnumMember(Value = "10")]
            NUMBER_10 = 10,
            /// <summary>
            /// Enum NUMBER_11 for value: 11
            /// </summary>
            [EnumMember(Value = "11")]
            NUMBER_11 = 11,
            /// <summary>
            /// Enum NUMBER_12 for value: 12
            /// </summary>
            [EnumMember(Value = "12")]
            NUMBER_12 = 12,
            /// <summary>
            /// Enum NUMBER_13 for value: 13
            /// </summary>
            [EnumMember(Value = "13")]
            NUMBER_13 = 13,
            /// <summary>
            /// Enum NUMBER_14 for value: 14
            /// </summary>
            [EnumMember(Value = "14")]
            NUMBER_14 = 14,
            /// <summary>
            /// Enum NUMBER_15 for value: 15
            /// </summary>
            [EnumMember(Value = "15")]
            NUMBER_15 = 15
        }
        /// <summary>
        /// Gets or Sets AttachmentType
        /// </summary>
        [DataMember(Name="AttachmentType", EmitDefaultValue=false)]
        public AttachmentTypeEnum AttachmentType { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorAttachmentViewModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorAttachmentViewModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorAttachmentViewModel" /> class.
        /// </summary>
        /// <param name="UploadType">UploadType.</param>
        /// <param name="AttachmentType">AttachmentType.</param>
        /// <param name="Id">Id.</param>
        /// <param name="Name">Name.</param>
        /// <param name="Size">Size.</param>
        /// <param name="ContentType">ContentType.</param>
        /// <param name="Versions">Versions.</param>
        public TalvoTorWebModelsCaldeTorAttachmentViewModel(UploadTypeEnum UploadType = default(UploadTypeEnum), AttachmentTypeEnum AttachmentType = default(AttachmentTypeEnum), string Id = null, string Name = null, int Size = default(int), string ContentType = null, Dictionary<string, string> Versions = null)
        {
            // Enum arguments equal to the first member are skipped, and the property already holds
            // that value. In the JSON, NUMBER_0 is then left out rather than written as "0", so a
            // receiver sees the field missing.
            if(UploadType != default(UploadTypeEnum))
            {
                this.UploadType = UploadType;
            }
            // The same applies to AttachmentType: NUMBER_0 is the default, so it is never emitted.
            // Values 1 to 15 are written as their quoted numeric strings through
            // StringEnumConverter and EnumMember.
            if(AttachmentType != default(AttachmentTypeEnum))
            {
                this.AttachmentType = AttachmentType;
            }
            // A zero Size is indistinguishable from an unset one and is left out of the JSON. Size
            // is an int, so it cannot hold values above int.MaxValue.
            if(Size != default(int))
            {
                this.Size = Size;
            }
            // String and dictionary references are stored as given. Null ones are omitted on
            // serialization.
            this.Id = Id;
            this.Name = Name;
            this.ContentType = ContentType;
            // The caller's dictionary is shared by reference, not copied.
            this.Versions = Versions;
        }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Size
        /// </summary>
        [DataMember(Name="Size", EmitDefaultValue=false)]
        public int Size { get; set; }

        /// <summary>
        /// Gets or Sets ContentType
        /// </summary>
        [DataMember(Name="ContentType", EmitDefaultValue=false)]
        public string ContentType { get; set; }

        /// <summary>
        /// Gets or Sets Versions
        /// </summary>
        [DataMember(Name="Versions", EmitDefaultValue=false)]
        public Dictionary<string, string> Versions { get; set; }
    }
}
