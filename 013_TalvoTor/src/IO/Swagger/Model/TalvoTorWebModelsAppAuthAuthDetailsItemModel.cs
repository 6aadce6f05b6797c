using System;
using System.Runtime.Serialization;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsAppAuthAuthDetailsItemModel
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsAppAuthAuthDetailsItemModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsAppAuthAuthDetailsItemModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructor]
        public TalvoTorWebModelsAppAuthAuthDetailsItemModel() {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsAppAuthAuthDetailsItemModel" /> class.
        /// </summary>
        /// <param name="Name">Name.</param>
        /// <param name="Value">Value.</param>
        /// <param name="Suffix">Suffix.</param>
        /// <param name="Prefix">Prefix.</param>
        /// <param name="Type">Type.</param>
        /// <param name="Url">Url.</param>
        /// <param name="QrOnly">QrOnly.</param>
        public TalvoTorWebModelsAppAuthAuthDetailsItemModel(string Name = null, string Value = null, string Suffix = null, string Prefix = null, string Type = null, string Url = null, bool QrOnly = false) {
            // False equals the default, so it is only assigned when true; the result is the same
            // either way.
            if (QrOnly != default(bool)) {
                this.QrOnly = QrOnly;
            }
            // Null strings are kept as null and omitted from DataContract output because
            // EmitDefaultValue is false.
            this.Name = Name;
            this.Value = Value;
            this.Suffix = Suffix;
            this.Prefix = Prefix;
            this.Type = Type;
            this.Url = Url;
        }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }
        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        [DataMember(Name="Value", EmitDefaultValue=false)]
        public string Value { get; set; }
        /// <summary>
        /// Gets or Sets Suffix
        /// </summary>
        [DataMember(Name="Suffix", EmitDefaultValue=false)]
        public string Suffix { get; set; }
        /// <summary>
        /// Gets or Sets Prefix
        /// </summary>
        [DataMember(Name="Prefix", EmitDefaultValue=false)]
        public string Prefix { get; set; }
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public string Type { get; set; }
        /// <summary>
        /// Gets or Sets Url
        /// </summary>
        [DataMember(Name="Url", EmitDefaultValue=false)]
        public string Url { get; set; }
        /// <summary>
        /// Gets or Sets QrOnly
        /// </summary>
        [DataMember(Name="QrOnly", EmitDefaultValue=false)]
        public bool QrOnly { get; set; }
    }
}
