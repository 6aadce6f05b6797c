using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using MessagePack;

namespace IO.Swagger.Model
{
/// <summary>
/// Trusted purse model.
/// </summary>
[DataContract]
[MessagePackObject(true)]
    public class TalvoTorWebModelsTelsaNexTrustedPurseModel
    { /// <summary>
      /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelsaNexTrustedPurseModel" /> class.
      /// </summary>
    [Newtonsoft.Json.JsonConstructorAttribute]
    public TalvoTorWebModelsTelsaNexTrustedPurseModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelsaNexTrustedPurseModel" /> class.
        /// </summary>
        /// <param name="Name">The purse name.</param>
        public TalvoTorWebModelsTelsaNexTrustedPurseModel(string Name = null)
        {
            // Name may stay null; with EmitDefaultValue=false the data-contract serializer then
            // omits Name instead of writing null. JSON reading goes through the parameterless
            // constructor and the property setter, not this constructor.
            this.Name = Name;
        }
        
        /// <summary>
        /// The purse name
        /// </summary>
        /// <value>The purse name</value>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }

    }
}
