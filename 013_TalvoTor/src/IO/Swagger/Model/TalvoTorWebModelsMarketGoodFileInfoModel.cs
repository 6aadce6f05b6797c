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
    /// TalvoTorWebModelsMarketGoodFileInfoModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsMarketGoodFileInfoModel
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketGoodFileInfoModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketGoodFileInfoModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketGoodFileInfoModel" /> class.
        /// </summary>
        /// <param name="Name">Name.</param>
        /// <param name="TrialVersionUrl">TrialVersionUrl.</param>
        /// <param name="Date">Date.</param>
        /// <param name="Size">Size.</param>
        public TalvoTorWebModelsMarketGoodFileInfoModel(string Name = default, string TrialVersionUrl = default, DateTime? Date = default, int Size = default)
        {
            // Size is an int, so a value above 2147483647 cannot be held;
            // TalvoTorWebModelsMarketFilePurchaseModel uses a long for the same kind of value. A
            // zero Size is omitted from the JSON.
            if (Size != default )
                this.Size = Size;
            this.Name = Name;
            this.TrialVersionUrl = TrialVersionUrl;
            // A null Date is omitted from the JSON, while any non-null value, including
            // DateTime.MinValue, is written.
            this.Date = Date;
        }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets TrialVersionUrl
        /// </summary>
        [DataMember(Name = "TrialVersionUrl", EmitDefaultValue = false)]
        public string TrialVersionUrl { get; set; }

        /// <summary>
        /// Gets or Sets Date
        /// </summary>
        [DataMember(Name = "Date", EmitDefaultValue = false)]
        public DateTime? Date { get; set; }

        /// <summary>
        /// Gets or Sets Size
        /// </summary>
        [DataMember(Name = "Size", EmitDefaultValue = false)]
        public int Size { get; set; }
    }
}
