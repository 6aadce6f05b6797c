using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// An offer placed by this account. OfferId and ToolId of zero are omitted when serialized and
    /// read back as zero. Stamp stays DateTime.MinValue when not given.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsIndxMyOfferModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsIndxMyOfferModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsIndxMyOfferModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsIndxMyOfferModel" /> class.
        /// </summary>
        public TalvoTorWebModelsIndxMyOfferModel(int ToolId = default(int), int OfferId = default(int), bool IsBuy = default(bool), int Notes = default(int), string ToolName = default(string), decimal Price = default(decimal), DateTime Stamp = default(DateTime))
        {
            // Value arguments are written only when non-default; the properties already hold the
            // defaults, so the outcome matches plain assignment.
            if(ToolId != 0)
                this.ToolId = ToolId;
            if(OfferId != 0)
                this.OfferId = OfferId;
            if(IsBuy != default(bool))
                this.IsBuy = IsBuy;
            if(Notes != 0)
                this.Notes = Notes;
            if(Price != 0)
                this.Price = Price;
            if(Stamp != default(DateTime))
                this.Stamp = Stamp;
            // ToolName is assigned even when null.
            this.ToolName = ToolName;
        }

        /// <summary>
        /// Gets or Sets ToolId
        /// </summary>
        [DataMember(Name = "ToolId", EmitDefaultValue = false)]
        public int ToolId { get; set; }

        /// <summary>
        /// Gets or Sets OfferId
        /// </summary>
        [DataMember(Name = "OfferId", EmitDefaultValue = false)]
        public int OfferId { get; set; }

        /// <summary>
        /// Gets or Sets IsBuy
        /// </summary>
        [DataMember(Name = "IsBuy", EmitDefaultValue = false)]
        public bool IsBuy { get; set; }

        /// <summary>
        /// Gets or Sets Notes
        /// </summary>
        [DataMember(Name = "Notes", EmitDefaultValue = false)]
        public int Notes { get; set; }

        /// <summary>
        /// Gets or Sets ToolName
        /// </summary>
        [DataMember(Name = "ToolName", EmitDefaultValue = false)]
        public string ToolName { get; set; }

        /// <summary>
        /// Gets or Sets Price
        /// </summary>
        [DataMember(Name = "Price", EmitDefaultValue = false)]
        public decimal Price { get; set; }

        /// <summary>
        /// Gets or Sets Stamp
        /// </summary>
        [DataMember(Name = "Stamp", EmitDefaultValue = false)]
        public DateTime Stamp { get; set; }
    }
}
