using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsTelsaNexBuyCounterQueryModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsTelsaNexBuyCounterQueryModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelsaNexBuyCounterQueryModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelsaNexBuyCounterQueryModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelsaNexBuyCounterQueryModel" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsTelsaNexBuyCounterQueryModel(int DestStamp = default(int))
        {
            this.DestStamp = DestStamp;
        }

        /// <summary>
        /// Gets or Sets DestStamp
        /// </summary>
        [DataMember(Name="DestStamp", EmitDefaultValue=false)]
        public int DestStamp { get; set; }
    }
}
