using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsPursesSaveModel
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsPursesSaveModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPursesSaveModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsPursesSaveModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPursesSaveModel" /> class.
        /// </summary>
        /// <param name="Notes">Notes.</param>
        public TalvoTorWebModelsPursesSaveModel(string Notes = default(string))
        {

            // Notes is only assigned when it is non-null, so passing null leaves the property at
            // its own default, which is null. Either way the member is left out of serialized
            // output because EmitDefaultValue is false.
            if (Notes != null)
                this.Notes = Notes;
        }
        /// <summary>
        /// Gets or Sets Notes
        /// </summary>
        [DataMember(Name="Notes", EmitDefaultValue=false)]
        public string Notes { get; set; }
    }
}
