using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsWmDonateCreateLinkModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmDonateCreateLinkModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDonateCreateLinkModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmDonateCreateLinkModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDonateCreateLinkModel" /> class.
        /// </summary>
        /// <param name="DisplayName">DisplayName.</param>
        /// <param name="Customization">Customization.</param>
        /// <param name="PaymentMethods">PaymentMethods.</param>
        public TalvoTorWebModelsWmDonateCreateLinkModel(string DisplayName = null, TalvoTorWebModelsWmDonateCreateLinkCustomizationData Customization = null, System.Collections.Generic.List<TalvoTorWebModelsWmDonateCreateLinkPaymentMethodData> PaymentMethods = null) {
            // Customization and PaymentMethods are stored by reference, not copied. When either is
            // null it is omitted entirely rather than sent as null.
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
        public TalvoTorWebModelsWmDonateCreateLinkCustomizationData Customization { get; set; }

        /// <summary>
        /// Gets or Sets PaymentMethods
        /// </summary>
        [DataMember(Name="PaymentMethods", EmitDefaultValue=false)]
        public System.Collections.Generic.List<TalvoTorWebModelsWmDonateCreateLinkPaymentMethodData> PaymentMethods { get; set; }
    }
}
