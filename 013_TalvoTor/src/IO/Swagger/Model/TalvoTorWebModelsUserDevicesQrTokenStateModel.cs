using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
using System.Runtime.CompilerServices;

namespace IO.Swagger.Model
{
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public partial class TalvoTorWebModelsUserDevicesQrTokenStateModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsUserDevicesQrTokenStateModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsUserDevicesQrTokenStateModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsUserDevicesQrTokenStateModel" /> class.
        /// </summary>
        /// <param name="lifeTimeSeconds">lifeTimeSeconds.</param>
        /// <param name="validTillUtc">validTillUtc.</param>
        /// <param name="isValid">isValid.</param>
        public TalvoTorWebModelsUserDevicesQrTokenStateModel(int LifeTimeSeconds = 0, DateTime ValidTillUtc = default(DateTime), bool IsValid = false)
        {
            // Like the token model, the lifetime and expiry are independent fields. Zero or
            // MinValue values are skipped and omitted from JSON.
            if (LifeTimeSeconds != 0)
            {
                this.LifeTimeSeconds = LifeTimeSeconds;
            }
            if (ValidTillUtc != default(DateTime))
            {
                this.ValidTillUtc = ValidTillUtc;
            }
            // IsValid is only serialized when true, so a missing key in the response means not
            // valid.
            if (IsValid != false)
            {
                this.IsValid = IsValid;
            }
        }
        /// <summary>
        /// Gets or Sets LifeTimeSeconds
        /// </summary>
        [DataMember(Name = "LifeTimeSeconds", EmitDefaultValue = false)]
        public int LifeTimeSeconds { get; set; }

        /// <summary>
        /// Gets or Sets ValidTillUtc
        /// </summary>
        [DataMember(Name = "ValidTillUtc", EmitDefaultValue = false)]
        public DateTime ValidTillUtc { get; set; }

        /// <summary>
        /// Gets or Sets IsValid
        /// </summary>
        [DataMember(Name = "IsValid", EmitDefaultValue = false)]
        public bool IsValid { get; set; }

    }

}
