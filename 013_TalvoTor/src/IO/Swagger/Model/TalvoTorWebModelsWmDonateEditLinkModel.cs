using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsWmDonateEditLinkModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmDonateEditLinkModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDonateEditLinkModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmDonateEditLinkModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDonateEditLinkModel" /> class.
        /// </summary>
        /// <param name="DisplayName">DisplayName.</param>
        /// <param name="Customization">Customization.</param>
        /// <param name="PaymentMethods">PaymentMethods.</param>
        public TalvoTorWebModelsWmDonateEditLinkModel(string DisplayName = null, TalvoTorWebModelsWmDonateEditLinkCustomizationData Customization = null, System.Collections.Generic.List<TalvoTorWebModelsWmDonateCreateLinkPaymentMethodData> PaymentMethods = null) {
            // Payment methods reuse the create-link element type, while Customization uses the
            // edit variant with image bytes. References are stored uncopied, and null parts are
            // omitted.
            this.DisplayName = DisplayName;
            this.Customization = Customization;
            this.PaymentMethods = PaymentMethods;
        }
        
        /// <summary>
        /// Gets or Sets DisplayName
        /// </summary>
        [DataMember(Name="DisplayName", EmitDefaultValue=false)]
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or Sets Customization
        /// </summary>
        [DataMember(Name="Customization", EmitDefaultValue=false)]
        public TalvoTorWebModelsWmDonateEditLinkCustomizationData Customization { get; set; }

        /// <summary>
        /// Gets or Sets PaymentMethods
        /// </summary>
        [DataMember(Name="PaymentMethods", EmitDefaultValue=false)]
        public System.Collections.Generic.List<TalvoTorWebModelsWmDonateCreateLinkPaymentMethodData> PaymentMethods { get; set; }
    }
}
