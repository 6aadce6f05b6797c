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
    /// TalvoTorWebModelsMarketGoodTextInfoModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsMarketGoodTextInfoModel
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketGoodTextInfoModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketGoodTextInfoModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketGoodTextInfoModel" /> class.
        /// </summary>
        /// <param name="Date">Date.</param>
        /// <param name="Size">Size.</param>
        public TalvoTorWebModelsMarketGoodTextInfoModel(DateTime? Date = default, int Size = default)
        {
            // A Size of 0 is omitted from the JSON, so an empty text reads the same as a missing
            // Size.
            if (Size != default )
                this.Size = Size;
            // A null Date is omitted, and any DateTime value, including DateTime.MinValue, is
            // written.
            this.Date = Date;
        }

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
