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
    /// TalvoTorWebModelsMarketGoodPreviewModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsMarketGoodPreviewModel
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketGoodPreviewModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketGoodPreviewModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketGoodPreviewModel" /> class.
        /// </summary>
        /// <param name="Url">Url.</param>
        /// <param name="Width">Width.</param>
        /// <param name="Height">Height.</param>
        public TalvoTorWebModelsMarketGoodPreviewModel(string Url = default, int Width = default, int Height = default)
        {
            // Width and Height skip zero, and a zero dimension is omitted from the JSON. A reader
            // must not divide by either one to get an aspect ratio without first checking for 0.
            if (Width != default )
                this.Width = Width;
            if (Height != default )
                this.Height = Height;
            // A null Url is omitted from the JSON.
            this.Url = Url;
        }

        /// <summary>
        /// Gets or Sets Url
        /// </summary>
        [DataMember(Name = "Url", EmitDefaultValue = false)]
        public string Url { get; set; }

        /// <summary>
        /// Gets or Sets Width
        /// </summary>
        [DataMember(Name = "Width", EmitDefaultValue = false)]
        public int Width { get; set; }

        /// <summary>
        /// Gets or Sets Height
        /// </summary>
        [DataMember(Name = "Height", EmitDefaultValue = false)]
        public int Height { get; set; }
    }
}
