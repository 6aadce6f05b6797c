using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCorrespondentAuthorizationsCorrespondentAuthorizations
    /// </summary>
    [MessagePack.MessagePackObject(true)]
    [DataContract]
    public class TalvoTorWebModelsCorrespondentAuthorizationsCorrespondentAuthorizations
    { 
        /// <summary>
        /// Defines Permissions
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum PermissionsEnum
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
            /// Enum NUMBER_4 for value: 4
            /// </summary>
            [EnumMember(Value = "4")]
            NUMBER_4 = 4
        }

        /// <summary>
        /// Gets or Sets Permissions
        /// </summary>
        [DataMember(Name="Permissions", EmitDefaultValue=false)]
        public PermissionsEnum Permissions { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCorrespondentAuthorizationsCorrespondentAuthorizations" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCorrespondentAuthorizationsCorrespondentAuthorizations() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCorrespondentAuthorizationsCorrespondentAuthorizations" /> class.
        /// </summary>
        /// <param name="IsInCorrespondentList">IsInCorrespondentList.</param>
        public TalvoTorWebModelsCorrespondentAuthorizationsCorrespondentAuthorizations(PermissionsEnum Permissions = PermissionsEnum.NUMBER_0, bool IsInCorrespondentList = default(bool))
        {
            // Permissions defaults to NUMBER_0, the zero value, so it is not emitted. Other
            // members serialise as their EnumMember strings "1", "2" or "4".
            if (Permissions != null)
                this.Permissions = Permissions;
            // A false IsInCorrespondentList is dropped from JSON. Only true is sent.
            if (IsInCorrespondentList != null)
                this.IsInCorrespondentList = IsInCorrespondentList;
        }

        /// <summary>
        /// Gets or Sets IsInCorrespondentList
        /// </summary>
        [DataMember(Name="IsInCorrespondentList", EmitDefaultValue=false)]
        public bool IsInCorrespondentList { get; set; }

    }
}
