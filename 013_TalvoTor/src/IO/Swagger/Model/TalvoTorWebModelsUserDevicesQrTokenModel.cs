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
    public partial class TalvoTorWebModelsUserDevicesQrTokenModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsUserDevicesQrTokenModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsUserDevicesQrTokenModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsUserDevicesQrTokenModel" /> class.
        /// </summary>
        /// <param name="lifeTimeSeconds">lifeTimeSeconds.</param>
        /// <param name="validTillUtc">validTillUtc.</param>
        /// <param name="token">token.</param>
        /// <param name="link">link.</param>
        /// <param name="stateToken">stateToken.</param>
        public TalvoTorWebModelsUserDevicesQrTokenModel(int LifeTimeSeconds = 0, DateTime ValidTillUtc = default(DateTime), Guid Token = default(Guid), string Link = null, Guid StateToken = default(Guid))
        {
            // LifeTimeSeconds and ValidTillUtc are stored separately, and nothing here computes
            // one from the other or checks that they agree. A value of 0 or MinValue is omitted
            // from JSON.
            if (LifeTimeSeconds != 0)
            {
                this.LifeTimeSeconds = LifeTimeSeconds;
            }
            // The name says UTC, but this constructor does not check or change DateTime.Kind.
            // Whatever Kind the caller passes is kept.
            if (ValidTillUtc != default(DateTime))
            {
                this.ValidTillUtc = ValidTillUtc;
            }
            // default(Guid) is Guid.Empty. An empty Token or StateToken is treated as unset and is
            // not serialized.
            if (Token != default(Guid))
            {
                this.Token = Token;
            }
            if (StateToken != default(Guid))
            {
                this.StateToken = StateToken;
            }
            // Link is stored as given. A null Link is left out of JSON.
            this.Link = Link;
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
        /// Gets or Sets Token
        /// </summary>
        [DataMember(Name = "Token", EmitDefaultValue = false)]
        public Guid Token { get; set; }

        /// <summary>
        /// Gets or Sets Link
        /// </summary>
        [DataMember(Name = "Link", EmitDefaultValue = false)]
        public string Link { get; set; }

        /// <summary>
        /// Gets or Sets StateToken
        /// </summary>
        [DataMember(Name = "StateToken", EmitDefaultValue = false)]
        public Guid StateToken { get; set; }

    }

}
