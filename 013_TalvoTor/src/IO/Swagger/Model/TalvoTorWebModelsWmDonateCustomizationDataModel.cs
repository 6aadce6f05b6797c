using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsWmDonateCustomizationDataModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmDonateCustomizationDataModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDonateCustomizationDataModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmDonateCustomizationDataModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDonateCustomizationDataModel" /> class.
        /// </summary>
        /// <param name="Title">Title.</param>
        /// <param name="Recipient">Recipient.</param>
        /// <param name="Purpose">Purpose.</param>
        /// <param name="BackgroundImageUrl">BackgroundImageUrl.</param>
        /// <param name="AvatarImageUrl">AvatarImageUrl.</param>
        /// <param name="DefaultTheme">DefaultTheme.</param>
        public TalvoTorWebModelsWmDonateCustomizationDataModel(string Title = null, string Recipient = null, string Purpose = null, string BackgroundImageUrl = null, string AvatarImageUrl = null, string DefaultTheme = null) {
            // This is the display form of customization and carries image URLs instead of raw
            // bytes. Each null field is omitted from the serialized data.
            this.Title = Title;
            this.Recipient = Recipient;
            this.Purpose = Purpose;
            this.BackgroundImageUrl = BackgroundImageUrl;
            this.AvatarImageUrl = AvatarImageUrl;
            this.DefaultTheme = DefaultTheme;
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
        /// Gets or Sets Purpose
        /// </summary>
        [DataMember(Name="Purpose", EmitDefaultValue=false)]
        public string Purpose { get; set; }

        /// <summary>
        /// Gets or Sets BackgroundImageUrl
        /// </summary>
        [DataMember(Name="BackgroundImageUrl", EmitDefaultValue=false)]
        public string BackgroundImageUrl { get; set; }

        /// <summary>
        /// Gets or Sets AvatarImageUrl
        /// </summary>
        [DataMember(Name="AvatarImageUrl", EmitDefaultValue=false)]
        public string AvatarImageUrl { get; set; }

        /// <summary>
        /// Gets or Sets DefaultTheme
        /// </summary>
        [DataMember(Name="DefaultTheme", EmitDefaultValue=false)]
        public string DefaultTheme { get; set; }
    }
}
