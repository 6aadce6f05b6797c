using System.Collections.Generic;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using MessagePack;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// Saved payment template.
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsTelepayPaymentTemplate 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayPaymentTemplate" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelepayPaymentTemplate()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayPaymentTemplate" /> class.
        /// </summary>
        /// <param name="Id">Id.</param>
        /// <param name="Account">Account.</param>
        /// <param name="Name">Name.</param>
        /// <param name="Contractor">Contractor.</param>
        /// <param name="Category">Category.</param>
        /// <param name="Amount">Amount.</param>
        /// <param name="Parameters">Parameters.</param>
        /// <param name="Immutable">Immutable.</param>
        public TalvoTorWebModelsTelepayPaymentTemplate(long Id = default (long), string Account = default(string), string Name = default(string), int Contractor = default (int), int Category = default (int), decimal Amount = default (decimal), List<TalvoTorWebModelsTelepayPaymentParameter> Parameters = default(List<TalvoTorWebModelsTelepayPaymentParameter>), bool Immutable = default (bool))
        {
            // Id 0 is omitted from JSON, so a template with no Id assigned is sent without one.
            if (Id != default (long))
            {
                this.Id = Id;
            }
            if (Contractor != default (int))
            {
                this.Contractor = Contractor;
            }
            if (Category != default (int))
            {
                this.Category = Category;
            }
            // Amount 0m, or 0.00m, is omitted from JSON and reads back as 0.
            if (Amount != default (decimal))
            {
                this.Amount = Amount;
            }
            // Immutable false is omitted. Only true reaches the wire.
            if (Immutable != default (bool))
            {
                this.Immutable = Immutable;
            }
            // Strings and lists are stored by reference even when null.
            this.Account = Account;
            this.Name = Name;
            this.Parameters = Parameters;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public long Id { get; set; }

        /// <summary>
        /// Gets or Sets Account
        /// </summary>
        [DataMember(Name="Account", EmitDefaultValue=false)]
        public string Account { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Contractor
        /// </summary>
        [DataMember(Name="Contractor", EmitDefaultValue=false)]
        public int Contractor { get; set; }

        /// <summary>
        /// Gets or Sets Category
        /// </summary>
        [DataMember(Name="Category", EmitDefaultValue=false)]
        public int Category { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or Sets Parameters
        /// </summary>
        [DataMember(Name="Parameters", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsTelepayPaymentParameter> Parameters { get; set; }

        /// <summary>
        /// Gets or Sets Immutable
        /// </summary>
        [DataMember(Name="Immutable", EmitDefaultValue=false)]
        public bool Immutable { get; set; }
    }
}
