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
    /// TalvoTorWebModelsMessagesMessage
    /// </summary>
    [DataContractAttribute]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsMessagesMessage
    {
                /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMessagesMessage" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMessagesMessage() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMessagesMessage" /> class.
        /// </summary>
        /// <param name="Id">Id.</param>
        /// <param name="CorrWmid">CorrWmid.</param>
        /// <param name="CorrNick">CorrNick.</param>
        /// <param name="SentDate">SentDate.</param>
        /// <param name="HtmlUnsafeText">HtmlUnsafeText.</param>
        /// <param name="Text">Text.</param>
        /// <param name="Link">Link.</param>
        /// <param name="Subject">Subject.</param>
        /// <param name="IsIncome">IsIncome.</param>
        /// <param name="IsAuth">IsAuth.</param>
        /// <param name="IsNew">IsNew.</param>
        /// <param name="IsActive">IsActive.</param>
        /// <param name="IsEditable">IsEditable.</param>
        /// <param name="NextMessageId">NextMessageId.</param>
        /// <param name="PrevMessageId">PrevMessageId.</param>
        /// <param name="EditId">EditId.</param>
        public TalvoTorWebModelsMessagesMessage(long Id = default(long), string CorrWmid = default(string), string CorrNick = default(string), DateTime SentDate = default(DateTime), string HtmlUnsafeText = default(string), string Text = default(string), string Link = default(string), string Subject = default(string), bool IsIncome = default(bool), bool IsAuth = default(bool), bool IsNew = default(bool), bool IsActive = default(bool), bool IsEditable = default(bool), long NextMessageId = default(long), long PrevMessageId = default(long), long EditId = default(long))
        {
            // Each guard below only skips assigning a value the property already holds, so the
            // guards leave the result unchanged. A zero Id, false flag or DateTime.MinValue is
            // left out of the JSON, because every member sets EmitDefaultValue to false.
            if (Id != default(long))
            {
                this.Id = Id;
            }
            if (SentDate != default(DateTime))
            {
                this.SentDate = SentDate;
            }
            // Because false is never written, a reader that finds a missing IsIncome, IsAuth,
            // IsNew, IsActive or IsEditable gets false back. A flag sent as false cannot be told
            // apart from one that was never sent.
            if (IsIncome != default(bool))
            {
                this.IsIncome = IsIncome;
            }
            if (IsAuth != default(bool))
            {
                this.IsAuth = IsAuth;
            }
            if (IsNew != default(bool))
            {
                this.IsNew = IsNew;
            }
            if (IsActive != default(bool))
            {
                this.IsActive = IsActive;
            }
            if (IsEditable != default(bool))
            {
                this.IsEditable = IsEditable;
            }
            // A zero NextMessageId, PrevMessageId or EditId is dropped from the output. After a
            // round trip it reads back as 0, the same value as an absent link.
            if (NextMessageId != default(long))
            {
                this.NextMessageId = NextMessageId;
            }
            if (PrevMessageId != default(long))
            {
                this.PrevMessageId = PrevMessageId;
            }
            if (EditId != default(long))
            {
                this.EditId = EditId;
            }
            // These strings are assigned without a check. A null still ends up omitted from the
            // JSON, so the result matches the guarded form.
            this.CorrWmid = CorrWmid;
            this.CorrNick = CorrNick;
            this.HtmlUnsafeText = HtmlUnsafeText;
            this.Text = Text;
            this.Link = Link;
            this.Subject = Subject;
        }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public long Id { get; set; }

        /// <summary>
        /// Gets or Sets CorrWmid
        /// </summary>
        [DataMember(Name="CorrWmid", EmitDefaultValue=false)]
        public string CorrWmid { get; set; }

        /// <summary>
        /// Gets or Sets CorrNick
        /// </summary>
        [DataMember(Name="CorrNick", EmitDefaultValue=false)]
        public string CorrNick { get; set; }

        /// <summary>
        /// Gets or Sets SentDate
        /// </summary>
        [DataMember(Name="SentDate", EmitDefaultValue=false)]
        public DateTime SentDate { get; set; }

        /// <summary>
        /// Gets or Sets HtmlUnsafeText
        /// </summary>
        [DataMember(Name="HtmlUnsafeText", EmitDefaultValue=false)]
        public string HtmlUnsafeText { get; set; }

        /// <summary>
        /// Gets or Sets Text
        /// </summary>
        [DataMember(Name="Text", EmitDefaultValue=false)]
        public string Text { get; set; }

        /// <summary>
        /// Gets or Sets Link
        /// </summary>
        [DataMember(Name="Link", EmitDefaultValue=false)]
        public string Link { get; set; }

        /// <summary>
        /// Gets or Sets Subject
        /// </summary>
        [DataMember(Name="Subject", EmitDefaultValue=false)]
        public string Subject { get; set; }

        /// <summary>
        /// Gets or Sets IsIncome
        /// </summary>
        [DataMember(Name="IsIncome", EmitDefaultValue=false)]
        public bool IsIncome { get; set; }

        /// <summary>
        /// Gets or Sets IsAuth
        /// </summary>
        [DataMember(Name="IsAuth", EmitDefaultValue=false)]
        public bool IsAuth { get; set; }

        /// <summary>
        /// Gets or Sets IsNew
        /// </summary>
        [DataMember(Name="IsNew", EmitDefaultValue=false)]
        public bool IsNew { get; set; }

        /// <summary>
        /// Gets or Sets IsActive
        /// </summary>
        [DataMember(Name="IsActive", EmitDefaultValue=false)]
        public bool IsActive { get; set; }

        /// <summary>
        /// Gets or Sets IsEditable
        /// </summary>
        [DataMember(Name="IsEditable", EmitDefaultValue=false)]
        public bool IsEditable { get; set; }

        /// <summary>
        /// Gets or Sets NextMessageId
        /// </summary>
        [DataMember(Name="NextMessageId", EmitDefaultValue=false)]
        public long NextMessageId { get; set; }

        /// <summary>
        /// Gets or Sets PrevMessageId
        /// </summary>
        [DataMember(Name="PrevMessageId", EmitDefaultValue=false)]
        public long PrevMessageId { get; set; }

        /// <summary>
        /// Gets or Sets EditId
        /// </summary>
        [DataMember(Name="EditId", EmitDefaultValue=false)]
        public long EditId { get; set; }
    }
}
