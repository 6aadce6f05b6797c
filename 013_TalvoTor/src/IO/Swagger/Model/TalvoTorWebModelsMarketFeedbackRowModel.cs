using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsMarketFeedbackRowModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsMarketFeedbackRowModel
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketFeedbackRowModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketFeedbackRowModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketFeedbackRowModel" /> class.
        /// </summary>
        /// <param name="RowNo">RowNo.</param>
        /// <param name="Type">Type.</param>
        /// <param name="Date">Date.</param>
        /// <param name="Text">Text.</param>
        /// <param name="SellerComment">SellerComment.</param>
        public TalvoTorWebModelsMarketFeedbackRowModel(int RowNo = default, string Type = default, DateTime? Date = default, string Text = default, string SellerComment = default)
        {
            // A RowNo of 0 is dropped from the JSON because EmitDefaultValue is false, so any
            // numbering that starts at 0 loses its first row number on the wire.
            if (RowNo != default )
                this.RowNo = RowNo;
            this.Type = Type;
            // Date is nullable, so null means no date and is omitted. A DateTime value, even
            // DateTime.MinValue, is not the default of DateTime? and is always written.
            this.Date = Date;
            this.Text = Text;
            // A null SellerComment is omitted from the JSON, which tells a reader there is no
            // seller reply. An empty string is still written.
            this.SellerComment = SellerComment;
        }

        /// <summary>
        /// Gets or Sets RowNo
        /// </summary>
        [DataMember(Name = "RowNo", EmitDefaultValue = false)]
        public int RowNo { get; set; }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name = "Type", EmitDefaultValue = false)]
        public string Type { get; set; }

        /// <summary>
        /// Gets or Sets Date
        /// </summary>
        [DataMember(Name = "Date", EmitDefaultValue = false)]
        public DateTime? Date { get; set; }

        /// <summary>
        /// Gets or Sets Text
        /// </summary>
        [DataMember(Name = "Text", EmitDefaultValue = false)]
        public string Text { get; set; }

        /// <summary>
        /// Gets or Sets SellerComment
        /// </summary>
        [DataMember(Name = "SellerComment", EmitDefaultValue = false)]
        public string SellerComment { get; set; }
    }
}
