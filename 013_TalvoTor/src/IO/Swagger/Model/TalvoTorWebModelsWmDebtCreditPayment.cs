using System;
using Newtonsoft.Json;
using RestSharp.Portable;
using System.Runtime.Serialization;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// One repayment made against a credit, linked by CreditId. MessagePack keys are the property
    /// names, so renaming a property changes the wire format.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmDebtCreditPayment
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDebtCreditPayment" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsWmDebtCreditPayment() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDebtCreditPayment" /> class.
        /// </summary>
        /// <param name="SrcPurse">SrcPurse.</param>
        /// <param name="DestPurse">DestPurse.</param>
        /// <param name="Amount">Amount.</param>
        /// <param name="Date">Date.</param>
        /// <param name="ResCode">ResCode.</param>
        /// <param name="CreditId">CreditId.</param>
        /// <param name="Id">Id.</param>
        /// <param name="WmTranId">WmTranId.</param>
        public TalvoTorWebModelsWmDebtCreditPayment(string SrcPurse = null, string DestPurse = null, decimal Amount = 0, DateTime Date = default(DateTime), int ResCode = 0, int CreditId = 0, int Id = 0, int WmTranId = 0)
        {
            // A zero Amount, ResCode, CreditId, Id or WmTranId is omitted from the payload.
            // ResCode 0 therefore reaches the receiver as a missing field, not as an explicit 0.
            if (Amount != 0)
                this.Amount = Amount;
            if (Date != default(DateTime))
                this.Date = Date;
            if (ResCode != 0)
                this.ResCode = ResCode;
            if (CreditId != 0)
                this.CreditId = CreditId;
            if (Id != 0)
                this.Id = Id;
            // WmTranId is an int in this type, so values are limited to int.MaxValue (2147483647).
            if (WmTranId != 0)
                this.WmTranId = WmTranId;

            // The purse strings are stored unchecked, and null ones are omitted from the payload.
            this.SrcPurse = SrcPurse;
            this.DestPurse = DestPurse;
        }

        /// <summary>
        /// Gets or Sets SrcPurse
        /// </summary>
        [DataMember(Name="SrcPurse", EmitDefaultValue=false)]
        public string SrcPurse { get; set; }

        /// <summary>
        /// Gets or Sets DestPurse
        /// </summary>
        [DataMember(Name="DestPurse", EmitDefaultValue=false)]
        public string DestPurse { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or Sets Date
        /// </summary>
        [DataMember(Name="Date", EmitDefaultValue=false)]
        public DateTime Date { get; set; }

        /// <summary>
        /// Gets or Sets ResCode
        /// </summary>
        [DataMember(Name="ResCode", EmitDefaultValue=false)]
        public int ResCode { get; set; }

        /// <summary>
        /// Gets or Sets CreditId
        /// </summary>
        [DataMember(Name="CreditId", EmitDefaultValue=false)]
        public int CreditId { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public int Id { get; set; }

        /// <summary>
        /// Gets or Sets WmTranId
        /// </summary>
        [DataMember(Name="WmTranId", EmitDefaultValue=false)]
        public int WmTranId { get; set; }
    }

}
