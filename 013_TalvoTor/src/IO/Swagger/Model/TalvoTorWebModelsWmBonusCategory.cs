using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsWmBonusCategory
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmBonusCategory
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmBonusCategory" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmBonusCategory()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmBonusCategory" /> class.
        /// </summary>
        /// <param name="Id">Id.</param>
        /// <param name="ParentId">ParentId.</param>
        /// <param name="Name">Name.</param>
        public TalvoTorWebModelsWmBonusCategory(int Id = default(int), int? ParentId = null, string Name = null)
        {
            // An Id of 0 is the int default and is skipped. A category with Id 0 therefore
            // serializes with no Id member.
            if (Id != default(int))
            {
                this.Id = Id;
            }
            // ParentId is nullable, so null, not 0, is its "absent" value. A ParentId of 0 is
            // stored and emitted.
            this.ParentId = ParentId;
            this.Name = Name;
        }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public int Id { get; set; }
        /// <summary>
        /// Gets or Sets ParentId
        /// </summary>
        [DataMember(Name="ParentId", EmitDefaultValue=false)]
        public int? ParentId { get; set; }
        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }
    }
}
