using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsNotificationsCorrPushSettingModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsNotificationsCorrPushSettingModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsNotificationsCorrPushSettingModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsNotificationsCorrPushSettingModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsNotificationsCorrPushSettingModel" /> class.
        /// </summary>
        /// <param name="Trans">Trans.</param>
        /// <param name="Messages">Messages.</param>
        /// <param name="OutInvoices">OutInvoices.</param>
        /// <param name="InInvoices">InInvoices.</param>
        public TalvoTorWebModelsNotificationsCorrPushSettingModel(bool Trans = default(bool), bool Messages = default(bool), bool OutInvoices = default(bool), bool InInvoices = default(bool))
        {
            // Only true settings reach the JSON. A setting of false and one that was never sent
            // both deserialize to false, so turning a setting off looks the same as leaving it
            // out.
            if (Trans != default(bool))
            {
                this.Trans = Trans;
            }
            if (Messages != default(bool))
            {
                this.Messages = Messages;
            }
            if (OutInvoices != default(bool))
            {
                this.OutInvoices = OutInvoices;
            }
            if (InInvoices != default(bool))
            {
                this.InInvoices = InInvoices;
            }
        }
        
        /// <summary>
        /// Gets or Sets Trans
        /// </summary>
        [DataMember(Name="Trans", EmitDefaultValue=false)]
        public bool Trans { get; set; }

        /// <summary>
        /// Gets or Sets Messages
        /// </summary>
        [DataMember(Name="Messages", EmitDefaultValue=false)]
        public bool Messages { get; set; }

        /// <summary>
        /// Gets or Sets OutInvoices
        /// </summary>
        [DataMember(Name="OutInvoices", EmitDefaultValue=false)]
        public bool OutInvoices { get; set; }

        /// <summary>
        /// Gets or Sets InInvoices
        /// </summary>
        [DataMember(Name="InInvoices", EmitDefaultValue=false)]
        public bool InInvoices { get; set; }
    }
}
