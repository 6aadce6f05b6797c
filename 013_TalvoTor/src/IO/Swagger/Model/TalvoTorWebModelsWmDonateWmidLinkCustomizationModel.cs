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
    /// TalvoTorWebModelsWmDonateWmidLinkCustomizationModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsWmDonateWmidLinkCustomizationModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDonateWmidLinkCustomizationModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmDonateWmidLinkCustomizationModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDonateWmidLinkCustomizationModel" /> class.
        /// </summary>
        /// <param name="Title">Title.</param>
        /// <param name="Recipient">Recipient.</param>
        /// <param name="AvatarImageUrl">AvatarImageUrl.</param>
        public TalvoTorWebModelsWmDonateWmidLinkCustomizationModel(string Title = null, string Recipient = null, string AvatarImageUrl = null)
        {
            // Each field is stored as given. Any left null is dropped from the serialized output,
            // so the receiver sees only the fields that were set.
            this.Title = Title;
            this.Recipient = Recipient;
            // Nothing checks that AvatarImageUrl is a well-formed URL; it is passed through as a
            // plain string.
            this.AvatarImageUrl = AvatarImageUrl;
        }
        
        /// <summary>
        /// Gets or Sets Title
        /// </summary>
        [DataMember(Name="Title", EmitDefaultValue=false)]
        public string Title { get; set; }

        /// <summary>
        /// Gets or Sets Recipient
        /// </summary>
        [DataMember(Name="Recipient", EmitDefaultValue=false)]
        public string Recipient { get; set; }

        /// <summary>
        /// Gets or Sets AvatarImageUrl
        /// </summary>
        [DataMember(Name="AvatarImageUrl", EmitDefaultValue=false)]
        public string AvatarImageUrl { get; set; }
    }
}
