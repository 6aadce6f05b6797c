using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// CardAttachInitiateResultModel
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsCardAttachCardAttachInitiateResultModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCardAttachCardAttachInitiateResultModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCardAttachCardAttachInitiateResultModel() 
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCardAttachCardAttachInitiateResultModel" /> class.
        /// </summary>
        /// <param name="Is3dsConfirmationRequired">Is3dsConfirmationRequired.</param>
        /// <param name="ContextId">ContextId.</param>
        /// <param name="RedirectUrl">RedirectUrl.</param>
        /// <param name="CallbackUrl">CallbackUrl.</param>
        /// <param name="Id">Id.</param>
        public TalvoTorWebModelsCardAttachCardAttachInitiateResultModel(bool Is3dsConfirmationRequired = default(bool), Guid ContextId = default(Guid), string RedirectUrl = null, string CallbackUrl = null, long Id = default(long))
        {
            // Only non-default values are copied. A false flag, an all-zero Guid or an Id of 0
            // leaves the property at that same default, and it is then left out of the output.
            if (Is3dsConfirmationRequired != default(bool))
                this.Is3dsConfirmationRequired = Is3dsConfirmationRequired;
            if (ContextId != default(Guid))
                this.ContextId = ContextId;
            if (Id != default(long))
                this.Id = Id;
            
            // The URL strings are assigned without a null check. That gives the same result as
            // guarding them, because null is already the default.
            this.RedirectUrl = RedirectUrl;
            // A null CallbackUrl is left out of the serialized output, because EmitDefaultValue is
            // false.
            this.CallbackUrl = CallbackUrl;
        }

        /// <summary>
        /// Gets or Sets Is3dsConfirmationRequired
        /// </summary>
        [DataMember(Name = "Is3dsConfirmationRequired", EmitDefaultValue = false)]
        public bool Is3dsConfirmationRequired { get; set; }

        /// <summary>
        /// Gets or Sets ContextId
        /// </summary>
        [DataMember(Name = "ContextId", EmitDefaultValue = false)]
        public Guid ContextId { get; set; }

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
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name = "Id", EmitDefaultValue = false)]
        public long Id { get; set; }
    }
}
