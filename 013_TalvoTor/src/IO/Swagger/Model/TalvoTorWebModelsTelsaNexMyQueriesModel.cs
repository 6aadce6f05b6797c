using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsTelsaNexMyQueriesModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsTelsaNexMyQueriesModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelsaNexMyQueriesModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelsaNexMyQueriesModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelsaNexMyQueriesModel" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsTelsaNexMyQueriesModel(List<TalvoTorWebModelsTelsaNexMyQueryModel> Queries = default(List<TalvoTorWebModelsTelsaNexMyQueryModel>))
        {
            this.Queries = Queries;
        }

        /// <summary>
        /// Gets or Sets Queries
        /// </summary>
        [DataMember(Name="Queries", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsTelsaNexMyQueryModel> Queries { get; set; }
    }
}
