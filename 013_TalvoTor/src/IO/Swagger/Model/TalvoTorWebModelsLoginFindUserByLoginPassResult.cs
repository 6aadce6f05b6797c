using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Result of the login and password lookup. A false CaptchaRequired is omitted from JSON, so
    /// readers get false when the key is missing.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsLoginFindUserByLoginPassResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsLoginFindUserByLoginPassResult" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsLoginFindUserByLoginPassResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsLoginFindUserByLoginPassResult" /> class.
        /// </summary>
        /// <param name="CaptchaRequired">CaptchaRequired.</param>
        /// <param name="Users">Users.</param>
        public TalvoTorWebModelsLoginFindUserByLoginPassResult(bool CaptchaRequired = default(bool), List<TalvoTorWebModelsRegistrationRegistrationUser> Users = default(List<TalvoTorWebModelsRegistrationRegistrationUser>))
        {
            // A false CaptchaRequired is skipped; the property already holds false.
            if (CaptchaRequired != default(bool))
            {
                this.CaptchaRequired = CaptchaRequired;
            }
            // Users keeps the caller's list reference. A null list is omitted from JSON, so a
            // reader gets null rather than an empty list and must check for null before iterating.
            // An empty list is written as [].
            this.Users = Users;
        }

        /// <summary>
        /// Gets or Sets CaptchaRequired
        /// </summary>
        [DataMember(Name="CaptchaRequired", EmitDefaultValue=false)]
        public bool CaptchaRequired { get; set; }
        /// <summary>
        /// Gets or Sets Users
        /// </summary>
        [DataMember(Name="Users", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsRegistrationRegistrationUser> Users { get; set; }
    }
}
