/*
 * Exposes localized text as static string properties of SR. Each getter takes no arguments and
 * passes a fixed key string, together with the resourceCulture member of SR, to
 * ResourceManager.GetString, then returns the result unchanged. Nothing is cached or computed in
 * these getters, so every read performs a new lookup, and callers see whatever culture
 * resourceCulture holds at that moment. The properties are independent of each other and need no
 * call order. The only link between a property and its text is the key literal inside it.
 */
namespace Resx {
    public partial class SR {
        /// <summary>
        /// The key passed to GetString matches this property's name exactly, as it does for every
        /// property here. The lookup uses the literal, not the property name, so renaming the
        /// property alone keeps returning the same text. Changing the literal requires a matching
        /// entry under the new key in the resource data the ResourceManager reads.
        /// </summary>
        public static string TelsaNex_Index_SelectCurrency {
            get {
                // resourceCulture is passed on every call rather than captured once. Assigning a
                // different value to it changes what the next read of any of these properties
                // returns.
                return ResourceManager.GetString("TelsaNex_Index_SelectCurrency", resourceCulture);
            }
        }
        public static string TelsaNex_Index_Title {
            get {
                return ResourceManager.GetString("TelsaNex_Index_Title", resourceCulture);
            }
        }
        /// <summary>
        /// This key and the MyCounterQuery keys below differ by a single letter. Lookup is by the
        /// exact string, so each of the two needs its own entry, and a typo that merges them would
        /// make both properties return the same text.
        /// </summary>
        public static string TelsaNex_MyCounterQueries_Title {
            get {
                return ResourceManager.GetString("TelsaNex_MyCounterQueries_Title", resourceCulture);
            }
        }
        public static string TelsaNex_MyCounterQuery_AmountIn {
            get {
                return ResourceManager.GetString("TelsaNex_MyCounterQuery_AmountIn", resourceCulture);
            }
        }
        public static string TelsaNex_MyCounterQuery_AmountOut {
            get {
                return ResourceManager.GetString("TelsaNex_MyCounterQuery_AmountOut", resourceCulture);
            }
        }
        public static string TelsaNex_MyCounterQuery_Title {
            get {
                return ResourceManager.GetString("TelsaNex_MyCounterQuery_Title", resourceCulture);
            }
        }
        /// <summary>
        /// The MyOffer_ keys here and the MyOffers_ keys starting with BuyCounter name separate
        /// entries, even where the suffix repeats. For example, TelsaNex_MyOffer_Rate and
        /// TelsaNex_MyOffers_Rate are two distinct lookups that may hold different text.
        /// </summary>
        public static string TelsaNex_MyOffer_AmountIn {
            get {
                return ResourceManager.GetString("TelsaNex_MyOffer_AmountIn", resourceCulture);
            }
        }
        public static string TelsaNex_MyOffer_AmountOut {
            get {
                return ResourceManager.GetString("TelsaNex_MyOffer_AmountOut", resourceCulture);
            }
        }
        public static string TelsaNex_MyOffer_Created {
            get {
                return ResourceManager.GetString("TelsaNex_MyOffer_Created", resourceCulture);
            }
        }
        public static string TelsaNex_MyOffer_Direction {
            get {
                return ResourceManager.GetString("TelsaNex_MyOffer_Direction", resourceCulture);
            }
        }
        public static string TelsaNex_MyOffer_ExchangedAmountIn {
            get {
                return ResourceManager.GetString("TelsaNex_MyOffer_ExchangedAmountIn", resourceCulture);
            }
        }
        public static string TelsaNex_MyOffer_ExchangedAmountOut {
            get {
                return ResourceManager.GetString("TelsaNex_MyOffer_ExchangedAmountOut", resourceCulture);
            }
        }
        public static string TelsaNex_MyOffer_History {
            get {
                return ResourceManager.GetString("TelsaNex_MyOffer_History", resourceCulture);
            }
        }
        public static string TelsaNex_MyOffer_Id {
            get {
                return ResourceManager.GetString("TelsaNex_MyOffer_Id", resourceCulture);
            }
        }
        /// <summary>
        /// The entries are ordered alphabetically by key, ignoring case, so InitialAmountIn comes
        /// before InPurse. Keeping that order makes a duplicate property or key easy to spot when
        /// adding entries.
        /// </summary>
        public static string TelsaNex_MyOffer_InitialAmountIn {
            get {
                return ResourceManager.GetString("TelsaNex_MyOffer_InitialAmountIn", resourceCulture);
            }
        }
        public static string TelsaNex_MyOffer_InPurse {
            get {
                return ResourceManager.GetString("TelsaNex_MyOffer_InPurse", resourceCulture);
            }
        }
        public static string TelsaNex_MyOffer_OutPurse {
            get {
                return ResourceManager.GetString("TelsaNex_MyOffer_OutPurse", resourceCulture);
            }
        }
        public static string TelsaNex_MyOffer_Rate {
            get {
                return ResourceManager.GetString("TelsaNex_MyOffer_Rate", resourceCulture);
            }
        }
        public static string TelsaNex_MyOffer_State {
            get {
                return ResourceManager.GetString("TelsaNex_MyOffer_State", resourceCulture);
            }
        }
        public static string TelsaNex_MyOffer_Title {
            get {
                return ResourceManager.GetString("TelsaNex_MyOffer_Title", resourceCulture);
            }
        }
        public static string TelsaNex_MyOffer_Updated {
            get {
                return ResourceManager.GetString("TelsaNex_MyOffer_Updated", resourceCulture);
            }
        }
        public static string TelsaNex_MyOffers_BuyCounter {
            get {
                return ResourceManager.GetString("TelsaNex_MyOffers_BuyCounter", resourceCulture);
            }
        }
        public static string TelsaNex_MyOffers_ChangeRate {
            get {
                return ResourceManager.GetString("TelsaNex_MyOffers_ChangeRate", resourceCulture);
            }
        }
        public static string TelsaNex_MyOffers_Delete {
            get {
                return ResourceManager.GetString("TelsaNex_MyOffers_Delete", resourceCulture);
            }
        }
        public static string TelsaNex_MyOffers_MyCounterQueries {
            get {
                return ResourceManager.GetString("TelsaNex_MyOffers_MyCounterQueries", resourceCulture);
            }
        }
        public static string TelsaNex_MyOffers_Rate {
            get {
                return ResourceManager.GetString("TelsaNex_MyOffers_Rate", resourceCulture);
            }
        }
        public static string TelsaNex_MyOffers_ShowCompleted {
            get {
                return ResourceManager.GetString("TelsaNex_MyOffers_ShowCompleted", resourceCulture);
            }
        }
        public static string TelsaNex_MyOffers_ShowOnlyActive {
            get {
                return ResourceManager.GetString("TelsaNex_MyOffers_ShowOnlyActive", resourceCulture);
            }
        }
        public static string TelsaNex_MyOffers_Split {
            get {
                return ResourceManager.GetString("TelsaNex_MyOffers_Split", resourceCulture);
            }
        }
        public static string TelsaNex_MyOffers_Title {
            get {
                return ResourceManager.GetString("TelsaNex_MyOffers_Title", resourceCulture);
            }
        }
        public static string TelsaNex_MyOffers_To {
            get {
                return ResourceManager.GetString("TelsaNex_MyOffers_To", resourceCulture);
            }
        }
        /// <summary>
        /// Unlike its neighbours, this key has no underscore between MyOffers and the rest of the
        /// name. Callers and resource data must use the literal exactly as written here.
        /// </summary>
        public static string TelsaNex_MyOffersDoYouReallyWantToDelete {
            get {
                return ResourceManager.GetString("TelsaNex_MyOffersDoYouReallyWantToDelete", resourceCulture);
            }
        }
        public static string TelsaNex_Offers_Buy {
            get {
                return ResourceManager.GetString("TelsaNex_Offers_Buy", resourceCulture);
            }
        }
        public static string TelsaNex_Offers_For {
            get {
                return ResourceManager.GetString("TelsaNex_Offers_For", resourceCulture);
            }
        }
        public static string TelsaNex_Offers_Title {
            get {
                return ResourceManager.GetString("TelsaNex_Offers_Title", resourceCulture);
            }
        }
        public static string TelsaNex_Offers_YourBid {
            get {
                return ResourceManager.GetString("TelsaNex_Offers_YourBid", resourceCulture);
            }
        }
        public static string TelsaNex_OffersRoot_Title {
            get {
                return ResourceManager.GetString("TelsaNex_OffersRoot_Title", resourceCulture);
            }
        }
        /// <summary>
        /// The value is returned as stored, with no trimming, spacing or concatenation applied
        /// here. Any joining with other text happens in the caller.
        /// </summary>
        public static string TelsaNex_Query_BalanceSuffix {
            get {
                return ResourceManager.GetString("TelsaNex_Query_BalanceSuffix", resourceCulture);
            }
        }
        public static string TelsaNex_QueryCounterQueries_Title {
            get {
                return ResourceManager.GetString("TelsaNex_QueryCounterQueries_Title", resourceCulture);
            }
        }
        public static string TelsaNex_Split_CurrentBid {
            get {
                return ResourceManager.GetString("TelsaNex_Split_CurrentBid", resourceCulture);
            }
        }
        public static string TelsaNex_Split_CurrentRate {
            get {
                return ResourceManager.GetString("TelsaNex_Split_CurrentRate", resourceCulture);
            }
        }
        public static string TelsaNex_Split_NewBid {
            get {
                return ResourceManager.GetString("TelsaNex_Split_NewBid", resourceCulture);
            }
        }
        public static string TelsaNex_Split_PayAmount {
            get {
                return ResourceManager.GetString("TelsaNex_Split_PayAmount", resourceCulture);
            }
        }
        /// <summary>
        /// TelsaNex_Split_Rate, TelsaNex_Split_CurrentRate and TelsaNex_MyOffer_Rate are three
        /// separate keys. Editing one entry's text leaves the others unaffected.
        /// </summary>
        public static string TelsaNex_Split_Rate {
            get {
                return ResourceManager.GetString("TelsaNex_Split_Rate", resourceCulture);
            }
        }
        public static string TelsaNex_Split_Splitted {
            get {
                return ResourceManager.GetString("TelsaNex_Split_Splitted", resourceCulture);
            }
        }
        public static string TelsaNex_Split_Submit {
            get {
                return ResourceManager.GetString("TelsaNex_Split_Submit", resourceCulture);
            }
        }
        public static string TelsaNex_Split_Title {
            get {
                return ResourceManager.GetString("TelsaNex_Split_Title", resourceCulture);
            }
        }
        public static string TelsaNex_TrustConfirm_Title {
            get {
                return ResourceManager.GetString("TelsaNex_TrustConfirm_Title", resourceCulture);
            }
        }
        /// <summary>
        /// The getter returns the stored string without filling in any values. Any substitution
        /// into the returned text is left to the code that reads this property; the same applies to
        /// the MinAmountIsFormat entry below.
        /// </summary>
        public static string TelsaNex_Validation_MaxAmountIsFormat {
            get {
                return ResourceManager.GetString("TelsaNex_Validation_MaxAmountIsFormat", resourceCulture);
            }
        }
        public static string TelsaNex_Validation_MinAmountIsFormat {
            get {
                return ResourceManager.GetString("TelsaNex_Validation_MinAmountIsFormat", resourceCulture);
            }
        }
        /// <summary>
        /// The entries from here on belong to other key prefixes but follow the same pattern. Each
        /// one is a static getter that passes its own name as the key together with
        /// resourceCulture.
        /// </summary>
        public static string WmMerchant_Index_OpenInOtherApp {
            get {
                return ResourceManager.GetString("WmMerchant_Index_OpenInOtherApp", resourceCulture);
            }
        }
        public static string WmMerchant_Index_Title {
            get {
                return ResourceManager.GetString("WmMerchant_Index_Title", resourceCulture);
            }
        }
        /// <summary>
        /// The WmPassport_ entries are plain one-key lookups like the rest. Nothing here maps them
        /// to each other or to any other value, so their order has no effect on the text returned.
        /// </summary>
        public static string WmPassport_Alias {
            get {
                return ResourceManager.GetString("WmPassport_Alias", resourceCulture);
            }
        }
        public static string WmPassport_AutomationTool {
            get {
                return ResourceManager.GetString("WmPassport_AutomationTool", resourceCulture);
            }
        }
        public static string WmPassport_Capitaller {
            get {
                return ResourceManager.GetString("WmPassport_Capitaller", resourceCulture);
            }
        }
        public static string WmPassport_Developer {
            get {
                return ResourceManager.GetString("WmPassport_Developer", resourceCulture);
            }
        }
        public static string WmPassport_Formal {
            get {
                return ResourceManager.GetString("WmPassport_Formal", resourceCulture);
            }
        }
        public static string WmPassport_Guarantor {
            get {
                return ResourceManager.GetString("WmPassport_Guarantor", resourceCulture);
            }
        }
        public static string WmPassport_Initial {
            get {
                return ResourceManager.GetString("WmPassport_Initial", resourceCulture);
            }
        }
        public static string WmPassport_Merchant {
            get {
                return ResourceManager.GetString("WmPassport_Merchant", resourceCulture);
            }
        }
        public static string WmPassport_Operator {
            get {
                return ResourceManager.GetString("WmPassport_Operator", resourceCulture);
            }
        }
        public static string WmPassport_Personal {
            get {
                return ResourceManager.GetString("WmPassport_Personal", resourceCulture);
            }
        }
        public static string WmPassport_Registrar {
            get {
                return ResourceManager.GetString("WmPassport_Registrar", resourceCulture);
            }
        }
        public static string WmPassport_Service {
            get {
                return ResourceManager.GetString("WmPassport_Service", resourceCulture);
            }
        }
        public static string WmToPhone_Confirm_ContactName {
            get {
                return ResourceManager.GetString("WmToPhone_Confirm_ContactName", resourceCulture);
            }
        }
        public static string WmToPhone_Confirm_Name {
            get {
                return ResourceManager.GetString("WmToPhone_Confirm_Name", resourceCulture);
            }
        }
        public static string WmToPhone_Confirm_Purse {
            get {
                return ResourceManager.GetString("WmToPhone_Confirm_Purse", resourceCulture);
            }
        }
        public static string WmToPhone_Confirm_ToPhone {
            get {
                return ResourceManager.GetString("WmToPhone_Confirm_ToPhone", resourceCulture);
            }
        }
        public static string WmToPhone_Confirm_Wmid {
            get {
                return ResourceManager.GetString("WmToPhone_Confirm_Wmid", resourceCulture);
            }
        }
        /// <summary>
        /// Each read makes a separate lookup. Code that shows this text repeatedly in one screen
        /// gets the culture current at each read, not at first use.
        /// </summary>
        public static string WmToPhone_Create_MinAmountForThisCurrencyIs {
            get {
                return ResourceManager.GetString("WmToPhone_Create_MinAmountForThisCurrencyIs", resourceCulture);
            }
        }
        public static string WmToPhone_Create_Title {
            get {
                return ResourceManager.GetString("WmToPhone_Create_Title", resourceCulture);
            }
        }
        public static string WmToPhone_Create_To {
            get {
                return ResourceManager.GetString("WmToPhone_Create_To", resourceCulture);
            }
        }
        /// <summary>
        /// This key extends WmToPhone_Create_To, and the next one extends it as well. Since
        /// matching is by the whole string, the three are unrelated entries, and removing the
        /// shorter key does not affect the longer ones.
        /// </summary>
        public static string WmToPhone_Create_To_Placeholder {
            get {
                return ResourceManager.GetString("WmToPhone_Create_To_Placeholder", resourceCulture);
            }
        }
        public static string WmToPhone_Create_To_SelectorTitle {
            get {
                return ResourceManager.GetString("WmToPhone_Create_To_SelectorTitle", resourceCulture);
            }
        }
        public static string WmToPhone_Index_ContactsPermissionReason {
            get {
                return ResourceManager.GetString("WmToPhone_Index_ContactsPermissionReason", resourceCulture);
            }
        }
        /// <summary>
        /// The three WorkingOffline keys differ in separators as well as wording: one has an
        /// underscore and two do not. Each must be matched character for character.
        /// </summary>
        public static string WorkingOffline_WPStatusBarMessage {
            get {
                return ResourceManager.GetString("WorkingOffline_WPStatusBarMessage", resourceCulture);
            }
        }
        public static string WorkingOfflineMessage {
            get {
                return ResourceManager.GetString("WorkingOfflineMessage", resourceCulture);
            }
        }
        public static string WorkingOfflineTitle {
            get {
                return ResourceManager.GetString("WorkingOfflineTitle", resourceCulture);
            }
        }
        /// <summary>
        /// The single-word keys Yes and Yesterday carry no prefix. They sort after the prefixed
        /// groups only by alphabetical order, and this does not affect the lookup.
        /// </summary>
        public static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
        /// <summary>
        /// Like every entry above, this performs its lookup on each access and returns the
        /// ResourceManager result directly, with no fallback or default supplied here.
        /// </summary>
        public static string Yesterday {
            get {
                return ResourceManager.GetString("Yesterday", resourceCulture);
            }
        }
    }
}
