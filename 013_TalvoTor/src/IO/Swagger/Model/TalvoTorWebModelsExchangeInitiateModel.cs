using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Request that starts an exchange. Mode NUMBER_0 is the enum default, so a request in that
    /// mode never carries a Mode member on the wire; the receiver must treat a missing Mode as
    /// NUMBER_0.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsExchangeInitiateModel {
        /// <summary>
        /// Defines Mode
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum ModeEnum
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
        /// Gets or Sets Mode
        /// </summary>
        [DataMember(Name = "Mode", EmitDefaultValue = false)]
        public ModeEnum Mode { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsExchangeInitiateModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsExchangeInitiateModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsExchangeInitiateModel" /> class.
        /// </summary>
        public TalvoTorWebModelsExchangeInitiateModel(string FromPurse = default(string), string ToPurse = default(string), decimal Amount = default(decimal), ModeEnum Mode = default(ModeEnum), int FromPurseSystemId = default(int), int ToPurseSystemId = default(int))
        {
            // Null checks here match the result of plain assignment, since the properties start as
            // null.
            if (FromPurse != null)
                this.FromPurse = FromPurse;
            if (ToPurse != null)
                this.ToPurse = ToPurse;
            if(Amount != 0)
                this.Amount = Amount;
            if(Mode != ModeEnum.NUMBER_0)
                this.Mode = Mode;
            // A zero system id is indistinguishable from "not given", both in the object and in
            // the serialized form.
            if(FromPurseSystemId != 0)
                this.FromPurseSystemId = FromPurseSystemId;
            if(ToPurseSystemId != 0)
                this.ToPurseSystemId = ToPurseSystemId;
        }

        /// <summary>
        /// Gets or Sets FromPurse
        /// </summary>
        [DataMember(Name = "FromPurse", EmitDefaultValue = false)]
        public string FromPurse { get; set; }

        /// <summary>
        /// Gets or Sets ToPurse
        /// </summary>
        [DataMember(Name = "ToPurse", EmitDefaultValue = false)]
        public string ToPurse { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name = "Amount", EmitDefaultValue = false)]
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or Sets FromPurseSystemId
        /// </summary>
        [DataMember(Name = "FromPurseSystemId", EmitDefaultValue = false)]
        public int FromPurseSystemId { get; set; }

        /// <summary>
        /// Gets or Sets ToPurseSystemId
        /// </summary>
        [DataMember(Name = "ToPurseSystemId", EmitDefaultValue = false)]
        public int ToPurseSystemId { get; set; }
    }
}
