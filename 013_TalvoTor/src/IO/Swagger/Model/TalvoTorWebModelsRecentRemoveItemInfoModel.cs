using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsRecentRemoveItemInfoModel
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsRecentRemoveItemInfoModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsRecentRemoveItemInfoModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsRecentRemoveItemInfoModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsRecentRemoveItemInfoModel" /> class.
        /// </summary>
        /// <param name="CorrWmid">CorrWmid.</param>
        /// <param name="InfoType">InfoType.</param>
        /// <param name="Updated">Updated.</param>
        /// <param name="DateLast">DateLast.</param>
        public TalvoTorWebModelsRecentRemoveItemInfoModel(string CorrWmid = default(string), int InfoType = default(int), DateTime Updated = default(DateTime), DateTime DateLast = default(DateTime))
        {

            // InfoType 0 is neither assigned nor serialized. Updated and DateLast behave the same
            // way when they equal default(DateTime), which is DateTime.MinValue, so an unset time
            // never reaches the wire.
            if (InfoType != default(int))
                this.InfoType = InfoType;
            if (Updated != default(DateTime))
                this.Updated = Updated;
            if (DateLast != default(DateTime))
                this.DateLast = DateLast;
            // CorrWmid is stored even when null, and a null value is omitted when serializing.
            this.CorrWmid = CorrWmid;
        }
        /// <summary>
        /// Gets or Sets CorrWmid
        /// </summary>
        [DataMember(Name="CorrWmid", EmitDefaultValue=false)]
        public string CorrWmid { get; set; }
        /// <summary>
        /// Gets or Sets InfoType
        /// </summary>
        [DataMember(Name="InfoType", EmitDefaultValue=false)]
        public int InfoType { get; set; }
        /// <summary>
        /// Gets or Sets Updated
        /// </summary>
        [DataMember(Name="Updated", EmitDefaultValue=false)]
        public DateTime Updated { get; set; }
        /// <summary>
        /// Gets or Sets DateLast
        /// </summary>
        [DataMember(Name="DateLast", EmitDefaultValue=false)]
        public DateTime DateLast { get; set; }
    }
}
