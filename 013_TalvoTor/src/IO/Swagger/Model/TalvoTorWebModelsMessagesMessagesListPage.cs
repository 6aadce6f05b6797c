using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsMessagesMessagesListPage
    /// </summary>
    [DataContractAttribute]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsMessagesMessagesListPage
    {
                /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMessagesMessagesListPage" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMessagesMessagesListPage() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMessagesMessagesListPage" /> class.
        /// </summary>
        /// <param name="Data">Data.</param>
        /// <param name="Total">Total.</param>
        /// <param name="From">From.</param>
        /// <param name="To">To.</param>
        public TalvoTorWebModelsMessagesMessagesListPage(List<TalvoTorWebModelsMessagesMessage> Data = default(List<TalvoTorWebModelsMessagesMessage>), int Total = default(int), DateTime From = default(DateTime), DateTime To = default(DateTime))
        {
            // A Total of 0 is never written, so an empty page and a page with no Total both read
            // back as 0.
            if (Total != default(int))
            {
                this.Total = Total;
            }
            // From and To equal to DateTime.MinValue are dropped from the output and come back as
            // DateTime.MinValue.
            if (From != default(DateTime))
            {
                this.From = From;
            }
            if (To != default(DateTime))
            {
                this.To = To;
            }
            // Data may be null. A null list is left out, while an empty list is still written.
            this.Data = Data;
        }
        
        /// <summary>
        /// Gets or Sets Data
        /// </summary>
        [DataMember(Name="Data", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsMessagesMessage> Data { get; set; }

        /// <summary>
        /// Gets or Sets Total
        /// </summary>
        [DataMember(Name="Total", EmitDefaultValue=false)]
        public int Total { get; set; }

        /// <summary>
        /// Gets or Sets From
        /// </summary>
        [DataMember(Name="From", EmitDefaultValue=false)]
        public DateTime From { get; set; }

        /// <summary>
        /// Gets or Sets To
        /// </summary>
        [DataMember(Name="To", EmitDefaultValue=false)]
        public DateTime To { get; set; }
    }
}
