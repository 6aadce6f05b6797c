using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsCaldeTorFeedItemModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorFeedItemModel
    {
        /// <summary>
        /// Defines Type
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum TypeEnum
        {
            /// <summary>
            /// Enum NUMBER_0 for 0
            /// </summary>
            [EnumMember(Value = "0")]
            NUMBER_0 = 0,
            /// <summary>
            /// Enum NUMBER_1 for 1
            /// </summary>
            [EnumMember(Value = "1")]
            NUMBER_1 = 1,
            /// <summary>
            /// Enum NUMBER_2 for 2
            /// </summary>
            [EnumMember(Value = "2")]
            NUMBER_2 = 2        }
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public TypeEnum Type { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorFeedItemModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorFeedItemModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorFeedItemModel" /> class.
        /// </summary>
        /// <param name="Id">Id.</param>
        /// <param name="Type">Type (default to TypeEnum.NUMBER_0).</param>
        /// <param name="Data">Data.</param>

        public TalvoTorWebModelsCaldeTorFeedItemModel(int Id = 0, TalvoTorWebModelsCaldeTorFeedItemModel.TypeEnum Type = TalvoTorWebModelsCaldeTorFeedItemModel.TypeEnum.NUMBER_0, TalvoTorWebModelsCaldeTorFeedItemDataModel Data = default(TalvoTorWebModelsCaldeTorFeedItemDataModel))
        {

            // An Id of 0 is treated as unset and is not serialized.
            if (Id != 0)
                this.Id = Id;
            // Type NUMBER_0 is the default, is not assigned here, and is left out of the output,
            // so a missing Type field means NUMBER_0.
            if (Type != TalvoTorWebModelsCaldeTorFeedItemModel.TypeEnum.NUMBER_0)
                this.Type = Type;
            // Data may be null; it is then left out of the output.
            this.Data = Data;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public int Id { get; set; }

        /// <summary>
        /// Gets or Sets Data
        /// </summary>
        [DataMember(Name="Data", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorFeedItemDataModel Data { get; set; }

    }
}
