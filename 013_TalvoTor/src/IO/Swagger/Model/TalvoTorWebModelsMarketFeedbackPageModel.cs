using System.Collections.Generic;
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
    /// TalvoTorWebModelsMarketFeedbackPageModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsMarketFeedbackPageModel
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketFeedbackPageModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketFeedbackPageModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketFeedbackPageModel" /> class.
        /// </summary>
        /// <param name="Count">Count.</param>
        /// <param name="Pages">Pages.</param>
        /// <param name="Rows">Rows.</param>
        public TalvoTorWebModelsMarketFeedbackPageModel(int Count = default, int Pages = default, List<TalvoTorWebModelsMarketFeedbackRowModel> Rows = default)
        {
            // Count and Pages skip zero only to match the generated pattern; an empty result page
            // keeps both at 0, and both are then absent from the JSON. A reader must take a
            // missing Count or Pages as 0, not as an error.
            if (Count != default )
                this.Count = Count;
            if (Pages != default )
                this.Pages = Pages;
            // Rows is stored by reference, not copied, so later changes to the caller's list show
            // up in this page. A null list is left out of the JSON.
            this.Rows = Rows;
        }

        /// <summary>
        /// Gets or Sets Count
        /// </summary>
        [DataMember(Name = "Count", EmitDefaultValue = false)]
        public int Count { get; set; }

        /// <summary>
        /// Gets or Sets Pages
        /// </summary>
        [DataMember(Name = "Pages", EmitDefaultValue = false)]
        public int Pages { get; set; }

        /// <summary>
        /// Gets or Sets Rows
        /// </summary>
        [DataMember(Name = "Rows", EmitDefaultValue = false)]
        public List<TalvoTorWebModelsMarketFeedbackRowModel> Rows { get; set; }
    }
}
