using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using MessagePack;
using MessagePack.Formatters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCaldeTorIconViewModel
    /// </summary>
    [DataContract, MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorIconViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorIconViewModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorIconViewModel()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorIconViewModel" /> class.
        /// </summary>
        /// <param name="Id">Id.</param>
        /// <param name="Small">Small.</param>
        /// <param name="Normal">Normal.</param>
        /// <param name="Large">Large.</param>
        /// <param name="IsDefault">IsDefault.</param>
        public TalvoTorWebModelsCaldeTorIconViewModel(string Id = default(string), string Small = default(string), string Normal = default(string), string Large = default(string), bool IsDefault = default(bool))
        {
            // The guard leaves IsDefault false when skipped, which matches the argument. A false
            // IsDefault is never emitted, so only true appears in the output.
            if (IsDefault != default(bool))
            {
                this.IsDefault = IsDefault;
            }
            // Id, Small, Normal and Large are written only when non-null; an empty string is still
            // emitted.
            this.Id = Id;
            this.Small = Small;
            this.Normal = Normal;
            this.Large = Large;
        }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Small
        /// </summary>
        [DataMember(Name="Small", EmitDefaultValue=false)]
        public string Small { get; set; }

        /// <summary>
        /// Gets or Sets Normal
        /// </summary>
        [DataMember(Name="Normal", EmitDefaultValue=false)]
        public string Normal { get; set; }

        /// <summary>
        /// Gets or Sets Large
        /// </summary>
        [DataMember(Name="Large", EmitDefaultValue=false)]
        public string Large { get; set; }

        /// <summary>
        /// Gets or Sets IsDefault
        /// </summary>
        [DataMember(Name="IsDefault", EmitDefaultValue=false)]
        public bool IsDefault { get; set; }
    }
}
