using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsWmDonateCreateLinkCustomizationData
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmDonateCreateLinkCustomizationData {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDonateCreateLinkCustomizationData" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmDonateCreateLinkCustomizationData() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDonateCreateLinkCustomizationData" /> class.
        /// </summary>
        /// <param name="Title">Title.</param>
        /// <param name="Recipient">Recipient.</param>
        /// <param name="Purpose">Purpose.</param>
        /// <param name="DefaultTheme">DefaultTheme.</param>
        public TalvoTorWebModelsWmDonateCreateLinkCustomizationData(string Title = null, string Recipient = null, string Purpose = null, string DefaultTheme = null) {
            // All four fields are plain strings stored as given, and null ones are left out of the
            // serialized data. Unlike the edit variant, this type carries no image data.
            this.Title = Title;
            this.Recipient = Recipient;
            this.Purpose = Purpose;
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
        /// Gets or Sets DefaultTheme
        /// </summary>
        [DataMember(Name="DefaultTheme", EmitDefaultValue=false)]
        public string DefaultTheme { get; set; }
    }
}
