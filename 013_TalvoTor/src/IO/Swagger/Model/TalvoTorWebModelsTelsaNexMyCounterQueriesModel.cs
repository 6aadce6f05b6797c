using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsTelsaNexMyCounterQueriesModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsTelsaNexMyCounterQueriesModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelsaNexMyCounterQueriesModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelsaNexMyCounterQueriesModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelsaNexMyCounterQueriesModel" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsTelsaNexMyCounterQueriesModel(List<TalvoTorWebModelsTelsaNexMyCounterQueryModel> Queries = default(List<TalvoTorWebModelsTelsaNexMyCounterQueryModel>))
        {
            this.Queries = Queries;
        }

        /// <summary>
        /// Gets or Sets Queries
        /// </summary>
        [DataMember(Name="Queries", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsTelsaNexMyCounterQueryModel> Queries { get; set; }
    }
}
