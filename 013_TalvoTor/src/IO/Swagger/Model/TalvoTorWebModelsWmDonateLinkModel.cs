using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsWmDonateLinkModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmDonateLinkModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDonateLinkModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmDonateLinkModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDonateLinkModel" /> class.
        /// </summary>
        /// <param name="Id">Id.</param>
        /// <param name="DisplayName">DisplayName.</param>
        /// <param name="Customization">Customization.</param>
        public TalvoTorWebModelsWmDonateLinkModel(Guid Id = default(Guid), string DisplayName = null, TalvoTorWebModelsWmDonateWmidLinkCustomizationModel Customization = null) {
            // An empty Guid means no id and is never serialized.
            if (Id != default(Guid))
                this.Id = Id;
            // Customization is stored by reference, and a null value is omitted from the output.
            this.DisplayName = DisplayName;
            this.Customization = Customization;
        }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or Sets DisplayName
        /// </summary>
        [DataMember(Name="DisplayName", EmitDefaultValue=false)]
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or Sets Customization
        /// </summary>
        [DataMember(Name="Customization", EmitDefaultValue=false)]
        public TalvoTorWebModelsWmDonateWmidLinkCustomizationModel Customization { get; set; }
    }
}
