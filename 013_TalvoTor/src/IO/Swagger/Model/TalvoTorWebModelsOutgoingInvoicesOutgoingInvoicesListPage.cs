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
    /// TalvoTorWebModelsOutgoingInvoicesOutgoingInvoicesListPage
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsOutgoingInvoicesOutgoingInvoicesListPage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsOutgoingInvoicesOutgoingInvoicesListPage" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsOutgoingInvoicesOutgoingInvoicesListPage() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsOutgoingInvoicesOutgoingInvoicesListPage" /> class.
        /// </summary>
        /// <param name="Data">Data.</param>
        /// <param name="Total">Total.</param>
        /// <param name="From">From.</param>
        /// <param name="To">To.</param>
        public TalvoTorWebModelsOutgoingInvoicesOutgoingInvoicesListPage(List<TalvoTorWebModelsInvoice> Data = default(List<TalvoTorWebModelsInvoice>), int Total = default(int), DateTime From = default(DateTime), DateTime To = default(DateTime))
        {
            // A Total of 0 and From or To equal to DateTime.MinValue are left out of the output. A
            // null Data is left out as well.
            if (Total != default(int))
            {
                this.Total = Total;
            }
            if (From != default(DateTime))
            {
                this.From = From;
            }
            if (To != default(DateTime))
            {
                this.To = To;
            }
            this.Data = Data;
        }
        
        /// <summary>
        /// Gets or Sets Data
        /// </summary>
        [DataMember(Name="Data", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsInvoice> Data { get; set; }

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
