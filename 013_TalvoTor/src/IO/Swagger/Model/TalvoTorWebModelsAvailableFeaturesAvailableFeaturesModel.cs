using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// AvailableFeaturesModel
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsAvailableFeaturesAvailableFeaturesModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsAvailableFeaturesAvailableFeaturesModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsAvailableFeaturesAvailableFeaturesModel() 
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsAvailableFeaturesAvailableFeaturesModel" /> class.
        /// </summary>
        /// <param name="CanCreatePaymerCheck">CanCreatePaymerCheck.</param>
        /// <param name="CanCreatePaymentLink">CanCreatePaymentLink.</param>
        /// <param name="CanCreateVirtualCard">CanCreateVirtualCard.</param>
        /// <param name="Bonus">Bonus.</param>
        /// <param name="Coupons">Coupons.</param>
        /// <param name="Market">Market.</param>
        /// <param name="Donate">Donate.</param>
        /// <param name="Indx">Indx.</param>
        /// <param name="InternalExchange">InternalExchange.</param>
        /// <param name="TelsaNex">TelsaNex.</param>
        /// <param name="WmDebt">WmDebt.</param>
        public TalvoTorWebModelsAvailableFeaturesAvailableFeaturesModel(bool CanCreatePaymerCheck = default(bool), bool CanCreatePaymentLink = default(bool), bool CanCreateVirtualCard = default(bool), bool Bonus = default(bool), bool Coupons = default(bool), bool Market = default(bool), bool Donate = default(bool), bool Indx = default(bool), bool InternalExchange = default(bool), bool TelsaNex = default(bool), bool WmDebt = default(bool))
        {
            // Each flag is copied only when it is true, because false is also the value a property
            // already holds. A false argument and an omitted one end up the same.
            if (CanCreatePaymerCheck != default(bool))
                this.CanCreatePaymerCheck = CanCreatePaymerCheck;
            // This guard and the ones below follow the same rule: skipping false changes nothing,
            // since the auto-property already defaults to false.
            if (CanCreatePaymentLink != default(bool))
                this.CanCreatePaymentLink = CanCreatePaymentLink;
            if (CanCreateVirtualCard != default(bool))
                this.CanCreateVirtualCard = CanCreateVirtualCard;
            if (Bonus != default(bool))
                this.Bonus = Bonus;
            if (Coupons != default(bool))
                this.Coupons = Coupons;
            // With EmitDefaultValue = false, a flag left at false is left out of the JSON. A
            // receiver cannot tell "false" apart from "absent".
            if (Market != default(bool))
                this.Market = Market;
            if (Donate != default(bool))
                this.Donate = Donate;
            if (Indx != default(bool))
                this.Indx = Indx;
            if (InternalExchange != default(bool))
                this.InternalExchange = InternalExchange;
            if (TelsaNex != default(bool))
                this.TelsaNex = TelsaNex;
            // The order of the parameters matters only for positional callers. Named arguments are
            // safer, since eleven bools in a row are easy to swap.
            if (WmDebt != default(bool))
                this.WmDebt = WmDebt;
        }

        /// <summary>
        /// Gets or Sets CanCreatePaymerCheck
        /// </summary>
        [DataMember(Name = "CanCreatePaymerCheck", EmitDefaultValue = false)]
        public bool CanCreatePaymerCheck { get; set; }

        /// <summary>
        /// Gets or Sets CanCreatePaymentLink
        /// </summary>
        [DataMember(Name = "CanCreatePaymentLink", EmitDefaultValue = false)]
        public bool CanCreatePaymentLink { get; set; }

        /// <summary>
        /// Gets or Sets CanCreateVirtualCard
        /// </summary>
        [DataMember(Name = "CanCreateVirtualCard", EmitDefaultValue = false)]
        public bool CanCreateVirtualCard { get; set; }

        /// <summary>
        /// Gets or Sets Bonus
        /// </summary>
        [DataMember(Name = "Bonus", EmitDefaultValue = false)]
        public bool Bonus { get; set; }

        /// <summary>
        /// Gets or Sets Coupons
        /// </summary>
        [DataMember(Name = "Coupons", EmitDefaultValue = false)]
        public bool Coupons { get; set; }

        /// <summary>
        /// Gets or Sets Market
        /// </summary>
        [DataMember(Name = "Market", EmitDefaultValue = false)]
        public bool Market { get; set; }

        /// <summary>
        /// Gets or Sets Donate
        /// </summary>
        [DataMember(Name = "Donate", EmitDefaultValue = false)]
        public bool Donate { get; set; }

        /// <summary>
        /// Gets or Sets Indx
        /// </summary>
        [DataMember(Name = "Indx", EmitDefaultValue = false)]
        public bool Indx { get; set; }

        /// <summary>
        /// Gets or Sets InternalExchange
        /// </summary>
        [DataMember(Name = "InternalExchange", EmitDefaultValue = false)]
        public bool InternalExchange { get; set; }

        /// <summary>
        /// Gets or Sets TelsaNex
        /// </summary>
        [DataMember(Name = "TelsaNex", EmitDefaultValue = false)]
        public bool TelsaNex { get; set; }

        /// <summary>
        /// Gets or Sets WmDebt
        /// </summary>
        [DataMember(Name = "WmDebt", EmitDefaultValue = false)]
        public bool WmDebt { get; set; }
    }
}
