using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsTelsaNexCounterQueriesModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsTelsaNexCounterQueriesModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelsaNexCounterQueriesModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelsaNexCounterQueriesModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelsaNexCounterQueriesModel" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsTelsaNexCounterQueriesModel(List<TalvoTorWebModelsTelsaNexCounterQueryModel> Queries = default(List<TalvoTorWebModelsTelsaNexCounterQueryModel>))
        {
            this.Queries = Queries;
        }

        /// <summary>
        /// Gets or Sets Queries
        /// </summary>
        [DataMember(Name="Queries", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsTelsaNexCounterQueryModel> Queries { get; set; }
    }
}
