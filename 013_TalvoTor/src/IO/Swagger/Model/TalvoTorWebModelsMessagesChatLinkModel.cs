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
    public class TalvoTorWebModelsMessagesChatLinkModel
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMessagesChatLinkModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMessagesChatLinkModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMessagesChatLinkModel" /> class.
        /// </summary>
        /// <param name="Id">Id (default to 0).</param>
        /// <param name="MessageId">MessageId (default to 0).</param>
        /// <param name="MessageDate">MessageDate (default to 0001-01-01T00:00:00).</param>
        /// <param name="UrlStartIndex">UrlStartIndex (default to 0).</param>
        /// <param name="Url">Url.</param>
        /// <param name="Title">Title.</param>
        /// <param name="Text">Text.</param>
        /// <param name="ImageUrl">ImageUrl.</param>
        /// <param name="Keywords">Keywords.</param>
        /// <param name="SenderWmid">SenderWmid.</param>
        /// <param name="ReceiverWmid">ReceiverWmid.</param>
        public TalvoTorWebModelsMessagesChatLinkModel(long Id = 0L, long MessageId = 0L, DateTime MessageDate = default(DateTime), int UrlStartIndex = 0, string Url = null, string Title = null, string Text = null, string ImageUrl = null, string Keywords = null, string SenderWmid = null, string ReceiverWmid = null)
        {
            // use default value if no "Id" provided
            if (Id != 0L)
            {
                // A long Id of 0 is skipped and omitted from JSON.
                this.Id = Id;
            }
            // use default value if no "MessageId" provided
            if (MessageId != 0L)
            {
                // MessageId 0 is dropped from output.
                this.MessageId = MessageId;
            }
            // use default value if no "MessageDate" provided
            if (MessageDate != default(DateTime))
            {
                // A MessageDate equal to default(DateTime) is treated as missing.
                this.MessageDate = MessageDate;
            }
            // use default value if no "UrlStartIndex" provided
            if (UrlStartIndex != 0)
            {
                // UrlStartIndex 0 is skipped and, being the default, is not emitted. A link found
                // at the very start of the text therefore sends no UrlStartIndex key, and a reader
                // must treat a missing key as 0.
                this.UrlStartIndex = UrlStartIndex;
            }
            // The strings are stored unchecked. Null values are left out of output.
            this.Url = Url;
            this.Title = Title;
            this.Text = Text;
            this.ImageUrl = ImageUrl;
            this.Keywords = Keywords;
            // The sender and receiver values are kept exactly as given.
            this.SenderWmid = SenderWmid;
            this.ReceiverWmid = ReceiverWmid;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public long Id { get; set; }

        /// <summary>
        /// Gets or Sets MessageId
        /// </summary>
        [DataMember(Name="MessageId", EmitDefaultValue=false)]
        public long MessageId { get; set; }

        /// <summary>
        /// Gets or Sets MessageDate
        /// </summary>
        [DataMember(Name="MessageDate", EmitDefaultValue=false)]
        public DateTime MessageDate { get; set; }

        /// <summary>
        /// Gets or Sets UrlStartIndex
        /// </summary>
        [DataMember(Name="UrlStartIndex", EmitDefaultValue=false)]
        public int UrlStartIndex { get; set; }

        /// <summary>
        /// Gets or Sets Url
        /// </summary>
        [DataMember(Name="Url", EmitDefaultValue=false)]
        public string Url { get; set; }

        /// <summary>
        /// Gets or Sets Title
        /// </summary>
        [DataMember(Name="Title", EmitDefaultValue=false)]
        public string Title { get; set; }

        /// <summary>
        /// Gets or Sets Text
        /// </summary>
        [DataMember(Name="Text", EmitDefaultValue=false)]
        public string Text { get; set; }

        /// <summary>
        /// Gets or Sets ImageUrl
        /// </summary>
        [DataMember(Name="ImageUrl", EmitDefaultValue=false)]
        public string ImageUrl { get; set; }

        /// <summary>
        /// Gets or Sets Keywords
        /// </summary>
        [DataMember(Name="Keywords", EmitDefaultValue=false)]
        public string Keywords { get; set; }

        /// <summary>
        /// Gets or Sets SenderWmid
        /// </summary>
        [DataMember(Name="SenderWmid", EmitDefaultValue=false)]
        public string SenderWmid { get; set; }

        /// <summary>
        /// Gets or Sets ReceiverWmid
        /// </summary>
        [DataMember(Name="ReceiverWmid", EmitDefaultValue=false)]
        public string ReceiverWmid { get; set; }
    }
}
