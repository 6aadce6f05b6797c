using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Login and password lookup with an optional captcha. Null strings and a CaptchaKey of
    /// Guid.Empty are left out of the JSON, so readers get null or Guid.Empty back.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsLoginFindUserByLoginPassModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsLoginFindUserByLoginPassModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsLoginFindUserByLoginPassModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsLoginFindUserByLoginPassModel" /> class.
        /// </summary>
        /// <param name="Login">Login.</param>
        /// <param name="Password">Password.</param>
        /// <param name="CaptchaKey">CaptchaKey.</param>
        /// <param name="CaptchaValue">CaptchaValue.</param>
        public TalvoTorWebModelsLoginFindUserByLoginPassModel(string Login = default(string), string Password = default(string), Guid CaptchaKey = default(Guid), string CaptchaValue = default(string))
        {
                // A null Login is skipped and stays null. An empty string is stored and written.
                if (Login != null)
                {
                    this.Login = Login;
                }
                if (Password != null)
                {
                    this.Password = Password;
                }
                // Guid.Empty is skipped, and a CaptchaKey of Guid.Empty is never written to JSON.
                if (CaptchaKey != default(Guid))
                {
                    this.CaptchaKey = CaptchaKey;
                }
                // CaptchaValue is stored as given, null included, and is sent independently of
                // CaptchaKey.
                this.CaptchaValue = CaptchaValue;
        }

        /// <summary>
        /// Gets or Sets Login
        /// </summary>
        [DataMember(Name="Login", EmitDefaultValue=false)]
        public string Login { get; set; }

        /// <summary>
        /// Gets or Sets Password
        /// </summary>
        [DataMember(Name="Password", EmitDefaultValue=false)]
        public string Password { get; set; }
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
