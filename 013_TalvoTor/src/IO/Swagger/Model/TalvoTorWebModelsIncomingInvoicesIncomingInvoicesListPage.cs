using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// One page of incoming invoices. Total is a separate count and need not equal the length of
    /// Data. From and To bound the period; an unset bound stays DateTime.MinValue and is omitted
    /// when serialized.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage" /> class.
        /// </summary>
        public TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage(List<TalvoTorWebModelsInvoice> Data = default(List<TalvoTorWebModelsInvoice>), int Total = default(int), DateTime From = default(DateTime), DateTime To = default(DateTime))
        {
            // Skipping zero or MinValue keeps the same defaults the properties already have.
            if(Total != 0)
                this.Total = Total;
            if(From != default(DateTime))
                this.From = From;
            if(To != default(DateTime))
                this.To = To;
            // The list is stored by reference, not copied, so later changes by the caller show
            // through. A null list stays null rather than becoming empty.
            this.Data = Data;
        }

        /// <summary>
        /// Gets or Sets Data
        /// </summary>
        [DataMember(Name = "Data", EmitDefaultValue = false)]
        public List<TalvoTorWebModelsInvoice> Data { get; set; }

        /// <summary>
        /// Gets or Sets Total
        /// </summary>
        [DataMember(Name = "Total", EmitDefaultValue = false)]
        public int Total { get; set; }

        /// <summary>
        /// Gets or Sets From
        /// </summary>
        [DataMember(Name = "From", EmitDefaultValue = false)]
        public DateTime From { get; set; }

        /// <summary>
        /// Gets or Sets To
        /// </summary>
        [DataMember(Name = "To", EmitDefaultValue = false)]
        public DateTime To { get; set; }
    }
}
