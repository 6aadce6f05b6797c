using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.Collections.Generic;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Converters;
using MessagePack;
using MessagePack.Formatters;
using App.Utils;

namespace IO.Swagger.Model {
    /// <summary>
    /// Property names are the MessagePack keys; a Count or Pages of 0 is dropped and reads back as
    /// 0.
    /// </summary>
    [MessagePackObject(keyAsPropertyName: true)]
    [DataContract]
    public class TalvoTorWebModelsMarketSectionContentModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketSectionContentModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketSectionContentModel () {

        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketSectionContentModel" /> class.
        /// </summary>
        /// <param name="Count">Count.</param>
        /// <param name="Pages">Pages.</param>
        /// <param name="Rows">Rows.</param>
        public TalvoTorWebModelsMarketSectionContentModel (int Count = default (int), int Pages = default (int), List<TalvoTorWebModelsMarketSectionRowModel> Rows = default (List<TalvoTorWebModelsMarketSectionRowModel>)) {
            // A zero Count is never assigned, so the property keeps its default of 0.
            if (Count != default (int)) {
                this.Count = Count;
            }
            if (Pages != default (int)) {
                this.Pages = Pages;
            }
            // Rows is stored by reference, not copied; a null list is omitted, while an empty list
            // is still written.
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
        public List<TalvoTorWebModelsMarketSectionRowModel> Rows { get; set; }
    }
}
