using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace IO.Swagger.Model
{
    /// <summary>
    /// Request that starts registration, made of a phone number and a captcha key and value.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsRegistrationRegistrationInitiateModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsRegistrationRegistrationInitiateModel" /> class.
        /// </summary>
        [JsonConstructor]
        public TalvoTorWebModelsRegistrationRegistrationInitiateModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsRegistrationRegistrationInitiateModel" /> class.
        /// </summary>
        /// <param name="Phone">Phone.</param>
        /// <param name="CaptchaKey">CaptchaKey.</param>
        /// <param name="CaptchaValue">CaptchaValue.</param>
        public TalvoTorWebModelsRegistrationRegistrationInitiateModel(string Phone = default(string), Guid CaptchaKey = default(Guid), string CaptchaValue = default(string)) {
            if(Phone != null)
            {
                this.Phone = Phone;
            }
            // A Guid.Empty key is neither assigned nor emitted, so the request then carries no
            // CaptchaKey at all.
            if(CaptchaKey != default(Guid))
            {
                this.CaptchaKey = CaptchaKey;
            }
            this.CaptchaValue = CaptchaValue;
        }
        
        /// <summary>
        /// Gets or Sets Phone
        /// </summary>
        [DataMember(Name="Phone", EmitDefaultValue=false)]
        public string Phone { get; set; }
        /// <summary>
        /// Gets or Sets CaptchaKey
        /// </summary>
        [DataMember(Name="CaptchaKey", EmitDefaultValue=false)]
        public Guid CaptchaKey { get; set; }
        /// <summary>
        /// Gets or Sets CaptchaValue
        /// </summary>
        [DataMember(Name="CaptchaValue", EmitDefaultValue=false)]
        public string CaptchaValue { get; set; }
    }
}
