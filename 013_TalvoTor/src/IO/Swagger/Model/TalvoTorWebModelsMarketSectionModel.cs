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
    /// The type nests itself through Folders and Sections, and property names are the MessagePack
    /// keys.
    /// </summary>
    [MessagePackObject(keyAsPropertyName: true)]
    [DataContract]
    public class TalvoTorWebModelsMarketSectionModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketSectionModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketSectionModel () {

        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketSectionModel" /> class.
        /// </summary>
        /// <param name="Id">Id.</param>
        /// <param name="Name">Name.</param>
        /// <param name="Count">Count.</param>
        /// <param name="ImageUrl">ImageUrl.</param>
        /// <param name="RootCategoryId">RootCategoryId.</param>
        /// <param name="Folders">Folders.</param>
        /// <param name="Sections">Sections.</param>
        public TalvoTorWebModelsMarketSectionModel (int Id = default (int), string Name = default (string), int Count = default (int), string ImageUrl = default (string), int RootCategoryId = default (int), List<TalvoTorWebModelsMarketSectionModel> Folders = default (List<TalvoTorWebModelsMarketSectionModel>), List<TalvoTorWebModelsMarketSectionModel> Sections = default (List<TalvoTorWebModelsMarketSectionModel>)) {
            // An Id, Count or RootCategoryId of 0 is skipped here and omitted on output.
            if (Id != default (int)) {
                this.Id = Id;
            }
            if (Count != default (int)) {
                this.Count = Count;
            }
            if (RootCategoryId != default (int)) {
                this.RootCategoryId = RootCategoryId;
            }
            this.Name = Name;
            this.ImageUrl = ImageUrl;
            // Both child lists are stored by reference, not copied; the same list passed as both
            // Folders and Sections stays shared between them.
            this.Folders = Folders;
            this.Sections = Sections;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name = "Id", EmitDefaultValue = false)]
        public int Id { get; set; }
        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }
        /// <summary>
        /// Gets or Sets Count
        /// </summary>
        [DataMember(Name = "Count", EmitDefaultValue = false)]
        public int Count { get; set; }
        /// <summary>
        /// Gets or Sets ImageUrl
        /// </summary>
        [DataMember(Name = "ImageUrl", EmitDefaultValue = false)]
        public string ImageUrl { get; set; }
        /// <summary>
        /// Gets or Sets RootCategoryId
        /// </summary>
        [DataMember(Name = "RootCategoryId", EmitDefaultValue = false)]
        public int RootCategoryId { get; set; }
        /// <summary>
        /// Gets or Sets Folders
        /// </summary>
        [DataMember(Name = "Folders", EmitDefaultValue = false)]
        public List<TalvoTorWebModelsMarketSectionModel> Folders { get; set; }
        /// <summary>
        /// Gets or Sets Sections
        /// </summary>
        [DataMember(Name = "Sections", EmitDefaultValue = false)]
        public List<TalvoTorWebModelsMarketSectionModel> Sections { get; set; }
    }
}
