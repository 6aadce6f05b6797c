using System;
using System.Runtime.Serialization;
using MessagePack;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsAuthRequestsAuthorizationRequestModel
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsAuthRequestsAuthorizationRequestModel {
        /// <summary>
        /// Gets or Sets IncludeData
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum IncludeDataEnum {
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
            NUMBER_4 = 4,
            /// <summary>
            /// Enum NUMBER_8 for value: 8
            /// </summary>
            [EnumMember(Value = "8")]
            NUMBER_8 = 8,
        }

        /// <summary>
        /// Gets or Sets IncludeData
        /// </summary>
        [DataMember(Name="IncludeData", EmitDefaultValue=false)]
        public IncludeDataEnum IncludeData { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsAuthRequestsAuthorizationRequestModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructor]
        public TalvoTorWebModelsAuthRequestsAuthorizationRequestModel() {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsAuthRequestsAuthorizationRequestModel" /> class.
        /// </summary>
        /// <param name="Wmid">Wmid.</param>
        /// <param name="IncludeData">IncludeData (default to IncludeDataEnum.NUMBER_0).</param>
        public TalvoTorWebModelsAuthRequestsAuthorizationRequestModel(string Wmid = null, IncludeDataEnum IncludeData = IncludeDataEnum.NUMBER_0) {
            // Guarded so a null Wmid leaves the property at its default, which is also null.
            if (Wmid != null) {
                this.Wmid = Wmid;
            }
            // NUMBER_0 is the default and is never assigned here; with EmitDefaultValue false it
            // is also left out of DataContract output.
            if (IncludeData != default(IncludeDataEnum)) {
                this.IncludeData = IncludeData;
            }
        }

        /// <summary>
        /// Gets or Sets Wmid
        /// </summary>
        [DataMember(Name="Wmid", EmitDefaultValue=false)]
        public string Wmid { get; set; }
    }
}
