using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsTelepayAgreement
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsTelepayAgreement
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayAgreement" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelepayAgreement() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayAgreement" /> class.
        /// </summary>
        /// <param name="DisplayName">DisplayName.</param>
        /// <param name="PublicId">Идентификатор публичной части.</param>
        /// <param name="Url">Ссылка на документ.</param>
        public TalvoTorWebModelsTelepayAgreement(string DisplayName = default(string), Guid PublicId = default(Guid), string Url = default(string))
        {
			// Guid.Empty is skipped and, being the default, never serialized; any other Guid is
			// stored as given.
			if (PublicId != default(Guid)) { 
				this.PublicId = PublicId;
			}
			// Strings are assigned without checks; null values are omitted from output rather than
			// sent as null.
			this.DisplayName = DisplayName;
			this.Url = Url;
        }
        
        /// <summary>
        /// Gets or Sets DisplayName
        /// </summary>
        [DataMember(Name="DisplayName", EmitDefaultValue=false)]
        public string DisplayName { get; set; }

        /// <summary>
        /// Идентификатор публичной части
        /// </summary>
        /// <value>Идентификатор публичной части</value>
        [DataMember(Name="PublicId", EmitDefaultValue=false)]
        public Guid PublicId { get; set; }

        /// <summary>
        /// Ссылка на документ
        /// </summary>
        /// <value>Ссылка на документ</value>
        [DataMember(Name="Url", EmitDefaultValue=false)]
        public string Url { get; set; }
    }
}
