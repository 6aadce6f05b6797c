using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using MessagePack;
using MessagePack.Resolvers;
using MessagePack.Formatters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// 
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsMessageCreateResult
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMessageCreateResult" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMessageCreateResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMessageCreateResult" /> class.
        /// </summary>
        /// <param name="SentDate">SentDate (default to 0001-01-01T00:00:00).</param>
        /// <param name="IsEditable">IsEditable (default to false).</param>
        /// <param name="Subject">Subject.</param>
        /// <param name="Text">Text.</param>
        /// <param name="Link">Link.</param>
        /// <param name="Id">Id (default to 0).</param>
        public TalvoTorWebModelsMessageCreateResult(DateTime SentDate = default(DateTime), bool IsEditable = false, string Subject = null, string Text = null, string Link = null, long Id = 0L)
        {
            // use default value if no "SentDate" provided
            if (SentDate != default(DateTime))
            {
                // A SentDate of 0001-01-01T00:00:00 counts as absent and is not emitted.
                this.SentDate = SentDate;
            }
            // use default value if no "IsEditable" provided
            if (IsEditable)
            {
                // Only true is stored, so IsEditable=false never appears in JSON and a missing key
                // reads back as false.
                this.IsEditable = IsEditable;
            }
            // use default value if no "Id" provided
            if (Id != 0L)
            {
                // A long Id of 0L is skipped and is not serialized.
                this.Id = Id;
            }
            // Subject, Text and Link are assigned as passed. Nulls are omitted from output.
            this.Subject = Subject;
            this.Text = Text;
            this.Link = Link;
        }

        /// <summary>
        /// Gets or Sets SentDate
        /// </summary>
        [DataMember(Name="SentDate", EmitDefaultValue=false)]
        public DateTime SentDate { get; set; }

        /// <summary>
        /// Gets or Sets IsEditable
        /// </summary>
        [DataMember(Name="IsEditable", EmitDefaultValue=false)]
        public bool IsEditable { get; set; }

        /// <summary>
        /// Gets or Sets Subject
        /// </summary>
        [DataMember(Name="Subject", EmitDefaultValue=false)]
        public string Subject { get; set; }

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
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public long Id { get; set; }
    }
}
