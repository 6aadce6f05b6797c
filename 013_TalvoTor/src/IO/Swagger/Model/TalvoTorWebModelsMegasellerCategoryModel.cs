using Newtonsoft.Json;
using System.Runtime.Serialization;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using MessagePack;
using MessagePack.Resolvers;
using MessagePack.Formatters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// 
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsMegasellerCategoryModel
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMegasellerCategoryModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMegasellerCategoryModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMegasellerCategoryModel" /> class.
        /// </summary>
        /// <param name="Id">Id (default to 0).</param>
        /// <param name="StringId">StringId.</param>
        /// <param name="Description">Description.</param>
        /// <param name="ImageName">ImageName.</param>
        /// <param name="Name">Name.</param>
        /// <param name="Count">Count (default to 0).</param>
        public TalvoTorWebModelsMegasellerCategoryModel(int Id = 0, string StringId = null, string Description = null, string ImageName = null, string Name = null, int Count = 0)
        {
            // use default value if no "Id" provided
            if (Id != 0)
            {
                // Id 0 is skipped and left at its default of 0. That value is also omitted from
                // JSON output.
                this.Id = Id;
            }
            // use default value if no "Count" provided
            if (Count != 0)
            {
                // Count 0 is treated the same way, so an empty category has no Count key when
                // serialized.
                this.Count = Count;
            }
            // The string fields are assigned as passed. Null strings are omitted from output,
            // while empty strings are kept.
            this.StringId = StringId;
            this.Description = Description;
            this.ImageName = ImageName;
            this.Name = Name;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public int Id { get; set; }

        /// <summary>
        /// Gets or Sets StringId
        /// </summary>
        [DataMember(Name="StringId", EmitDefaultValue=false)]
        public string StringId { get; set; }

        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name="Description", EmitDefaultValue=false)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or Sets ImageName
        /// </summary>
        [DataMember(Name="ImageName", EmitDefaultValue=false)]
        public string ImageName { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Count
        /// </summary>
        [DataMember(Name="Count", EmitDefaultValue=false)]
        public int Count { get; set; }
    }
}
