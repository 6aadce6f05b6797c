using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsWmDonateLinkDetailsModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmDonateLinkDetailsModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDonateLinkDetailsModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmDonateLinkDetailsModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDonateLinkDetailsModel" /> class.
        /// </summary>
        /// <param name="Id">Id.</param>
        /// <param name="DisplayName">DisplayName.</param>
        /// <param name="Wmid">Wmid.</param>
        /// <param name="Urls">Urls.</param>
        /// <param name="Customization">Customization.</param>
        /// <param name="PaymentMethods">PaymentMethods.</param>
        public TalvoTorWebModelsWmDonateLinkDetailsModel(Guid Id = default(Guid), string DisplayName = null, string Wmid = null, TalvoTorWebModelsWmDonateUrlsModel Urls = null, TalvoTorWebModelsWmDonateCustomizationDataModel Customization = null, System.Collections.Generic.List<TalvoTorWebModelsWmDonatePaymentMethodDataModel> PaymentMethods = null) {
            // Guid.Empty is taken as no id, and it is not emitted under EmitDefaultValue=false.
            if (Id != default(Guid))
                this.Id = Id;
            // Nested models and the list are stored by reference. Null ones are left out of the
            // output.
            this.DisplayName = DisplayName;
            this.Wmid = Wmid;
            this.Urls = Urls;
            this.Customization = Customization;
            this.PaymentMethods = PaymentMethods;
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
        /// Gets or Sets Wmid
        /// </summary>
        [DataMember(Name="Wmid", EmitDefaultValue=false)]
        public string Wmid { get; set; }

        /// <summary>
        /// Gets or Sets Urls
        /// </summary>
        [DataMember(Name="Urls", EmitDefaultValue=false)]
        public TalvoTorWebModelsWmDonateUrlsModel Urls { get; set; }

        /// <summary>
        /// Gets or Sets Customization
        /// </summary>
        [DataMember(Name="Customization", EmitDefaultValue=false)]
        public TalvoTorWebModelsWmDonateCustomizationDataModel Customization { get; set; }

        /// <summary>
        /// Gets or Sets PaymentMethods
        /// </summary>
        [DataMember(Name="PaymentMethods", EmitDefaultValue=false)]
        public System.Collections.Generic.List<TalvoTorWebModelsWmDonatePaymentMethodDataModel> PaymentMethods { get; set; }
    }
}
