/*
 * Exposes localized UI text as static read-only string properties of the partial SR class, one
 * property per resource key, grouped by the key prefixes WmDebt, WmEscrow, CaldeTor and TelsaNex.
 * Each getter passes a string literal equal to its own name, together with the class's
 * resourceCulture field, to ResourceManager.GetString and returns that result directly. No
 * property caches anything, so every read is a fresh lookup that uses whatever culture
 * resourceCulture holds at that moment. The properties share only ResourceManager and
 * resourceCulture, write no state, and can be read in any order.
 */
namespace Resx {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class SR {
        
        /// <summary>
        /// The WmDebt keys start here. Reading SR.WmDebt_CreditsRoot_TendersLendMenuTitle runs
        /// GetString("WmDebt_CreditsRoot_TendersLendMenuTitle", resourceCulture) at that moment.
        /// Because the property keeps no copy, a caller that stores the returned string in a field
        /// keeps the old text after the culture changes. It must read the property again to get
        /// text in the new culture.
        /// </summary>
        public static string WmDebt_CreditsRoot_TendersLendMenuTitle {
            get {
                // The key literal, not the property name, decides which entry is fetched. Renaming
                // the property leaves this literal as it is, so the same text is still returned.
                // Editing the literal points the property at another entry. The result of
                // GetString is returned unchecked, so whatever the lookup yields for a key with no
                // entry reaches the caller as it is.
                return ResourceManager.GetString("WmDebt_CreditsRoot_TendersLendMenuTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is separate from TendersLendMenuTitle above, although both share the
        /// CreditsRoot prefix. The two texts can therefore be translated independently, and editing
        /// one entry leaves this property's result unchanged.
        /// </summary>
        public static string WmDebt_CreditsRoot_TendersLendTitle {
            get {
                return ResourceManager.GetString("WmDebt_CreditsRoot_TendersLendTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only the key literal ties this property to its entry. Moving the property within the
        /// class, or reading it before or after its neighbours, does not change which text comes
        /// back for a given resourceCulture.
        /// </summary>
        public static string WmDebt_CreditsRoot_Title {
            get {
                return ResourceManager.GetString("WmDebt_CreditsRoot_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The WmDebt_Loan_ keys run from here through ReturnTermsPeriodicity. Each is a plain
        /// lookup, so the text returned is only a label. No loan data is read or combined with it
        /// here, and pairing it with a value is left to the caller.
        /// </summary>
        public static string WmDebt_Loan_LoanName {
            get {
                return ResourceManager.GetString("WmDebt_Loan_LoanName", resourceCulture);
            }
        }
        
        public static string WmDebt_Loan_LoanStatus {
            get {
                return ResourceManager.GetString("WmDebt_Loan_LoanStatus", resourceCulture);
            }
        }
        
        /// <summary>
        /// Worked trace: when resourceCulture holds culture C, this getter calls
        /// GetString("WmDebt_Loan_NextReturnAmount", C) and returns the entry for C. No number or
        /// currency formatting takes place here, so any amount shown beside this label is formatted
        /// by the caller.
        /// </summary>
        public static string WmDebt_Loan_NextReturnAmount {
            get {
                return ResourceManager.GetString("WmDebt_Loan_NextReturnAmount", resourceCulture);
            }
        }
        
        /// <summary>
        /// This returns only label text. No date is read, parsed or formatted in this getter, so
        /// the caller formats any date shown with it separately.
        /// </summary>
        public static string WmDebt_Loan_NextReturnDate {
            get {
                return ResourceManager.GetString("WmDebt_Loan_NextReturnDate", resourceCulture);
            }
        }
        
        public static string WmDebt_Loan_Period {
            get {
                return ResourceManager.GetString("WmDebt_Loan_Period", resourceCulture);
            }
        }
        
        /// <summary>
        /// ReturnConditions and ReturnTermsPeriodicity below are two distinct keys with the same
        /// getter shape. Reading one never triggers or affects a lookup of the other.
        /// </summary>
        public static string WmDebt_Loan_ReturnConditions {
            get {
                return ResourceManager.GetString("WmDebt_Loan_ReturnConditions", resourceCulture);
            }
        }
        
        public static string WmDebt_Loan_ReturnTermsPeriodicity {
            get {
                return ResourceManager.GetString("WmDebt_Loan_ReturnTermsPeriodicity", resourceCulture);
            }
        }
        
        /// <summary>
        /// WmDebt_LoanPayments_ has just this one key in the class. Any further text for that
        /// prefix needs a new property and a matching resource entry, because this getter accepts
        /// no key parameter.
        /// </summary>
        public static string WmDebt_LoanPayments_Title {
            get {
                return ResourceManager.GetString("WmDebt_LoanPayments_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Intro and Title under Requirements are independent entries. A longer or multi-sentence
        /// Intro needs no change here, since the getter returns the entry whole, without trimming
        /// or splitting it.
        /// </summary>
        public static string WmDebt_Requirements_Intro {
            get {
                return ResourceManager.GetString("WmDebt_Requirements_Intro", resourceCulture);
            }
        }
        
        public static string WmDebt_Requirements_Title {
            get {
                return ResourceManager.GetString("WmDebt_Requirements_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The WmDebt_Tender_ keys run from here through Offers_UpTo. Each getter depends only on
        /// its literal and resourceCulture, not on any tender data. Reading one from any screen
        /// therefore yields the same text for the same culture.
        /// </summary>
        public static string WmDebt_Tender_Accept {
            get {
                return ResourceManager.GetString("WmDebt_Tender_Accept", resourceCulture);
            }
        }
        
        public static string WmDebt_Tender_Create_Title {
            get {
                return ResourceManager.GetString("WmDebt_Tender_Create_Title", resourceCulture);
            }
        }
        
        public static string WmDebt_Tender_Details_Title {
            get {
                return ResourceManager.GetString("WmDebt_Tender_Details_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The text is returned as stored. No amount is computed or inserted here, so a caller that
        /// shows the amount to return places its own formatted value next to or into this text.
        /// </summary>
        public static string WmDebt_Tender_Index_AmountToReturn {
            get {
                return ResourceManager.GetString("WmDebt_Tender_Index_AmountToReturn", resourceCulture);
            }
        }
        
        /// <summary>
        /// DeleteRequest and RejectRequest further down are separate keys. This class performs no
        /// action when they are read; each getter only fetches text.
        /// </summary>
        public static string WmDebt_Tender_Index_DeleteRequest {
            get {
                return ResourceManager.GetString("WmDebt_Tender_Index_DeleteRequest", resourceCulture);
            }
        }
        
        /// <summary>
        /// Duration is a distinct key from Duration2Day, DurationDay and DurationManyDay below.
        /// Reading it never consults those entries.
        /// </summary>
        public static string WmDebt_Tender_Index_Duration {
            get {
                return ResourceManager.GetString("WmDebt_Tender_Index_Duration", resourceCulture);
            }
        }
        
        /// <summary>
        /// Duration2Day, DurationDay and DurationManyDay are three separate keys with the same
        /// getter shape. This class does not choose among them by a number of days. Any such choice
        /// is made in calling code, which must then read the matching property itself.
        /// </summary>
        public static string WmDebt_Tender_Index_Duration2Day {
            get {
                return ResourceManager.GetString("WmDebt_Tender_Index_Duration2Day", resourceCulture);
            }
        }
        
        public static string WmDebt_Tender_Index_DurationDay {
            get {
                return ResourceManager.GetString("WmDebt_Tender_Index_DurationDay", resourceCulture);
            }
        }
        
        public static string WmDebt_Tender_Index_DurationManyDay {
            get {
                return ResourceManager.GetString("WmDebt_Tender_Index_DurationManyDay", resourceCulture);
            }
        }
        
        /// <summary>
        /// Whatever the Empty entry holds is passed through without substitution. This getter has
        /// no fallback text of its own.
        /// </summary>
        public static string WmDebt_Tender_Index_Empty {
            get {
                return ResourceManager.GetString("WmDebt_Tender_Index_Empty", resourceCulture);
            }
        }
        
        /// <summary>
        /// EndOfPeriod, Every and Everyday are three independent lookups. A caller that builds a
        /// periodicity phrase from them gets no joining, spacing or pluralisation from these
        /// getters, which return each entry's text alone.
        /// </summary>
        public static string WmDebt_Tender_Index_EndOfPeriod {
            get {
                return ResourceManager.GetString("WmDebt_Tender_Index_EndOfPeriod", resourceCulture);
            }
        }
        
        public static string WmDebt_Tender_Index_Every {
            get {
                return ResourceManager.GetString("WmDebt_Tender_Index_Every", resourceCulture);
            }
        }
        
        public static string WmDebt_Tender_Index_Everyday {
            get {
                return ResourceManager.GetString("WmDebt_Tender_Index_Everyday", resourceCulture);
            }
        }
        
        /// <summary>
        /// Purse and Purse_SelectorTitle are unrelated as far as the lookup goes. GetString
        /// receives the whole literal as one key, and no part of the underscore-separated name is
        /// split off or used as a parent here.
        /// </summary>
        public static string WmDebt_Tender_Index_Purse {
            get {
                return ResourceManager.GetString("WmDebt_Tender_Index_Purse", resourceCulture);
            }
        }
        
        public static string WmDebt_Tender_Index_Purse_SelectorTitle {
            get {
                return ResourceManager.GetString("WmDebt_Tender_Index_Purse_SelectorTitle", resourceCulture);
            }
        }
        
        public static string WmDebt_Tender_Index_RejectRequest {
            get {
                return ResourceManager.GetString("WmDebt_Tender_Index_RejectRequest", resourceCulture);
            }
        }
        
        /// <summary>
        /// ReturnPeriodicity under Tender_Index is a different key from
        /// WmDebt_Loan_ReturnTermsPeriodicity. The two are fetched and translated separately, even
        /// where their texts might read alike.
        /// </summary>
        public static string WmDebt_Tender_Index_ReturnPeriodicity {
            get {
                return ResourceManager.GetString("WmDebt_Tender_Index_ReturnPeriodicity", resourceCulture);
            }
        }
        
        public static string WmDebt_Tender_Index_SelectDuration {
            get {
                return ResourceManager.GetString("WmDebt_Tender_Index_SelectDuration", resourceCulture);
            }
        }
        
        public static string WmDebt_Tender_Index_Title {
            get {
                return ResourceManager.GetString("WmDebt_Tender_Index_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Offers_Title and Offers_UpTo close the WmDebt group. UpTo is returned raw, so any limit
        /// value shown with it is supplied by the caller.
        /// </summary>
        public static string WmDebt_Tender_Offers_Title {
            get {
                return ResourceManager.GetString("WmDebt_Tender_Offers_Title", resourceCulture);
            }
        }
        
        public static string WmDebt_Tender_Offers_UpTo {
            get {
                return ResourceManager.GetString("WmDebt_Tender_Offers_UpTo", resourceCulture);
            }
        }
        
        /// <summary>
        /// The WmEscrow_Contract_ keys run from here through WmEscrow_Contract_You. The
        /// WmEscrow_Deal_ set further down repeats every suffix of this set except AmountTemplate
        /// and AmountTemplateWithCurrency. Each Contract key is still its own entry, so changing a
        /// Contract text leaves the matching Deal text unchanged.
        /// </summary>
        public static string WmEscrow_Contract_Amount {
            get {
                return ResourceManager.GetString("WmEscrow_Contract_Amount", resourceCulture);
            }
        }
        
        /// <summary>
        /// The template text is returned exactly as stored. No string.Format or other substitution
        /// is called here, so any placeholders in the entry reach the caller unfilled and must be
        /// filled there. The same holds for AmountTemplateWithCurrency below.
        /// </summary>
        public static string WmEscrow_Contract_AmountTemplate {
            get {
                return ResourceManager.GetString("WmEscrow_Contract_AmountTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        /// Worked trace: with resourceCulture holding C, reading this property performs a single
        /// GetString("WmEscrow_Contract_AmountTemplateWithCurrency", C). No currency code or amount
        /// is read or inserted during that call.
        /// </summary>
        public static string WmEscrow_Contract_AmountTemplateWithCurrency {
            get {
                return ResourceManager.GetString("WmEscrow_Contract_AmountTemplateWithCurrency", resourceCulture);
            }
        }
        
        public static string WmEscrow_Contract_Buyer {
            get {
                return ResourceManager.GetString("WmEscrow_Contract_Buyer", resourceCulture);
            }
        }
        
        /// <summary>
        /// BuyerState and SellerState are separate keys. Nothing here maps a state value to a text,
        /// so turning a participant's state into display text is done by the caller.
        /// </summary>
        public static string WmEscrow_Contract_BuyerState {
            get {
                return ResourceManager.GetString("WmEscrow_Contract_BuyerState", resourceCulture);
            }
        }
        
        public static string WmEscrow_Contract_CreationDate {
            get {
                return ResourceManager.GetString("WmEscrow_Contract_CreationDate", resourceCulture);
            }
        }
        
        /// <summary>
        /// DepositBuyer, DepositPayment and DepositSeller are three distinct lookups with no shared
        /// logic. Each returns its own entry and none is derived from another.
        /// </summary>
        public static string WmEscrow_Contract_DepositBuyer {
            get {
                return ResourceManager.GetString("WmEscrow_Contract_DepositBuyer", resourceCulture);
            }
        }
        
        public static string WmEscrow_Contract_DepositPayment {
            get {
                return ResourceManager.GetString("WmEscrow_Contract_DepositPayment", resourceCulture);
            }
        }
        
        public static string WmEscrow_Contract_DepositSeller {
            get {
                return ResourceManager.GetString("WmEscrow_Contract_DepositSeller", resourceCulture);
            }
        }
        
        public static string WmEscrow_Contract_Description {
            get {
                return ResourceManager.GetString("WmEscrow_Contract_Description", resourceCulture);
            }
        }
        
        public static string WmEscrow_Contract_Duration {
            get {
                return ResourceManager.GetString("WmEscrow_Contract_Duration", resourceCulture);
            }
        }
        
        public static string WmEscrow_Contract_Id {
            get {
                return ResourceManager.GetString("WmEscrow_Contract_Id", resourceCulture);
            }
        }
        
        /// <summary>
        /// OpenSite and OuterPayment, like every getter here, fetch text only. Nothing is opened
        /// and no payment is made when they are read.
        /// </summary>
        public static string WmEscrow_Contract_OpenSite {
            get {
                return ResourceManager.GetString("WmEscrow_Contract_OpenSite", resourceCulture);
            }
        }
        
        public static string WmEscrow_Contract_OuterPayment {
            get {
                return ResourceManager.GetString("WmEscrow_Contract_OuterPayment", resourceCulture);
            }
        }
        
        public static string WmEscrow_Contract_PaymentMethod {
            get {
                return ResourceManager.GetString("WmEscrow_Contract_PaymentMethod", resourceCulture);
            }
        }
        
        public static string WmEscrow_Contract_Seller {
            get {
                return ResourceManager.GetString("WmEscrow_Contract_Seller", resourceCulture);
            }
        }
        
        public static string WmEscrow_Contract_SellerState {
            get {
                return ResourceManager.GetString("WmEscrow_Contract_SellerState", resourceCulture);
            }
        }
        
        public static string WmEscrow_Contract_Status {
            get {
                return ResourceManager.GetString("WmEscrow_Contract_Status", resourceCulture);
            }
        }
        
        public static string WmEscrow_Contract_Title {
            get {
                return ResourceManager.GetString("WmEscrow_Contract_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// ValidDue is label text only. No date is computed or compared here.
        /// </summary>
        public static string WmEscrow_Contract_ValidDue {
            get {
                return ResourceManager.GetString("WmEscrow_Contract_ValidDue", resourceCulture);
            }
        }
        
        public static string WmEscrow_Contract_You {
            get {
                return ResourceManager.GetString("WmEscrow_Contract_You", resourceCulture);
            }
        }
        
        /// <summary>
        /// The WmEscrow_Contracts_ prefix (plural) is a different key space from
        /// WmEscrow_Contract_. A lookup under one prefix never draws on an entry under the other.
        /// This plural group has only the Cancel pair and Title, with no accept keys.
        /// </summary>
        public static string WmEscrow_Contracts_Cancel {
            get {
                return ResourceManager.GetString("WmEscrow_Contracts_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The confirmation question is returned as stored. Asking the user and acting on the
        /// answer both happen outside this getter.
        /// </summary>
        public static string WmEscrow_Contracts_DoYouReallyWantToCancel {
            get {
                return ResourceManager.GetString("WmEscrow_Contracts_DoYouReallyWantToCancel", resourceCulture);
            }
        }
        
        public static string WmEscrow_Contracts_Title {
            get {
                return ResourceManager.GetString("WmEscrow_Contracts_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The WmEscrow_Deal_ set begins here and mirrors the Contract suffixes from Amount through
        /// You. This property reads "WmEscrow_Deal_Amount", never "WmEscrow_Contract_Amount", so
        /// editing the Contract entry leaves this result unchanged.
        /// </summary>
        public static string WmEscrow_Deal_Amount {
            get {
                return ResourceManager.GetString("WmEscrow_Deal_Amount", resourceCulture);
            }
        }
        
        public static string WmEscrow_Deal_Buyer {
            get {
                return ResourceManager.GetString("WmEscrow_Deal_Buyer", resourceCulture);
            }
        }
        
        public static string WmEscrow_Deal_BuyerState {
            get {
                return ResourceManager.GetString("WmEscrow_Deal_BuyerState", resourceCulture);
            }
        }
        
        public static string WmEscrow_Deal_CreationDate {
            get {
                return ResourceManager.GetString("WmEscrow_Deal_CreationDate", resourceCulture);
            }
        }
        
        public static string WmEscrow_Deal_DepositBuyer {
            get {
                return ResourceManager.GetString("WmEscrow_Deal_DepositBuyer", resourceCulture);
            }
        }
        
        /// <summary>
        /// DepositPayment under Deal is fetched separately from its Contract counterpart. Each
        /// returns the text of its own entry for the current resourceCulture.
        /// </summary>
        public static string WmEscrow_Deal_DepositPayment {
            get {
                return ResourceManager.GetString("WmEscrow_Deal_DepositPayment", resourceCulture);
            }
        }
        
        public static string WmEscrow_Deal_DepositSeller {
            get {
                return ResourceManager.GetString("WmEscrow_Deal_DepositSeller", resourceCulture);
            }
        }
        
        public static string WmEscrow_Deal_Description {
            get {
                return ResourceManager.GetString("WmEscrow_Deal_Description", resourceCulture);
            }
        }
        
        public static string WmEscrow_Deal_Duration {
            get {
                return ResourceManager.GetString("WmEscrow_Deal_Duration", resourceCulture);
            }
        }
        
        public static string WmEscrow_Deal_Id {
            get {
                return ResourceManager.GetString("WmEscrow_Deal_Id", resourceCulture);
            }
        }
        
        public static string WmEscrow_Deal_OpenSite {
            get {
                return ResourceManager.GetString("WmEscrow_Deal_OpenSite", resourceCulture);
            }
        }
        
        public static string WmEscrow_Deal_OuterPayment {
            get {
                return ResourceManager.GetString("WmEscrow_Deal_OuterPayment", resourceCulture);
            }
        }
        
        public static string WmEscrow_Deal_PaymentMethod {
            get {
                return ResourceManager.GetString("WmEscrow_Deal_PaymentMethod", resourceCulture);
            }
        }
        
        public static string WmEscrow_Deal_Seller {
            get {
                return ResourceManager.GetString("WmEscrow_Deal_Seller", resourceCulture);
            }
        }
        
        public static string WmEscrow_Deal_SellerState {
            get {
                return ResourceManager.GetString("WmEscrow_Deal_SellerState", resourceCulture);
            }
        }
        
        public static string WmEscrow_Deal_Status {
            get {
                return ResourceManager.GetString("WmEscrow_Deal_Status", resourceCulture);
            }
        }
        
        public static string WmEscrow_Deal_Title {
            get {
                return ResourceManager.GetString("WmEscrow_Deal_Title", resourceCulture);
            }
        }
        
        public static string WmEscrow_Deal_ValidDue {
            get {
                return ResourceManager.GetString("WmEscrow_Deal_ValidDue", resourceCulture);
            }
        }
        
        /// <summary>
        /// Deal_You and Contract_You are separate entries, and each getter fetches only its own
        /// literal.
        /// </summary>
        public static string WmEscrow_Deal_You {
            get {
                return ResourceManager.GetString("WmEscrow_Deal_You", resourceCulture);
            }
        }
        
        /// <summary>
        /// WmEscrow_Deals_ holds Accept, Cancel and a confirmation for each. Reading any of them
        /// fetches text only and changes no deal.
        /// </summary>
        public static string WmEscrow_Deals_Accept {
            get {
                return ResourceManager.GetString("WmEscrow_Deals_Accept", resourceCulture);
            }
        }
        
        public static string WmEscrow_Deals_Cancel {
            get {
                return ResourceManager.GetString("WmEscrow_Deals_Cancel", resourceCulture);
            }
        }
        
        public static string WmEscrow_Deals_DoYouReallyWantToAccept {
            get {
                return ResourceManager.GetString("WmEscrow_Deals_DoYouReallyWantToAccept", resourceCulture);
            }
        }
        
        public static string WmEscrow_Deals_DoYouReallyWantToCancel {
            get {
                return ResourceManager.GetString("WmEscrow_Deals_DoYouReallyWantToCancel", resourceCulture);
            }
        }
        
        public static string WmEscrow_Deals_Title {
            get {
                return ResourceManager.GetString("WmEscrow_Deals_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Root_Title is the last WmEscrow key. It has no parent key that it falls back to in this
        /// class, since the getter passes only its own literal.
        /// </summary>
        public static string WmEscrow_Root_Title {
            get {
                return ResourceManager.GetString("WmEscrow_Root_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CaldeTor keys run from here through CaldeTor_Notifications_Title. They follow the
        /// same single-lookup getter shape, and their prefixes split into CreateEvent, Discussion,
        /// Feed, Group, Groups, Index and Notifications.
        /// </summary>
        public static string CaldeTor_CreateEvent_Attach {
            get {
                return ResourceManager.GetString("CaldeTor_CreateEvent_Attach", resourceCulture);
            }
        }
        
        public static string CaldeTor_CreateEvent_Text {
            get {
                return ResourceManager.GetString("CaldeTor_CreateEvent_Text", resourceCulture);
            }
        }
        
        public static string CaldeTor_CreateEvent_Title {
            get {
                return ResourceManager.GetString("CaldeTor_CreateEvent_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// YourLocation is label text only. No location is read or inserted when the property is
        /// used.
        /// </summary>
        public static string CaldeTor_CreateEvent_YourLocation {
            get {
                return ResourceManager.GetString("CaldeTor_CreateEvent_YourLocation", resourceCulture);
            }
        }
        
        /// <summary>
        /// AddReaction and RemoveMyReaction further down are independent keys. Neither getter
        /// changes any reaction; each only returns its entry.
        /// </summary>
        public static string CaldeTor_Discussion_AddReaction {
            get {
                return ResourceManager.GetString("CaldeTor_Discussion_AddReaction", resourceCulture);
            }
        }
        
        public static string CaldeTor_Discussion_Comment {
            get {
                return ResourceManager.GetString("CaldeTor_Discussion_Comment", resourceCulture);
            }
        }
        
        public static string CaldeTor_Discussion_CommentViewers {
            get {
                return ResourceManager.GetString("CaldeTor_Discussion_CommentViewers", resourceCulture);
            }
        }
        
        /// <summary>
        /// DeletedByAuthor, DeletedByEventAuthor and DeletedByGroupAdmin are three separate keys.
        /// This class does not decide who deleted an item. The caller picks which property to read,
        /// and each returns only its own entry.
        /// </summary>
        public static string CaldeTor_Discussion_DeletedByAuthor {
            get {
                return ResourceManager.GetString("CaldeTor_Discussion_DeletedByAuthor", resourceCulture);
            }
        }
        
        public static string CaldeTor_Discussion_DeletedByEventAuthor {
            get {
                return ResourceManager.GetString("CaldeTor_Discussion_DeletedByEventAuthor", resourceCulture);
            }
        }
        
        public static string CaldeTor_Discussion_DeletedByGroupAdmin {
            get {
                return ResourceManager.GetString("CaldeTor_Discussion_DeletedByGroupAdmin", resourceCulture);
            }
        }
        
        /// <summary>
        /// CommentCount returns label text. No count is read or inserted here, so the number shown
        /// with it comes from the caller.
        /// </summary>
        public static string CaldeTor_Discussion_Details_CommentCount {
            get {
                return ResourceManager.GetString("CaldeTor_Discussion_Details_CommentCount", resourceCulture);
            }
        }
        
        public static string CaldeTor_Discussion_Details_Created {
            get {
                return ResourceManager.GetString("CaldeTor_Discussion_Details_Created", resourceCulture);
            }
        }
        
        public static string CaldeTor_Discussion_Details_Creator {
            get {
                return ResourceManager.GetString("CaldeTor_Discussion_Details_Creator", resourceCulture);
            }
        }
        
        public static string CaldeTor_Discussion_Details_Group {
            get {
                return ResourceManager.GetString("CaldeTor_Discussion_Details_Group", resourceCulture);
            }
        }
        
        public static string CaldeTor_Discussion_Details_Title {
            get {
                return ResourceManager.GetString("CaldeTor_Discussion_Details_Title", resourceCulture);
            }
        }
        
        public static string CaldeTor_Discussion_EventViewers {
            get {
                return ResourceManager.GetString("CaldeTor_Discussion_EventViewers", resourceCulture);
            }
        }
        
        public static string CaldeTor_Discussion_FilterReations {
            get {
                return ResourceManager.GetString("CaldeTor_Discussion_FilterReations", resourceCulture);
            }
        }
        
        /// <summary>
        /// LoadMore, ToFirst and ToLast are text only. Reading them does not page or scroll
        /// anything.
        /// </summary>
        public static string CaldeTor_Discussion_LoadMore {
            get {
                return ResourceManager.GetString("CaldeTor_Discussion_LoadMore", resourceCulture);
            }
        }
        
        public static string CaldeTor_Discussion_NoReaction {
            get {
                return ResourceManager.GetString("CaldeTor_Discussion_NoReaction", resourceCulture);
            }
        }
        
        public static string CaldeTor_Discussion_Pinned {
            get {
                return ResourceManager.GetString("CaldeTor_Discussion_Pinned", resourceCulture);
            }
        }
        
        public static string CaldeTor_Discussion_Pinned_From {
            get {
                return ResourceManager.GetString("CaldeTor_Discussion_Pinned_From", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reaction_Any is its own key under the Discussion_Reaction_ prefix. GetString gets the
        /// full literal and does no wildcard or prefix matching.
        /// </summary>
        public static string CaldeTor_Discussion_Reaction_Any {
            get {
                return ResourceManager.GetString("CaldeTor_Discussion_Reaction_Any", resourceCulture);
            }
        }
        
        public static string CaldeTor_Discussion_Reactions {
            get {
                return ResourceManager.GetString("CaldeTor_Discussion_Reactions", resourceCulture);
            }
        }
        
        public static string CaldeTor_Discussion_ReactionUsers {
            get {
                return ResourceManager.GetString("CaldeTor_Discussion_ReactionUsers", resourceCulture);
            }
        }
        
        public static string CaldeTor_Discussion_RemoveMyReaction {
            get {
                return ResourceManager.GetString("CaldeTor_Discussion_RemoveMyReaction", resourceCulture);
            }
        }
        
        public static string CaldeTor_Discussion_Title {
            get {
                return ResourceManager.GetString("CaldeTor_Discussion_Title", resourceCulture);
            }
        }
        
        public static string CaldeTor_Discussion_ToFirst {
            get {
                return ResourceManager.GetString("CaldeTor_Discussion_ToFirst", resourceCulture);
            }
        }
        
        public static string CaldeTor_Discussion_ToLast {
            get {
                return ResourceManager.GetString("CaldeTor_Discussion_ToLast", resourceCulture);
            }
        }
        
        public static string CaldeTor_Discussion_ViewAllReactions {
            get {
                return ResourceManager.GetString("CaldeTor_Discussion_ViewAllReactions", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CaldeTor_Feed_ keys run from here through CaldeTor_Feed_Title. Feed_Accept_Offer is
        /// fetched separately from TelsaNex_AcceptOffer_Title further down, even though both names
        /// mention accepting an offer.
        /// </summary>
        public static string CaldeTor_Feed_Accept_Offer {
            get {
                return ResourceManager.GetString("CaldeTor_Feed_Accept_Offer", resourceCulture);
            }
        }
        
        public static string CaldeTor_Feed_Action_Commented {
            get {
                return ResourceManager.GetString("CaldeTor_Feed_Action_Commented", resourceCulture);
            }
        }
        
        public static string CaldeTor_Feed_Action_FriendDel {
            get {
                return ResourceManager.GetString("CaldeTor_Feed_Action_FriendDel", resourceCulture);
            }
        }
        
        public static string CaldeTor_Feed_Action_FriendNew {
            get {
                return ResourceManager.GetString("CaldeTor_Feed_Action_FriendNew", resourceCulture);
            }
        }
        
        public static string CaldeTor_Feed_Action_Group {
            get {
                return ResourceManager.GetString("CaldeTor_Feed_Action_Group", resourceCulture);
            }
        }
        
        public static string CaldeTor_Feed_Action_GroupNameUpdated {
            get {
                return ResourceManager.GetString("CaldeTor_Feed_Action_GroupNameUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        /// The singular and plural forms are separate keys: JoinInGroup and JoinInGroups,
        /// LeaveFromGroup and LeaveFromGroups, RemovedFromGroup and RemovedFromGroups, and
        /// MembersAddedToGroup and MemberAddedToGroups. This class does no counting, so the caller
        /// chooses which form to read.
        /// </summary>
        public static string CaldeTor_Feed_Action_JoinInGroup {
            get {
                return ResourceManager.GetString("CaldeTor_Feed_Action_JoinInGroup", resourceCulture);
            }
        }
        
        public static string CaldeTor_Feed_Action_JoinInGroups {
            get {
                return ResourceManager.GetString("CaldeTor_Feed_Action_JoinInGroups", resourceCulture);
            }
        }
        
        public static string CaldeTor_Feed_Action_LeaveFromGroup {
            get {
                return ResourceManager.GetString("CaldeTor_Feed_Action_LeaveFromGroup", resourceCulture);
            }
        }
        
        public static string CaldeTor_Feed_Action_LeaveFromGroups {
            get {
                return ResourceManager.GetString("CaldeTor_Feed_Action_LeaveFromGroups", resourceCulture);
            }
        }
        
        public static string CaldeTor_Feed_Action_MemberAddedToGroups {
            get {
                return ResourceManager.GetString("CaldeTor_Feed_Action_MemberAddedToGroups", resourceCulture);
            }
        }
        
        public static string CaldeTor_Feed_Action_MembersAddedToGroup {
            get {
                return ResourceManager.GetString("CaldeTor_Feed_Action_MembersAddedToGroup", resourceCulture);
            }
        }
        
        public static string CaldeTor_Feed_Action_PhotoNew {
            get {
                return ResourceManager.GetString("CaldeTor_Feed_Action_PhotoNew", resourceCulture);
            }
        }
        
        public static string CaldeTor_Feed_Action_RemovedFromGroup {
            get {
                return ResourceManager.GetString("CaldeTor_Feed_Action_RemovedFromGroup", resourceCulture);
            }
        }
        
        public static string CaldeTor_Feed_Action_RemovedFromGroups {
            get {
                return ResourceManager.GetString("CaldeTor_Feed_Action_RemovedFromGroups", resourceCulture);
            }
        }
        
        /// <summary>
        /// Action_Service and ServiceEventMessage below are different keys, and each returns only
        /// its own entry.
        /// </summary>
        public static string CaldeTor_Feed_Action_Service {
            get {
                return ResourceManager.GetString("CaldeTor_Feed_Action_Service", resourceCulture);
            }
        }
        
        public static string CaldeTor_Feed_Action_Voted {
            get {
                return ResourceManager.GetString("CaldeTor_Feed_Action_Voted", resourceCulture);
            }
        }
        
        public static string CaldeTor_Feed_Comments {
            get {
                return ResourceManager.GetString("CaldeTor_Feed_Comments", resourceCulture);
            }
        }
        
        public static string CaldeTor_Feed_Pinned {
            get {
                return ResourceManager.GetString("CaldeTor_Feed_Pinned", resourceCulture);
            }
        }
        
        public static string CaldeTor_Feed_Repost {
            get {
                return ResourceManager.GetString("CaldeTor_Feed_Repost", resourceCulture);
            }
        }
        
        public static string CaldeTor_Feed_ServiceEventMessage {
            get {
                return ResourceManager.GetString("CaldeTor_Feed_ServiceEventMessage", resourceCulture);
            }
        }
        
        public static string CaldeTor_Feed_Title {
            get {
                return ResourceManager.GetString("CaldeTor_Feed_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Group_Details_ keys run through Url. Each is a label, and no group data is read or
        /// combined with it here.
        /// </summary>
        public static string CaldeTor_Group_Details_Created {
            get {
                return ResourceManager.GetString("CaldeTor_Group_Details_Created", resourceCulture);
            }
        }
        
        public static string CaldeTor_Group_Details_Description {
            get {
                return ResourceManager.GetString("CaldeTor_Group_Details_Description", resourceCulture);
            }
        }
        
        public static string CaldeTor_Group_Details_Name {
            get {
                return ResourceManager.GetString("CaldeTor_Group_Details_Name", resourceCulture);
            }
        }
        
        public static string CaldeTor_Group_Details_Privacy {
            get {
                return ResourceManager.GetString("CaldeTor_Group_Details_Privacy", resourceCulture);
            }
        }
        
        /// <summary>
        /// Privacy_Private, Public, Secret and WMPublic are four separate keys. No mapping from a
        /// privacy setting to a key exists here, so a new privacy kind needs its own property and
        /// resource entry.
        /// </summary>
        public static string CaldeTor_Group_Details_Privacy_Private {
            get {
                return ResourceManager.GetString("CaldeTor_Group_Details_Privacy_Private", resourceCulture);
            }
        }
        
        public static string CaldeTor_Group_Details_Privacy_Public {
            get {
                return ResourceManager.GetString("CaldeTor_Group_Details_Privacy_Public", resourceCulture);
            }
        }
        
        public static string CaldeTor_Group_Details_Privacy_Secret {
            get {
                return ResourceManager.GetString("CaldeTor_Group_Details_Privacy_Secret", resourceCulture);
            }
        }
        
        public static string CaldeTor_Group_Details_Privacy_WMPublic {
            get {
                return ResourceManager.GetString("CaldeTor_Group_Details_Privacy_WMPublic", resourceCulture);
            }
        }
        
        public static string CaldeTor_Group_Details_Title {
            get {
                return ResourceManager.GetString("CaldeTor_Group_Details_Title", resourceCulture);
            }
        }
        
        public static string CaldeTor_Group_Details_Url {
            get {
                return ResourceManager.GetString("CaldeTor_Group_Details_Url", resourceCulture);
            }
        }
        
        /// <summary>
        /// InvitedBy is returned without any name filled in. Supplying the inviter is left to the
        /// caller.
        /// </summary>
        public static string CaldeTor_Group_Invite_InvitedBy {
            get {
                return ResourceManager.GetString("CaldeTor_Group_Invite_InvitedBy", resourceCulture);
            }
        }
        
        public static string CaldeTor_Group_Invite_Title {
            get {
                return ResourceManager.GetString("CaldeTor_Group_Invite_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Groups_Hidden, SelectTitle and Title share the plural Groups_ prefix. That prefix is a
        /// different key space from the singular Group_ keys above.
        /// </summary>
        public static string CaldeTor_Groups_Hidden {
            get {
                return ResourceManager.GetString("CaldeTor_Groups_Hidden", resourceCulture);
            }
        }
        
        public static string CaldeTor_Groups_SelectTitle {
            get {
                return ResourceManager.GetString("CaldeTor_Groups_SelectTitle", resourceCulture);
            }
        }
        
        public static string CaldeTor_Groups_Title {
            get {
                return ResourceManager.GetString("CaldeTor_Groups_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Index_Feed, Index_Groups and Index_Notifications are separate entries from the
        /// Feed_Title, Groups_Title and Notifications_Title keys. Changing one does not change the
        /// other.
        /// </summary>
        public static string CaldeTor_Index_Feed {
            get {
                return ResourceManager.GetString("CaldeTor_Index_Feed", resourceCulture);
            }
        }
        
        public static string CaldeTor_Index_Groups {
            get {
                return ResourceManager.GetString("CaldeTor_Index_Groups", resourceCulture);
            }
        }
        
        public static string CaldeTor_Index_Notifications {
            get {
                return ResourceManager.GetString("CaldeTor_Index_Notifications", resourceCulture);
            }
        }
        
        public static string CaldeTor_Index_Title {
            get {
                return ResourceManager.GetString("CaldeTor_Index_Title", resourceCulture);
            }
        }
        
        public static string CaldeTor_Notifications_Title {
            get {
                return ResourceManager.GetString("CaldeTor_Notifications_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The TelsaNex keys run from here to the end of the class. Like every other getter here,
        /// each returns its entry unformatted for the current resourceCulture.
        /// </summary>
        public static string TelsaNex_AcceptOffer_Title {
            get {
                return ResourceManager.GetString("TelsaNex_AcceptOffer_Title", resourceCulture);
            }
        }
        
        public static string TelsaNex_BuyCounter_CounterBid {
            get {
                return ResourceManager.GetString("TelsaNex_BuyCounter_CounterBid", resourceCulture);
            }
        }
        
        public static string TelsaNex_BuyCounter_DoYouReallyWantToExchange {
            get {
                return ResourceManager.GetString("TelsaNex_BuyCounter_DoYouReallyWantToExchange", resourceCulture);
            }
        }
        
        public static string TelsaNex_BuyCounter_Rate {
            get {
                return ResourceManager.GetString("TelsaNex_BuyCounter_Rate", resourceCulture);
            }
        }
        
        public static string TelsaNex_BuyCounter_Title {
            get {
                return ResourceManager.GetString("TelsaNex_BuyCounter_Title", resourceCulture);
            }
        }
        
        public static string TelsaNex_BuyCounter_YourBid {
            get {
                return ResourceManager.GetString("TelsaNex_BuyCounter_YourBid", resourceCulture);
            }
        }
        
        /// <summary>
        /// The format text is returned raw, since no arguments are applied in this getter. Callers
        /// using it as a format pattern pass their own values and must match whatever placeholders
        /// the entry contains.
        /// </summary>
        public static string TelsaNex_BuyPartRemainsFormat {
            get {
                return ResourceManager.GetString("TelsaNex_BuyPartRemainsFormat", resourceCulture);
            }
        }
        
        public static string TelsaNex_ChangeRate_Change {
            get {
                return ResourceManager.GetString("TelsaNex_ChangeRate_Change", resourceCulture);
            }
        }
        
        public static string TelsaNex_ChangeRate_CurrentMarketRate {
            get {
                return ResourceManager.GetString("TelsaNex_ChangeRate_CurrentMarketRate", resourceCulture);
            }
        }
        
        public static string TelsaNex_ChangeRate_CurrentRate {
            get {
                return ResourceManager.GetString("TelsaNex_ChangeRate_CurrentRate", resourceCulture);
            }
        }
        
        /// <summary>
        /// The confirmation is returned as stored. The old and new rates are not inserted here, so
        /// the caller fills in both.
        /// </summary>
        public static string TelsaNex_ChangeRate_DoYauReallyWantToChangeRateFromTo {
            get {
                return ResourceManager.GetString("TelsaNex_ChangeRate_DoYauReallyWantToChangeRateFromTo", resourceCulture);
            }
        }
        
        public static string TelsaNex_ChangeRate_NewRate {
            get {
                return ResourceManager.GetString("TelsaNex_ChangeRate_NewRate", resourceCulture);
            }
        }
        
        /// <summary>
        /// No rates are compared in this getter; it returns only the message text. The check that
        /// decides when to show it lives with the caller.
        /// </summary>
        public static string TelsaNex_ChangeRate_NewRateMustBeDifferent {
            get {
                return ResourceManager.GetString("TelsaNex_ChangeRate_NewRateMustBeDifferent", resourceCulture);
            }
        }
        
        public static string TelsaNex_ChangeRate_RateChanged {
            get {
                return ResourceManager.GetString("TelsaNex_ChangeRate_RateChanged", resourceCulture);
            }
        }
        
        public static string TelsaNex_ChangeRate_Title {
            get {
                return ResourceManager.GetString("TelsaNex_ChangeRate_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// YouWillReceiveFormat, like the other Format-suffixed keys, reaches the caller
        /// unformatted. Any amount must be applied to it by the caller.
        /// </summary>
        public static string TelsaNex_ChangeRate_YouWillReceiveFormat {
            get {
                return ResourceManager.GetString("TelsaNex_ChangeRate_YouWillReceiveFormat", resourceCulture);
            }
        }
        
        public static string TelsaNex_Create_CurrentBankRate {
            get {
                return ResourceManager.GetString("TelsaNex_Create_CurrentBankRate", resourceCulture);
            }
        }
        
        public static string TelsaNex_Create_CurrentMarketRate {
            get {
                return ResourceManager.GetString("TelsaNex_Create_CurrentMarketRate", resourceCulture);
            }
        }
        
        public static string TelsaNex_Create_DirectRate {
            get {
                return ResourceManager.GetString("TelsaNex_Create_DirectRate", resourceCulture);
            }
        }
        
        /// <summary>
        /// HeaderFormat, RateLabelFormat, ReceiveAmount_HintFormat and
        /// ReceiveAmount_HintSuffixFormat are four independent patterns. Joining a hint with its
        /// suffix, if done, happens outside this class.
        /// </summary>
        public static string TelsaNex_Create_HeaderFormat {
            get {
                return ResourceManager.GetString("TelsaNex_Create_HeaderFormat", resourceCulture);
            }
        }
        
        public static string TelsaNex_Create_Intro {
            get {
                return ResourceManager.GetString("TelsaNex_Create_Intro", resourceCulture);
            }
        }
        
        public static string TelsaNex_Create_PayAmount {
            get {
                return ResourceManager.GetString("TelsaNex_Create_PayAmount", resourceCulture);
            }
        }
        
        /// <summary>
        /// QuickOfferFeeHint and RealRateHint are fetched separately. Neither carries a fee or rate
        /// value from this code.
        /// </summary>
        public static string TelsaNex_Create_QuickOfferFeeHint {
            get {
                return ResourceManager.GetString("TelsaNex_Create_QuickOfferFeeHint", resourceCulture);
            }
        }
        
        public static string TelsaNex_Create_RateDifferFromAverage {
            get {
                return ResourceManager.GetString("TelsaNex_Create_RateDifferFromAverage", resourceCulture);
            }
        }
        
        public static string TelsaNex_Create_RateLabelFormat {
            get {
                return ResourceManager.GetString("TelsaNex_Create_RateLabelFormat", resourceCulture);
            }
        }
        
        public static string TelsaNex_Create_RealRateHint {
            get {
                return ResourceManager.GetString("TelsaNex_Create_RealRateHint", resourceCulture);
            }
        }
        
        public static string TelsaNex_Create_ReceiveAmount {
            get {
                return ResourceManager.GetString("TelsaNex_Create_ReceiveAmount", resourceCulture);
            }
        }
        
        public static string TelsaNex_Create_ReceiveAmount_HintFormat {
            get {
                return ResourceManager.GetString("TelsaNex_Create_ReceiveAmount_HintFormat", resourceCulture);
            }
        }
        
        public static string TelsaNex_Create_ReceiveAmount_HintSuffixFormat {
            get {
                return ResourceManager.GetString("TelsaNex_Create_ReceiveAmount_HintSuffixFormat", resourceCulture);
            }
        }
        
        public static string TelsaNex_Create_ReverseRate {
            get {
                return ResourceManager.GetString("TelsaNex_Create_ReverseRate", resourceCulture);
            }
        }
        
        public static string TelsaNex_Create_Success {
            get {
                return ResourceManager.GetString("TelsaNex_Create_Success", resourceCulture);
            }
        }
        
        public static string TelsaNex_Create_Title {
            get {
                return ResourceManager.GetString("TelsaNex_Create_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// ValidRateFrom, ValidRateFromTo and ValidRateTo are three separate keys. Choosing among
        /// them by which bounds are set is done by the caller, which reads only the one it needs.
        /// </summary>
        public static string TelsaNex_Create_ValidRateFrom {
            get {
                return ResourceManager.GetString("TelsaNex_Create_ValidRateFrom", resourceCulture);
            }
        }
        
        public static string TelsaNex_Create_ValidRateFromTo {
            get {
                return ResourceManager.GetString("TelsaNex_Create_ValidRateFromTo", resourceCulture);
            }
        }
        
        public static string TelsaNex_Create_ValidRateTo {
            get {
                return ResourceManager.GetString("TelsaNex_Create_ValidRateTo", resourceCulture);
            }
        }
        
        public static string TelsaNex_Index_All {
            get {
                return ResourceManager.GetString("TelsaNex_Index_All", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last property in the class. Like the rest, each read repeats the lookup
        /// under the current resourceCulture, so a culture change takes effect on the next read.
        /// </summary>
        public static string TelsaNex_Index_Currency {
            get {
                return ResourceManager.GetString("TelsaNex_Index_Currency", resourceCulture);
            }
        }
    }
}
