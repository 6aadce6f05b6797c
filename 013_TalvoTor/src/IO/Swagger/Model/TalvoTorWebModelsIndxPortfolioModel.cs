using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// One portfolio holding. Both Price and CurrentPrice are kept; a zero in either is omitted on
    /// output and reads back as zero. Kind and By are plain ints with no meaning fixed here.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsIndxPortfolioModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsIndxPortfolioModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsIndxPortfolioModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsIndxPortfolioModel" /> class.
        /// </summary>
        public TalvoTorWebModelsIndxPortfolioModel(int Id = default(int), string Name = default(string), int Notes = default(int), decimal Price = default(decimal), decimal CurrentPrice = default(decimal), int Kind = default(int), string Type = default(string), int By = default(int))
        {
            // Skipping zero arguments leaves the same zero the property already holds.
            if(Id != 0)
                this.Id = Id;
            if(Notes != 0)
                this.Notes = Notes;
            if(Price != 0)
                this.Price = Price;
            if(CurrentPrice != 0)
                this.CurrentPrice = CurrentPrice;
            if(Kind != 0)
                this.Kind = Kind;
            if(By != 0)
                this.By = By;
            // Strings are copied as passed, including null.
            this.Name = Name;
            this.Type = Type;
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
        /// Gets or Sets Notes
        /// </summary>
        [DataMember(Name = "Notes", EmitDefaultValue = false)]
        public int Notes { get; set; }

        /// <summary>
        /// Gets or Sets Price
        /// </summary>
        [DataMember(Name = "Price", EmitDefaultValue = false)]
        public decimal Price { get; set; }

        /// <summary>
        /// Gets or Sets CurrentPrice
        /// </summary>
        [DataMember(Name = "CurrentPrice", EmitDefaultValue = false)]
        public decimal CurrentPrice { get; set; }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [DataMember(Name = "Kind", EmitDefaultValue = false)]
        public int Kind { get; set; }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name = "Type", EmitDefaultValue = false)]
        public string Type { get; set; }

        /// <summary>
        /// Gets or Sets By
        /// </summary>
        [DataMember(Name = "By", EmitDefaultValue = false)]
        public int By { get; set; }
    }
}
