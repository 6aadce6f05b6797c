using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// CardDebitInitiateResultModel
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsCardDebitCardDebitInitiateResultModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCardDebitCardDebitInitiateResultModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCardDebitCardDebitInitiateResultModel() 
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCardDebitCardDebitInitiateResultModel" /> class.
        /// </summary>
        /// <param name="Is3dsConfirmationRequired">Is3dsConfirmationRequired.</param>
        /// <param name="RedirectUrl">RedirectUrl.</param>
        /// <param name="CallbackUrl">CallbackUrl.</param>
        /// <param name="ResultMessage">ResultMessage.</param>
        public TalvoTorWebModelsCardDebitCardDebitInitiateResultModel(bool Is3dsConfirmationRequired = default(bool), string RedirectUrl = null, string CallbackUrl = null, string ResultMessage = null)
        {
            // Only a true flag is stored. When it is false, the redirect fields below may be null
            // and are left out of the output.
            if (Is3dsConfirmationRequired != default(bool))
                this.Is3dsConfirmationRequired = Is3dsConfirmationRequired;
            
            // RedirectUrl, CallbackUrl and ResultMessage are all taken as given. Each one is
            // dropped from the output when it is null.
            this.RedirectUrl = RedirectUrl;
            this.CallbackUrl = CallbackUrl;
            this.ResultMessage = ResultMessage;
        }

        /// <summary>
        /// Gets or Sets Is3dsConfirmationRequired
        /// </summary>
        [DataMember(Name = "Is3dsConfirmationRequired", EmitDefaultValue = false)]
        public bool Is3dsConfirmationRequired { get; set; }

        /// <summary>
        /// Gets or Sets RedirectUrl
        /// </summary>
        [DataMember(Name = "RedirectUrl", EmitDefaultValue = false)]
        public string RedirectUrl { get; set; }

        /// <summary>
        /// Gets or Sets CallbackUrl
        /// </summary>
        [DataMember(Name = "CallbackUrl", EmitDefaultValue = false)]
        public string CallbackUrl { get; set; }

        /// <summary>
        /// Gets or Sets ResultMessage
        /// </summary>
        [DataMember(Name = "ResultMessage", EmitDefaultValue = false)]
        public string ResultMessage { get; set; }
    }
}
