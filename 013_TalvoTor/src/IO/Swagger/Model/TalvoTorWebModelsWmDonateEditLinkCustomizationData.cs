using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsWmDonateEditLinkCustomizationData
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmDonateEditLinkCustomizationData {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDonateEditLinkCustomizationData" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmDonateEditLinkCustomizationData() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDonateEditLinkCustomizationData" /> class.
        /// </summary>
        /// <param name="Title">Title.</param>
        /// <param name="Recipient">Recipient.</param>
        /// <param name="Purpose">Purpose.</param>
        /// <param name="DefaultTheme">DefaultTheme.</param>
        /// <param name="Avatar">Avatar.</param>
        /// <param name="AvatarContentType">AvatarContentType.</param>
        /// <param name="Background">Background.</param>
        /// <param name="BackgroundContentType">BackgroundContentType.</param>
        public TalvoTorWebModelsWmDonateEditLinkCustomizationData(string Title = null, string Recipient = null, string Purpose = null, string DefaultTheme = null, byte[] Avatar = null, string AvatarContentType = null, byte[] Background = null, string BackgroundContentType = null) {
            // Avatar and Background are byte arrays held by reference, not copied, so later
            // changes by the caller show through. A null array or content type is omitted, and
            // nothing here ties each array to its content type.
            this.Title = Title;
            this.Recipient = Recipient;
            this.Purpose = Purpose;
            this.DefaultTheme = DefaultTheme;
            this.Avatar = Avatar;
            this.AvatarContentType = AvatarContentType;
            this.Background = Background;
            this.BackgroundContentType = BackgroundContentType;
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
        /// Gets or Sets DefaultTheme
        /// </summary>
        [DataMember(Name="DefaultTheme", EmitDefaultValue=false)]
        public string DefaultTheme { get; set; }

        /// <summary>
        /// Gets or Sets Avatar
        /// </summary>
        [DataMember(Name="Avatar", EmitDefaultValue=false)]
        public byte[] Avatar { get; set; }

        /// <summary>
        /// Gets or Sets AvatarContentType
        /// </summary>
        [DataMember(Name="AvatarContentType", EmitDefaultValue=false)]
        public string AvatarContentType { get; set; }

        /// <summary>
        /// Gets or Sets Background
        /// </summary>
        [DataMember(Name="Background", EmitDefaultValue=false)]
        public byte[] Background { get; set; }

        /// <summary>
        /// Gets or Sets BackgroundContentType
        /// </summary>
        [DataMember(Name="BackgroundContentType", EmitDefaultValue=false)]
        public string BackgroundContentType { get; set; }
    }
}
