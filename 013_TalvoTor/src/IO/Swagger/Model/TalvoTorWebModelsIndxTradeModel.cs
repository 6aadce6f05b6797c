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
    /// Carries one trade. Every member has EmitDefaultValue=false, so JSON output leaves out a zero
    /// ToolId, Notes or Price, a false IsBuy, a default Stamp and a null Name. A reader then gets
    /// the type defaults back and cannot tell zero from absent. MessagePack keys are the property
    /// names, so renaming a property changes its MessagePack key while the JSON name stays fixed by
    /// DataMember.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsIndxTradeModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsIndxTradeModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsIndxTradeModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsIndxTradeModel" /> class.
        /// </summary>
        /// <param name="ToolId">ToolId.</param>
        /// <param name="Stamp">Stamp.</param>
        /// <param name="Name">Name.</param>
        /// <param name="IsBuy">IsBuy.</param>
        /// <param name="Notes">Notes.</param>
        /// <param name="Price">Price.</param>
        public TalvoTorWebModelsIndxTradeModel(int ToolId = default(int), DateTime Stamp = default(DateTime), string Name = default(string), bool IsBuy = default(bool), int Notes = default(int), decimal Price = default(decimal))
        {
                // A zero ToolId is skipped, but the property already holds 0, so the result is the
                // same either way.
                if (ToolId != default(int))
                {
                    this.ToolId = ToolId;
                }
                if (Stamp != default(DateTime))
                {
                    this.Stamp = Stamp;
                }
                // IsBuy false is skipped and also omitted from JSON, so a trade with IsBuy false
                // carries no IsBuy key.
                if (IsBuy != default(bool))
                {
                    this.IsBuy = IsBuy;
                }
                if (Notes != default(int))
                {
                    this.Notes = Notes;
                }
                if (Price != default(decimal))
                {
                    this.Price = Price;
                }
                // Name is stored as given, null included.
                this.Name = Name;
        }

        /// <summary>
        /// Gets or Sets ToolId
        /// </summary>
        [DataMember(Name="ToolId", EmitDefaultValue=false)]
        public int ToolId { get; set; }
        /// <summary>
        /// Gets or Sets Stamp
        /// </summary>
        [DataMember(Name="Stamp", EmitDefaultValue=false)]
        public DateTime Stamp { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }
        /// <summary>
        /// Gets or Sets IsBuy
        /// </summary>
        [DataMember(Name="IsBuy", EmitDefaultValue=false)]
        public bool IsBuy { get; set; }
        /// <summary>
        /// Gets or Sets Notes
        /// </summary>
        [DataMember(Name="Notes", EmitDefaultValue=false)]
        public int Notes { get; set; }
        /// <summary>
        /// Gets or Sets Price
        /// </summary>
        [DataMember(Name="Price", EmitDefaultValue=false)]
        public decimal Price { get; set; }
        /// <summary>
        /// Currency of the trade's purse, "WMZ" (the trades list shows it)
        /// </summary>
        [DataMember(Name="Currency", EmitDefaultValue=false)]
        public string Currency { get; set; }
        /// <summary>
        /// The purse the trade was paid from (the trades list shows its last four characters)
        /// </summary>
        [DataMember(Name="FromPurse", EmitDefaultValue=false)]
        public string FromPurse { get; set; }
    }
}
