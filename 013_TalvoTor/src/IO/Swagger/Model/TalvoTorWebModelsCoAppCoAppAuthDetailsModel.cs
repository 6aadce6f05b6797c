using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// AuthDetailsModel
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsCoAppCoAppAuthDetailsModel {
        /// <summary>
        /// Gets or Sets ConfirmationMethods
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public enum ConfirmationMethodsEnum {
            /// <summary>
            /// Enum NUMBER_4 for 4
            /// </summary>
            [EnumMember(Value = "4")]NUMBER_4 = 4,

            /// <summary>
            /// Enum NUMBER_8 for 8
            /// </summary>
            [EnumMember(Value = "8")]NUMBER_8 = 8,

            /// <summary>
            /// Enum NUMBER_16 for 16
            /// </summary>
            [EnumMember(Value = "16")]NUMBER_16 = 16,

            /// <summary>
            /// Enum NUMBER_32 for 32
            /// </summary>
            [EnumMember(Value = "32")]NUMBER_32 = 32,

            /// <summary>
            /// Enum NUMBER_64 for 64
            /// </summary>
            [EnumMember(Value = "64")]NUMBER_64 = 64,

            /// <summary>
            /// Enum NUMBER_128 for 128
            /// </summary>
            [EnumMember(Value = "128")]NUMBER_128 = 128        }

        /// <summary>
        /// Gets or Sets ConfirmationMethods
        /// </summary>
        [DataMember(Name = "ConfirmationMethods", EmitDefaultValue = false)]
        public ConfirmationMethodsEnum ConfirmationMethods { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCoAppCoAppAuthDetailsModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCoAppCoAppAuthDetailsModel() 
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCoAppCoAppAuthDetailsModel" /> class.
        /// </summary>
        /// <param name="Items">Items.</param>
        /// <param name="ConfirmationMethods">ConfirmationMethods.</param>
        /// <param name="OperationId">OperationId.</param>
        /// <param name="Challenge">Challenge.</param>
        public TalvoTorWebModelsCoAppCoAppAuthDetailsModel(List<TalvoTorWebModelsAppAuthAuthDetailsItemModel> Items = null,ConfirmationMethodsEnum ConfirmationMethods = default(ConfirmationMethodsEnum),Guid OperationId = default(Guid),string Challenge = null)
        {
            // ConfirmationMethodsEnum has no member equal to 0, so default is 0, which is not a
            // named value. The guard therefore skips only that unnamed 0.
            if (ConfirmationMethods != default(ConfirmationMethodsEnum))
                this.ConfirmationMethods = ConfirmationMethods;
            // An all-zero OperationId is treated as absent and is not emitted.
            if (OperationId != default(Guid))
                this.OperationId = OperationId;
            
            // Items is stored by reference and not copied. A null list is left out of the output.
            this.Items = Items;
            // Challenge is copied as given. A null value is dropped during serialization.
            this.Challenge = Challenge;
        }
        /// <summary>
        /// Gets or Sets Items
        /// </summary>
        [DataMember(Name = "Items", EmitDefaultValue = false)]
        public List<TalvoTorWebModelsAppAuthAuthDetailsItemModel> Items { get; set; }

        /// <summary>
        /// Gets or Sets OperationId
        /// </summary>
        [DataMember(Name = "OperationId", EmitDefaultValue = false)]
        public Guid OperationId { get; set; }

        /// <summary>
        /// Gets or Sets Challenge
        /// </summary>
        [DataMember(Name = "Challenge", EmitDefaultValue = false)]
        public string Challenge { get; set; }
    }
}
