using System;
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
    /// TalvoTorWebModelsMarketGoodOptionModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsMarketGoodOptionModel
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketGoodOptionModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketGoodOptionModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketGoodOptionModel" /> class.
        /// </summary>
        /// <param name="Name">Name.</param>
        /// <param name="Comment">Comment.</param>
        /// <param name="Label">Label.</param>
        /// <param name="Type">Type.</param>
        /// <param name="IsRequired">IsRequired.</param>
        /// <param name="Values">Values.</param>
        public TalvoTorWebModelsMarketGoodOptionModel(string Name = default, string Comment = default, string Label = default, string Type = default, int IsRequired = default, List<TalvoTorWebModelsMarketGoodOptionValueModel> Values = default)
        {
            // IsRequired is an int flag, and only 0 is skipped. Since 0 is omitted from the JSON,
            // a missing IsRequired is the same as 0, and any nonzero value is kept as given rather
            // than folded to 1.
            if (IsRequired != default )
                this.IsRequired = IsRequired;
            // String members are stored as given. A null is omitted from the JSON, while an empty
            // string is written.
            this.Name = Name;
            this.Comment = Comment;
            this.Label = Label;
            this.Type = Type;
            // Values is kept by reference. Nothing checks how many entries have IsDefault set, so
            // zero or several defaults can come through.
            this.Values = Values;
        }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Comment
        /// </summary>
        [DataMember(Name = "Comment", EmitDefaultValue = false)]
        public string Comment { get; set; }

        /// <summary>
        /// Gets or Sets Label
        /// </summary>
        [DataMember(Name = "Label", EmitDefaultValue = false)]
        public string Label { get; set; }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name = "Type", EmitDefaultValue = false)]
        public string Type { get; set; }

        /// <summary>
        /// Gets or Sets IsRequired
        /// </summary>
        [DataMember(Name = "IsRequired", EmitDefaultValue = false)]
        public int IsRequired { get; set; }

        /// <summary>
        /// Gets or Sets Values
        /// </summary>
        [DataMember(Name = "Values", EmitDefaultValue = false)]
        public List<TalvoTorWebModelsMarketGoodOptionValueModel> Values { get; set; }
    }
}
