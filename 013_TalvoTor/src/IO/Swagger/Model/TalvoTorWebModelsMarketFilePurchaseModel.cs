using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsMarketFilePurchaseModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsMarketFilePurchaseModel
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketFilePurchaseModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketFilePurchaseModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketFilePurchaseModel" /> class.
        /// </summary>
        /// <param name="Name">Name.</param>
        /// <param name="Link">Link.</param>
        /// <param name="Link2">Link2.</param>
        /// <param name="Size">Size.</param>
        public TalvoTorWebModelsMarketFilePurchaseModel(string Name = default, string Link = default, string Link2 = default, long Size = default)
        {
            // Size is a long here but an int in TalvoTorWebModelsMarketGoodFileInfoModel, so a
            // purchased file's size may exceed int.MaxValue (2147483647). A size of 0 is left out
            // of the JSON.
            if (Size != default )
                this.Size = Size;
            // The strings are stored as passed; a null Name, Link or Link2 is omitted from the
            // JSON, so a reader may see one link present without the other.
            this.Name = Name;
            this.Link = Link;
            this.Link2 = Link2;
        }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Link
        /// </summary>
        [DataMember(Name = "Link", EmitDefaultValue = false)]
        public string Link { get; set; }

        /// <summary>
        /// Gets or Sets Link2
        /// </summary>
        [DataMember(Name = "Link2", EmitDefaultValue = false)]
        public string Link2 { get; set; }

        /// <summary>
        /// Gets or Sets Size
        /// </summary>
        [DataMember(Name = "Size", EmitDefaultValue = false)]
        public long Size { get; set; }
    }
}
