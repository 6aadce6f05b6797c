using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsNotificationsNotificationModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsNotificationsNotificationModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsNotificationsNotificationModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsNotificationsNotificationModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsNotificationsNotificationModel" /> class.
        /// </summary>
        /// <param name="Id">Id.</param>
        /// <param name="Created">Created.</param>
        /// <param name="IsNew">IsNew.</param>
        /// <param name="Sender">Sender.</param>
        /// <param name="Text">Text.</param>
        /// <param name="Subject">Subject.</param>
        /// <param name="Code">Code.</param>
        /// <param name="CanSendToSite">CanSendToSite.</param>
        public TalvoTorWebModelsNotificationsNotificationModel(long Id = default(long), DateTime Created = default(DateTime), bool IsNew = default(bool), string Sender = default(string), string Text = default(string), string Subject = default(string), string Code = default(string), bool CanSendToSite = default(bool))
        {
            // A zero Id, DateTime.MinValue Created, or false IsNew or CanSendToSite is omitted
            // from the output. Each reads back as its default value.
            if (Id != default(long))
            {
                this.Id = Id;
            }
            if (Created != default(DateTime))
            {
                this.Created = Created;
            }
            if (IsNew != default(bool))
            {
                this.IsNew = IsNew;
            }
            if (CanSendToSite != default(bool))
            {
                this.CanSendToSite = CanSendToSite;
            }
            // A null string here is omitted from the output, the same as with a guarded
            // assignment.
            this.Sender = Sender;
            this.Text = Text;
            this.Subject = Subject;
            this.Code = Code;
        }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public long Id { get; set; }

        /// <summary>
        /// Gets or Sets Created
        /// </summary>
        [DataMember(Name="Created", EmitDefaultValue=false)]
        public DateTime Created { get; set; }

        /// <summary>
        /// Gets or Sets IsNew
        /// </summary>
        [DataMember(Name="IsNew", EmitDefaultValue=false)]
        public bool IsNew { get; set; }

        /// <summary>
        /// Gets or Sets Sender
        /// </summary>
        [DataMember(Name="Sender", EmitDefaultValue=false)]
        public string Sender { get; set; }

        /// <summary>
        /// Gets or Sets Text
        /// </summary>
        [DataMember(Name="Text", EmitDefaultValue=false)]
        public string Text { get; set; }

        /// <summary>
        /// Gets or Sets Subject
        /// </summary>
        [DataMember(Name="Subject", EmitDefaultValue=false)]
        public string Subject { get; set; }

        /// <summary>
        /// Gets or Sets Code
        /// </summary>
        [DataMember(Name="Code", EmitDefaultValue=false)]
        public string Code { get; set; }

        /// <summary>
        /// Gets or Sets CanSendToSite
        /// </summary>
        [DataMember(Name="CanSendToSite", EmitDefaultValue=false)]
        public bool CanSendToSite { get; set; }
    }
}
