/*
 * Exposes localized text for keys running from Megaseller_ through Purse_Edit_ as static read-only
 * properties of SR. Each getter passes a key spelled the same as its property name to
 * ResourceManager.GetString, together with the class-wide resourceCulture, and returns the result
 * directly. No getter has a field or cache of its own. The only shared state is those two class
 * members, so changing resourceCulture changes what every property returns on its next read. No
 * call has to come first: the lookup runs again on each property access.
 */
namespace Resx {
    public partial class SR {

    /// <summary>
    /// The property is static and has no setter, so callers read
    /// SR.Megaseller_Action_CouponValidTill without an instance. The text can change only through
    /// the resource entries or resourceCulture. The literal key decides what is found, not the
    /// property name. Renaming the property keeps working, but changing the literal without a
    /// matching resource entry does not.
    /// </summary>
    public static string Megaseller_Action_CouponValidTill {
            get {
                // The lookup walks the culture chain. With resourceCulture set to ru-RU, it tries
                // the ru-RU resources, then ru, then the neutral resources, and returns the first
                // value stored under this key. A culture with no translation of this entry
                // therefore shows the neutral text instead of failing.
                return ResourceManager.GetString("Megaseller_Action_CouponValidTill", resourceCulture);
            }
        }

    public static string Megaseller_Action_Discount {
            get {
                // When resourceCulture is null, .NET's ResourceManager uses the calling thread's
                // CurrentUICulture. Two threads with different UI cultures can then read different
                // languages from this same property at the same moment.
                return ResourceManager.GetString("Megaseller_Action_Discount", resourceCulture);
            }
        }

    public static string Megaseller_Action_GetCoupon {
            get {
                // A key that no culture in the chain contains yields null, not an exception.
                // Concatenating that null produces empty text, but passing it as the format to
                // string.Format throws ArgumentNullException. An entry dropped from the resources
                // therefore fails quietly or loudly depending on how the caller uses it.
                return ResourceManager.GetString("Megaseller_Action_GetCoupon", resourceCulture);
            }
        }

    public static string Megaseller_Action_Name {
            get {
                // An entry stored with an empty value comes back as an empty string, which differs
                // from the null of a missing key. A caller that checks only for null will show
                // blank text for such an entry.
                return ResourceManager.GetString("Megaseller_Action_Name", resourceCulture);
            }
        }

    public static string Megaseller_Action_ObjectType {
            get {
                // If no neutral resources can be located at all, the resource manager throws
                // MissingManifestResourceException from this getter instead of returning null. A
                // broken resource build therefore surfaces on the first property read, not
                // earlier.
                return ResourceManager.GetString("Megaseller_Action_ObjectType", resourceCulture);
            }
        }

    public static string Megaseller_Action_Phone {
            get {
                // GetString throws InvalidOperationException when the entry under the key holds
                // something other than a string. Every entry read through these properties must be
                // stored as a string value.
                return ResourceManager.GetString("Megaseller_Action_Phone", resourceCulture);
            }
        }

    public static string Megaseller_Action_Price {
            get {
                // No value is cached per property: each read repeats the lookup, and any caching
                // of resource sets belongs to the manager. A caller that keeps the returned text
                // keeps the old language after resourceCulture changes, while reading the property
                // again gives the new one.
                return ResourceManager.GetString("Megaseller_Action_Price", resourceCulture);
            }
        }

    public static string Megaseller_Action_Promocode {
            get {
                return ResourceManager.GetString("Megaseller_Action_Promocode", resourceCulture);
            }
        }

    public static string Megaseller_Action_Title {
            get {
                return ResourceManager.GetString("Megaseller_Action_Title", resourceCulture);
            }
        }

    public static string Megaseller_Action_Url {
            get {
                // The text under Megaseller_Action_Url is returned like any other entry. Nothing
                // here parses it or checks that it has the form of an address.
                return ResourceManager.GetString("Megaseller_Action_Url", resourceCulture);
            }
        }

    /// <summary>
    /// WorkingDays and the WorkingHours entry that follows are separate keys, translated and looked
    /// up independently. Editing one leaves the other unchanged.
    /// </summary>
    public static string Megaseller_Action_WorkingDays {
            get {
                return ResourceManager.GetString("Megaseller_Action_WorkingDays", resourceCulture);
            }
        }

    public static string Megaseller_Action_WorkingHours {
            get {
                return ResourceManager.GetString("Megaseller_Action_WorkingHours", resourceCulture);
            }
        }

    /// <summary>
    /// The members are ordered alphabetically by key, ignoring case, and the underscore sorts ahead
    /// of letters. For example, Megaseller_Category_ comes before Megaseller_Coupon_, and
    /// Pay_Index_ comes before PaymentLink_. Putting a new key in the same order keeps it next to
    /// its siblings.
    /// </summary>
    public static string Megaseller_Category_Filter_Title {
            get {
                return ResourceManager.GetString("Megaseller_Category_Filter_Title", resourceCulture);
            }
        }

    /// <summary>
    /// Having Format in the key name does not mean any formatting happens here. The getter returns
    /// the stored text unchanged and substitutes no arguments, so filling in values is the caller's
    /// job. The same holds for NicknameFormat and for the keys named Template further down.
    /// </summary>
    public static string Megaseller_Coupon_AccrualFormat {
            get {
                return ResourceManager.GetString("Megaseller_Coupon_AccrualFormat", resourceCulture);
            }
        }

    public static string Megaseller_Coupon_Activated {
            get {
                return ResourceManager.GetString("Megaseller_Coupon_Activated", resourceCulture);
            }
        }

    /// <summary>
    /// ActivatedYes is a distinct key from Activated, not a variant chosen by the getter. Each
    /// returns only its own entry.
    /// </summary>
    public static string Megaseller_Coupon_ActivatedYes {
            get {
                return ResourceManager.GetString("Megaseller_Coupon_ActivatedYes", resourceCulture);
            }
        }

    public static string Megaseller_Coupon_NicknameFormat {
            get {
                return ResourceManager.GetString("Megaseller_Coupon_NicknameFormat", resourceCulture);
            }
        }

    public static string Megaseller_Coupon_Open {
            get {
                return ResourceManager.GetString("Megaseller_Coupon_Open", resourceCulture);
            }
        }

    public static string Megaseller_Coupon_Title {
            get {
                return ResourceManager.GetString("Megaseller_Coupon_Title", resourceCulture);
            }
        }

    public static string Megaseller_Coupon_Value {
            get {
                return ResourceManager.GetString("Megaseller_Coupon_Value", resourceCulture);
            }
        }

    /// <summary>
    /// Megaseller_Coupons_ (plural) and Megaseller_Coupon_ (singular) are different prefixes. A
    /// literal has to carry the exact prefix its resource entry uses, because a near miss compiles
    /// and then returns null.
    /// </summary>
    public static string Megaseller_Coupons_ShowOnlyActive {
            get {
                return ResourceManager.GetString("Megaseller_Coupons_ShowOnlyActive", resourceCulture);
            }
        }

    public static string Megaseller_Coupons_Title {
            get {
                return ResourceManager.GetString("Megaseller_Coupons_Title", resourceCulture);
            }
        }

    public static string Megaseller_Filter_Category {
            get {
                return ResourceManager.GetString("Megaseller_Filter_Category", resourceCulture);
            }
        }

    public static string Megaseller_GoToPartner {
            get {
                return ResourceManager.GetString("Megaseller_GoToPartner", resourceCulture);
            }
        }

    /// <summary>
    /// The compiler rejects two properties with the same name but does not compare the key
    /// literals. Two differently named properties could therefore point at one entry and return
    /// identical text.
    /// </summary>
    public static string Megaseller_Index_MyCoupons {
            get {
                return ResourceManager.GetString("Megaseller_Index_MyCoupons", resourceCulture);
            }
        }

    public static string Megaseller_Index_Title {
            get {
                return ResourceManager.GetString("Megaseller_Index_Title", resourceCulture);
            }
        }

    /// <summary>
    /// Menu_Actions uses its own prefix among the Megaseller_ keys but goes through the same
    /// lookup. A prefix is only part of the key string and has no effect on how the value is found.
    /// </summary>
    public static string Menu_Actions {
            get {
                return ResourceManager.GetString("Menu_Actions", resourceCulture);
            }
        }

    public static string Messages_AddChat_NotFound {
            get {
                return ResourceManager.GetString("Messages_AddChat_NotFound", resourceCulture);
            }
        }

    public static string Messages_AddChat_SearchPlaceholder {
            get {
                return ResourceManager.GetString("Messages_AddChat_SearchPlaceholder", resourceCulture);
            }
        }

    public static string Messages_AddChat_Title {
            get {
                return ResourceManager.GetString("Messages_AddChat_Title", resourceCulture);
            }
        }

    /// <summary>
    /// Accept and, further down, Reject are separate entries. Which one is shown is decided where
    /// the text is used, not in these getters.
    /// </summary>
    public static string Messages_Details_Accept {
            get {
                return ResourceManager.GetString("Messages_Details_Accept", resourceCulture);
            }
        }

    public static string Messages_Details_Chat {
            get {
                return ResourceManager.GetString("Messages_Details_Chat", resourceCulture);
            }
        }

    public static string Messages_Details_Date {
            get {
                return ResourceManager.GetString("Messages_Details_Date", resourceCulture);
            }
        }

    public static string Messages_Details_From {
            get {
                return ResourceManager.GetString("Messages_Details_From", resourceCulture);
            }
        }

    public static string Messages_Details_Next {
            get {
                return ResourceManager.GetString("Messages_Details_Next", resourceCulture);
            }
        }

    public static string Messages_Details_Previous {
            get {
                return ResourceManager.GetString("Messages_Details_Previous", resourceCulture);
            }
        }

    public static string Messages_Details_Reject {
            get {
                return ResourceManager.GetString("Messages_Details_Reject", resourceCulture);
            }
        }

    public static string Messages_Details_Text {
            get {
                return ResourceManager.GetString("Messages_Details_Text", resourceCulture);
            }
        }

    /// <summary>
    /// Title_AuthRequest, Title_Incoming and Title_Outgoing are three sibling keys that share a
    /// Title_ segment. Each must be spelled in full, because the lookup matches the whole key and
    /// never just a prefix.
    /// </summary>
    public static string Messages_Details_Title_AuthRequest {
            get {
                return ResourceManager.GetString("Messages_Details_Title_AuthRequest", resourceCulture);
            }
        }

    public static string Messages_Details_Title_Incoming {
            get {
                return ResourceManager.GetString("Messages_Details_Title_Incoming", resourceCulture);
            }
        }

    public static string Messages_Details_Title_Outgoing {
            get {
                return ResourceManager.GetString("Messages_Details_Title_Outgoing", resourceCulture);
            }
        }

    public static string Messages_Details_To {
            get {
                return ResourceManager.GetString("Messages_Details_To", resourceCulture);
            }
        }

    public static string Messages_Links_Title {
            get {
                return ResourceManager.GetString("Messages_Links_Title", resourceCulture);
            }
        }

    public static string Messages_Links_UrlCopied {
            get {
                return ResourceManager.GetString("Messages_Links_UrlCopied", resourceCulture);
            }
        }

    public static string Messages_Links_ViewMessage {
            get {
                return ResourceManager.GetString("Messages_Links_ViewMessage", resourceCulture);
            }
        }

    public static string Messages_List_Title {
            get {
                return ResourceManager.GetString("Messages_List_Title", resourceCulture);
            }
        }

    /// <summary>
    /// IncomingInvoiceFor here and OutgoingInvoiceFor two properties below are a pair of
    /// independent entries. A translation added for one culture does not supply the other.
    /// </summary>
    public static string Messages_Recent_IncomingInvoiceFor {
            get {
                return ResourceManager.GetString("Messages_Recent_IncomingInvoiceFor", resourceCulture);
            }
        }

    public static string Messages_Recent_MarkAllAsRead {
            get {
                return ResourceManager.GetString("Messages_Recent_MarkAllAsRead", resourceCulture);
            }
        }

    public static string Messages_Recent_OutgoingInvoiceFor {
            get {
                return ResourceManager.GetString("Messages_Recent_OutgoingInvoiceFor", resourceCulture);
            }
        }

    public static string Messages_Recent_Title {
            get {
                return ResourceManager.GetString("Messages_Recent_Title", resourceCulture);
            }
        }

    public static string Nfc_FailedToReadCard {
            get {
                return ResourceManager.GetString("Nfc_FailedToReadCard", resourceCulture);
            }
        }

    public static string Nfc_HoldCardStill {
            get {
                return ResourceManager.GetString("Nfc_HoldCardStill", resourceCulture);
            }
        }

    /// <summary>
    /// No is a bare key with no screen prefix. It still follows the same order, landing between
    /// Nfc_ and NotificationPush_.
    /// </summary>
    public static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }

    /// <summary>
    /// NotificationPush_ and Notifications_ are distinct prefixes. NotificationPush_ sorts first
    /// because p comes before s after the shared text.
    /// </summary>
    public static string NotificationPush_PermissionRequiredReason {
            get {
                return ResourceManager.GetString("NotificationPush_PermissionRequiredReason", resourceCulture);
            }
        }

    public static string Notifications_Details_Date {
            get {
                return ResourceManager.GetString("Notifications_Details_Date", resourceCulture);
            }
        }

    public static string Notifications_Details_From {
            get {
                return ResourceManager.GetString("Notifications_Details_From", resourceCulture);
            }
        }

    public static string Notifications_Details_Subject {
            get {
                return ResourceManager.GetString("Notifications_Details_Subject", resourceCulture);
            }
        }

    public static string Notifications_Details_Text {
            get {
                return ResourceManager.GetString("Notifications_Details_Text", resourceCulture);
            }
        }

    public static string Notifications_Details_Title {
            get {
                return ResourceManager.GetString("Notifications_Details_Title", resourceCulture);
            }
        }

    public static string Notifications_List_AlertTitle {
            get {
                return ResourceManager.GetString("Notifications_List_AlertTitle", resourceCulture);
            }
        }

    public static string Notifications_List_AnswerPushed {
            get {
                return ResourceManager.GetString("Notifications_List_AnswerPushed", resourceCulture);
            }
        }

    public static string Notifications_List_Clear {
            get {
                return ResourceManager.GetString("Notifications_List_Clear", resourceCulture);
            }
        }

    public static string Notifications_List_CopyCode {
            get {
                return ResourceManager.GetString("Notifications_List_CopyCode", resourceCulture);
            }
        }

    public static string Notifications_List_Delete {
            get {
                return ResourceManager.GetString("Notifications_List_Delete", resourceCulture);
            }
        }

    public static string Notifications_List_DoYouReallyWantToClear {
            get {
                return ResourceManager.GetString("Notifications_List_DoYouReallyWantToClear", resourceCulture);
            }
        }

    /// <summary>
    /// DoYouReallyWantToDelete and the Clear variant above are separate questions under separate
    /// keys. Neither getter checks or composes the other's text.
    /// </summary>
    public static string Notifications_List_DoYouReallyWantToDelete {
            get {
                return ResourceManager.GetString("Notifications_List_DoYouReallyWantToDelete", resourceCulture);
            }
        }

    public static string Notifications_List_ListEmptyMessage {
            get {
                return ResourceManager.GetString("Notifications_List_ListEmptyMessage", resourceCulture);
            }
        }

    public static string Notifications_List_PushAnswer {
            get {
                return ResourceManager.GetString("Notifications_List_PushAnswer", resourceCulture);
            }
        }

    public static string Notifications_List_Title {
            get {
                return ResourceManager.GetString("Notifications_List_Title", resourceCulture);
            }
        }

    public static string OutgoingInvoice_Details_Address {
            get {
                return ResourceManager.GetString("OutgoingInvoice_Details_Address", resourceCulture);
            }
        }

    public static string OutgoingInvoice_Details_Amount {
            get {
                return ResourceManager.GetString("OutgoingInvoice_Details_Amount", resourceCulture);
            }
        }

    public static string OutgoingInvoice_Details_Description {
            get {
                return ResourceManager.GetString("OutgoingInvoice_Details_Description", resourceCulture);
            }
        }

    public static string OutgoingInvoice_Details_Id {
            get {
                return ResourceManager.GetString("OutgoingInvoice_Details_Id", resourceCulture);
            }
        }

    /// <summary>
    /// OutgoingInvoice_Details_IdInStore and PaymentLink_Create_IdInStore share a tail but are
    /// different entries. Translating or rewording one leaves the other untouched.
    /// </summary>
    public static string OutgoingInvoice_Details_IdInStore {
            get {
                return ResourceManager.GetString("OutgoingInvoice_Details_IdInStore", resourceCulture);
            }
        }

    public static string OutgoingInvoice_Details_IssueDate {
            get {
                return ResourceManager.GetString("OutgoingInvoice_Details_IssueDate", resourceCulture);
            }
        }

    public static string OutgoingInvoice_Details_PayDate {
            get {
                return ResourceManager.GetString("OutgoingInvoice_Details_PayDate", resourceCulture);
            }
        }

    public static string OutgoingInvoice_Details_ProtectionPeriod {
            get {
                return ResourceManager.GetString("OutgoingInvoice_Details_ProtectionPeriod", resourceCulture);
            }
        }

    public static string OutgoingInvoice_Details_Purse {
            get {
                return ResourceManager.GetString("OutgoingInvoice_Details_Purse", resourceCulture);
            }
        }

    public static string OutgoingInvoice_Details_Receiver {
            get {
                return ResourceManager.GetString("OutgoingInvoice_Details_Receiver", resourceCulture);
            }
        }

    public static string OutgoingInvoice_Details_Redo {
            get {
                return ResourceManager.GetString("OutgoingInvoice_Details_Redo", resourceCulture);
            }
        }

    public static string OutgoingInvoice_Details_RefuseDate {
            get {
                return ResourceManager.GetString("OutgoingInvoice_Details_RefuseDate", resourceCulture);
            }
        }

    public static string OutgoingInvoice_Details_State {
            get {
                return ResourceManager.GetString("OutgoingInvoice_Details_State", resourceCulture);
            }
        }

    public static string OutgoingInvoice_Details_Title {
            get {
                return ResourceManager.GetString("OutgoingInvoice_Details_Title", resourceCulture);
            }
        }

    public static string OutgoingInvoice_Details_Transaction {
            get {
                return ResourceManager.GetString("OutgoingInvoice_Details_Transaction", resourceCulture);
            }
        }

    public static string OutgoingInvoice_Details_Valid {
            get {
                return ResourceManager.GetString("OutgoingInvoice_Details_Valid", resourceCulture);
            }
        }

    /// <summary>
    /// OutgoingInvoice_List_Copy is its own key, separate from PaymentLink_Create_Copy. The same
    /// word on two screens still needs an entry for each.
    /// </summary>
    public static string OutgoingInvoice_List_Copy {
            get {
                return ResourceManager.GetString("OutgoingInvoice_List_Copy", resourceCulture);
            }
        }

    public static string OutgoingInvoice_List_Title {
            get {
                return ResourceManager.GetString("OutgoingInvoice_List_Title", resourceCulture);
            }
        }

    public static string Pay_Index_Contractor {
            get {
                return ResourceManager.GetString("Pay_Index_Contractor", resourceCulture);
            }
        }

    public static string Pay_Index_Phone {
            get {
                return ResourceManager.GetString("Pay_Index_Phone", resourceCulture);
            }
        }

    public static string Pay_Index_Template {
            get {
                return ResourceManager.GetString("Pay_Index_Template", resourceCulture);
            }
        }

    public static string PaymentLink_Create_Amount {
            get {
                return ResourceManager.GetString("PaymentLink_Create_Amount", resourceCulture);
            }
        }

    public static string PaymentLink_Create_Copy {
            get {
                return ResourceManager.GetString("PaymentLink_Create_Copy", resourceCulture);
            }
        }

    public static string PaymentLink_Create_Create {
            get {
                return ResourceManager.GetString("PaymentLink_Create_Create", resourceCulture);
            }
        }

    public static string PaymentLink_Create_Description {
            get {
                return ResourceManager.GetString("PaymentLink_Create_Description", resourceCulture);
            }
        }

    /// <summary>
    /// Suffixes such as _Placeholder, _Hint and _SelectorTitle carry no meaning in code. They are
    /// part of the key text, and the getter treats them like any other entry.
    /// </summary>
    public static string PaymentLink_Create_Description_Placeholder {
            get {
                return ResourceManager.GetString("PaymentLink_Create_Description_Placeholder", resourceCulture);
            }
        }

    public static string PaymentLink_Create_IdInStore {
            get {
                return ResourceManager.GetString("PaymentLink_Create_IdInStore", resourceCulture);
            }
        }

    public static string PaymentLink_Create_IdInStore_Hint {
            get {
                return ResourceManager.GetString("PaymentLink_Create_IdInStore_Hint", resourceCulture);
            }
        }

    public static string PaymentLink_Create_IdInStore_Placeholder {
            get {
                return ResourceManager.GetString("PaymentLink_Create_IdInStore_Placeholder", resourceCulture);
            }
        }

    public static string PaymentLink_Create_Purse {
            get {
                return ResourceManager.GetString("PaymentLink_Create_Purse", resourceCulture);
            }
        }

    /// <summary>
    /// This key ends in Purse_SelectorTitle, while the Paymer_Payoff_ counterpart uses
    /// Purse_Selector_Title with an extra underscore. Copying the pattern from one to the other
    /// yields a key that is not found, so null comes back.
    /// </summary>
    public static string PaymentLink_Create_Purse_SelectorTitle {
            get {
                return ResourceManager.GetString("PaymentLink_Create_Purse_SelectorTitle", resourceCulture);
            }
        }

    public static string PaymentLink_Create_ResultTemplate {
            get {
                return ResourceManager.GetString("PaymentLink_Create_ResultTemplate", resourceCulture);
            }
        }

    public static string PaymentLink_Create_Share {
            get {
                return ResourceManager.GetString("PaymentLink_Create_Share", resourceCulture);
            }
        }

    public static string PaymentLink_Create_Title {
            get {
                return ResourceManager.GetString("PaymentLink_Create_Title", resourceCulture);
            }
        }

    public static string PaymentLink_Create_ValidityPeriod {
            get {
                return ResourceManager.GetString("PaymentLink_Create_ValidityPeriod", resourceCulture);
            }
        }

    public static string PaymentLink_Create_ValidityPeriod_Hint {
            get {
                return ResourceManager.GetString("PaymentLink_Create_ValidityPeriod_Hint", resourceCulture);
            }
        }

    public static string PaymentLink_Details_Link {
            get {
                return ResourceManager.GetString("PaymentLink_Details_Link", resourceCulture);
            }
        }

    public static string PaymentLink_Details_PayTill {
            get {
                return ResourceManager.GetString("PaymentLink_Details_PayTill", resourceCulture);
            }
        }

    public static string PaymentLink_Details_ShareTemplate {
            get {
                return ResourceManager.GetString("PaymentLink_Details_ShareTemplate", resourceCulture);
            }
        }

    public static string PaymentLink_Details_Title {
            get {
                return ResourceManager.GetString("PaymentLink_Details_Title", resourceCulture);
            }
        }

    public static string Paymer_Payoff_Agreement {
            get {
                return ResourceManager.GetString("Paymer_Payoff_Agreement", resourceCulture);
            }
        }

    /// <summary>
    /// Paymer_Payoff_AgreementUrl comes back as plain text, like Megaseller_Action_Url. It is not
    /// turned into a Uri or validated here.
    /// </summary>
    public static string Paymer_Payoff_AgreementUrl {
            get {
                return ResourceManager.GetString("Paymer_Payoff_AgreementUrl", resourceCulture);
            }
        }

    public static string Paymer_Payoff_Amount {
            get {
                return ResourceManager.GetString("Paymer_Payoff_Amount", resourceCulture);
            }
        }

    public static string Paymer_Payoff_Code {
            get {
                return ResourceManager.GetString("Paymer_Payoff_Code", resourceCulture);
            }
        }

    /// <summary>
    /// Paymer_Payoff_CodePh is looked up under exactly that spelling. Expanding or recasing it in
    /// the literal would miss the entry.
    /// </summary>
    public static string Paymer_Payoff_CodePh {
            get {
                return ResourceManager.GetString("Paymer_Payoff_CodePh", resourceCulture);
            }
        }

    public static string Paymer_Payoff_Confirm_Title {
            get {
                return ResourceManager.GetString("Paymer_Payoff_Confirm_Title", resourceCulture);
            }
        }

    public static string Paymer_Payoff_Number {
            get {
                return ResourceManager.GetString("Paymer_Payoff_Number", resourceCulture);
            }
        }

    public static string Paymer_Payoff_NumberPlaceholder {
            get {
                return ResourceManager.GetString("Paymer_Payoff_NumberPlaceholder", resourceCulture);
            }
        }

    public static string Paymer_Payoff_Payoff {
            get {
                return ResourceManager.GetString("Paymer_Payoff_Payoff", resourceCulture);
            }
        }

    public static string Paymer_Payoff_Purse {
            get {
                return ResourceManager.GetString("Paymer_Payoff_Purse", resourceCulture);
            }
        }

    public static string Paymer_Payoff_Purse_Selector_Title {
            get {
                return ResourceManager.GetString("Paymer_Payoff_Purse_Selector_Title", resourceCulture);
            }
        }

    public static string Paymer_Payoff_Title {
            get {
                return ResourceManager.GetString("Paymer_Payoff_Title", resourceCulture);
            }
        }

    public static string Paymer_Payoff_YouConfirmAcceptanceOf {
            get {
                return ResourceManager.GetString("Paymer_Payoff_YouConfirmAcceptanceOf", resourceCulture);
            }
        }

    public static string Paymer_Payoff_YouHaveNoAppropriatePurses {
            get {
                return ResourceManager.GetString("Paymer_Payoff_YouHaveNoAppropriatePurses", resourceCulture);
            }
        }

    public static string Permissions_Allow {
            get {
                return ResourceManager.GetString("Permissions_Allow", resourceCulture);
            }
        }

    public static string Permissions_Later {
            get {
                return ResourceManager.GetString("Permissions_Later", resourceCulture);
            }
        }

    public static string PhotoId_FailedToFindImageSource {
            get {
                return ResourceManager.GetString("PhotoId_FailedToFindImageSource", resourceCulture);
            }
        }

    public static string PhotoId_Hint {
            get {
                return ResourceManager.GetString("PhotoId_Hint", resourceCulture);
            }
        }

    public static string PhotoId_HowToDoIt {
            get {
                return ResourceManager.GetString("PhotoId_HowToDoIt", resourceCulture);
            }
        }

    public static string PhotoId_UploadSuccess {
            get {
                return ResourceManager.GetString("PhotoId_UploadSuccess", resourceCulture);
            }
        }

    public static string PinLock_Check_ConfirmCurrentPin {
            get {
                return ResourceManager.GetString("PinLock_Check_ConfirmCurrentPin", resourceCulture);
            }
        }

    public static string PinLock_Check_Title {
            get {
                return ResourceManager.GetString("PinLock_Check_Title", resourceCulture);
            }
        }

    public static string PinLock_DoYouReallyWantToReset {
            get {
                return ResourceManager.GetString("PinLock_DoYouReallyWantToReset", resourceCulture);
            }
        }

    public static string PinLock_Fingerprint_Cancel {
            get {
                return ResourceManager.GetString("PinLock_Fingerprint_Cancel", resourceCulture);
            }
        }

    public static string PinLock_Fingerprint_Intro {
            get {
                return ResourceManager.GetString("PinLock_Fingerprint_Intro", resourceCulture);
            }
        }

    public static string PinLock_InvalidPin {
            get {
                return ResourceManager.GetString("PinLock_InvalidPin", resourceCulture);
            }
        }

    public static string PinLock_Length {
            get {
                return ResourceManager.GetString("PinLock_Length", resourceCulture);
            }
        }

    public static string PinLock_ResetPin {
            get {
                return ResourceManager.GetString("PinLock_ResetPin", resourceCulture);
            }
        }

    /// <summary>
    /// The Minutes variant here and the Seconds variant below are two independent template entries.
    /// Both are returned raw, and choosing between them happens outside these getters.
    /// </summary>
    public static string PinLock_TillNextAttemptTemplateMinutes {
            get {
                return ResourceManager.GetString("PinLock_TillNextAttemptTemplateMinutes", resourceCulture);
            }
        }

    public static string PinLock_TillNextAttemptTemplateSeconds {
            get {
                return ResourceManager.GetString("PinLock_TillNextAttemptTemplateSeconds", resourceCulture);
            }
        }

    public static string PinLock_Title {
            get {
                return ResourceManager.GetString("PinLock_Title", resourceCulture);
            }
        }

    public static string Pos_Index_Amount {
            get {
                return ResourceManager.GetString("Pos_Index_Amount", resourceCulture);
            }
        }

    public static string Pos_Index_AuthNotSupported {
            get {
                return ResourceManager.GetString("Pos_Index_AuthNotSupported", resourceCulture);
            }
        }

    public static string Pos_Index_DoYouReallyWantToReject {
            get {
                return ResourceManager.GetString("Pos_Index_DoYouReallyWantToReject", resourceCulture);
            }
        }

    public static string Pos_Index_OrderId {
            get {
                return ResourceManager.GetString("Pos_Index_OrderId", resourceCulture);
            }
        }

    public static string Pos_Index_OrderSuccessfullyPaid {
            get {
                return ResourceManager.GetString("Pos_Index_OrderSuccessfullyPaid", resourceCulture);
            }
        }

    public static string Pos_Index_ParametersNotParsed {
            get {
                return ResourceManager.GetString("Pos_Index_ParametersNotParsed", resourceCulture);
            }
        }

    public static string Pos_Index_PosId {
            get {
                return ResourceManager.GetString("Pos_Index_PosId", resourceCulture);
            }
        }

    public static string Pos_Index_Reject {
            get {
                return ResourceManager.GetString("Pos_Index_Reject", resourceCulture);
            }
        }

    public static string Pos_Index_Title {
            get {
                return ResourceManager.GetString("Pos_Index_Title", resourceCulture);
            }
        }

    /// <summary>
    /// InvoiceNotFound, InvoicePaid and InvoiceRejected under Pos_Waiting_ are three separate
    /// entries. A getter supplies only its own text and checks no invoice state.
    /// </summary>
    public static string Pos_Waiting_InvoiceNotFound {
            get {
                return ResourceManager.GetString("Pos_Waiting_InvoiceNotFound", resourceCulture);
            }
        }

    public static string Pos_Waiting_InvoicePaid {
            get {
                return ResourceManager.GetString("Pos_Waiting_InvoicePaid", resourceCulture);
            }
        }

    public static string Pos_Waiting_InvoiceRejected {
            get {
                return ResourceManager.GetString("Pos_Waiting_InvoiceRejected", resourceCulture);
            }
        }

    public static string Pos_Waiting_Text {
            get {
                return ResourceManager.GetString("Pos_Waiting_Text", resourceCulture);
            }
        }

    public static string Purse_Confirm_Title {
            get {
                return ResourceManager.GetString("Purse_Confirm_Title", resourceCulture);
            }
        }

    public static string Purse_Create_Agreement {
            get {
                return ResourceManager.GetString("Purse_Create_Agreement", resourceCulture);
            }
        }

    public static string Purse_Create_ErrorGetAgreement {
            get {
                return ResourceManager.GetString("Purse_Create_ErrorGetAgreement", resourceCulture);
            }
        }

    /// <summary>
    /// Purse_Create_HiddenPurseAlreadyExists only supplies message text. Nothing here detects
    /// whether such a purse exists.
    /// </summary>
    public static string Purse_Create_HiddenPurseAlreadyExists {
            get {
                return ResourceManager.GetString("Purse_Create_HiddenPurseAlreadyExists", resourceCulture);
            }
        }

    public static string Purse_Create_Name {
            get {
                return ResourceManager.GetString("Purse_Create_Name", resourceCulture);
            }
        }

    public static string Purse_Create_Title {
            get {
                return ResourceManager.GetString("Purse_Create_Title", resourceCulture);
            }
        }

    public static string Purse_Create_Type {
            get {
                return ResourceManager.GetString("Purse_Create_Type", resourceCulture);
            }
        }

    public static string Purse_Create_Type_SelectorTitle {
            get {
                return ResourceManager.GetString("Purse_Create_Type_SelectorTitle", resourceCulture);
            }
        }

    public static string Purse_Create_YouConfirmAcceptanceOf {
            get {
                return ResourceManager.GetString("Purse_Create_YouConfirmAcceptanceOf", resourceCulture);
            }
        }

    public static string Purse_Details_Amount {
            get {
                return ResourceManager.GetString("Purse_Details_Amount", resourceCulture);
            }
        }

    public static string Purse_Details_Archive {
            get {
                return ResourceManager.GetString("Purse_Details_Archive", resourceCulture);
            }
        }

    public static string Purse_Details_ArchiveSuccess {
            get {
                return ResourceManager.GetString("Purse_Details_ArchiveSuccess", resourceCulture);
            }
        }

    public static string Purse_Details_BtnSend {
            get {
                return ResourceManager.GetString("Purse_Details_BtnSend", resourceCulture);
            }
        }

    public static string Purse_Details_BtnTopup {
            get {
                return ResourceManager.GetString("Purse_Details_BtnTopup", resourceCulture);
            }
        }

    public static string Purse_Details_CopyTopupAddress {
            get {
                return ResourceManager.GetString("Purse_Details_CopyTopupAddress", resourceCulture);
            }
        }

    public static string Purse_Details_Created {
            get {
                return ResourceManager.GetString("Purse_Details_Created", resourceCulture);
            }
        }

    public static string Purse_Details_Currency {
            get {
                return ResourceManager.GetString("Purse_Details_Currency", resourceCulture);
            }
        }

    /// <summary>
    /// Purse_Details_DoYouReallyWantToArchiveTemplate is returned with any placeholders still in
    /// it. The getter passes no arguments to fill them.
    /// </summary>
    public static string Purse_Details_DoYouReallyWantToArchiveTemplate {
            get {
                return ResourceManager.GetString("Purse_Details_DoYouReallyWantToArchiveTemplate", resourceCulture);
            }
        }

    public static string Purse_Details_Edit {
            get {
                return ResourceManager.GetString("Purse_Details_Edit", resourceCulture);
            }
        }

    /// <summary>
    /// Purse_Details_ has a full and a short crypto currency name for each of the letters F, H, L,
    /// T and X, ten properties in all. Adding another letter in the same scheme means adding two
    /// resource entries and two properties.
    /// </summary>
    public static string Purse_Details_FCryptoCurrencyName {
            get {
                return ResourceManager.GetString("Purse_Details_FCryptoCurrencyName", resourceCulture);
            }
        }

    public static string Purse_Details_FShortCryptoCurrencyName {
            get {
                return ResourceManager.GetString("Purse_Details_FShortCryptoCurrencyName", resourceCulture);
            }
        }

    /// <summary>
    /// Under the case-insensitive order, HCryptoCurrencyName sorts before the History_ keys because
    /// hc precedes hi. HShortCryptoCurrencyName sorts after them because hs follows hi.
    /// </summary>
    public static string Purse_Details_HCryptoCurrencyName {
            get {
                return ResourceManager.GetString("Purse_Details_HCryptoCurrencyName", resourceCulture);
            }
        }

    public static string Purse_Details_History_IncomingInvoices {
            get {
                return ResourceManager.GetString("Purse_Details_History_IncomingInvoices", resourceCulture);
            }
        }

    public static string Purse_Details_History_Invoices {
            get {
                return ResourceManager.GetString("Purse_Details_History_Invoices", resourceCulture);
            }
        }

    public static string Purse_Details_History_Transactions {
            get {
                return ResourceManager.GetString("Purse_Details_History_Transactions", resourceCulture);
            }
        }

    public static string Purse_Details_HShortCryptoCurrencyName {
            get {
                return ResourceManager.GetString("Purse_Details_HShortCryptoCurrencyName", resourceCulture);
            }
        }

    public static string Purse_Details_LCryptoCurrencyName {
            get {
                return ResourceManager.GetString("Purse_Details_LCryptoCurrencyName", resourceCulture);
            }
        }

    public static string Purse_Details_LShortCryptoCurrencyName {
            get {
                return ResourceManager.GetString("Purse_Details_LShortCryptoCurrencyName", resourceCulture);
            }
        }

    public static string Purse_Details_Name {
            get {
                return ResourceManager.GetString("Purse_Details_Name", resourceCulture);
            }
        }

    public static string Purse_Details_Number {
            get {
                return ResourceManager.GetString("Purse_Details_Number", resourceCulture);
            }
        }

    public static string Purse_Details_QrCodeComment {
            get {
                return ResourceManager.GetString("Purse_Details_QrCodeComment", resourceCulture);
            }
        }

    /// <summary>
    /// ShowAll and ShowOnlyUnreturned are separate labels. Switching between them is the caller's
    /// choice, since each getter returns only its own entry.
    /// </summary>
    public static string Purse_Details_Send_ShowAll {
            get {
                return ResourceManager.GetString("Purse_Details_Send_ShowAll", resourceCulture);
            }
        }

    public static string Purse_Details_Send_ShowOnlyUnreturned {
            get {
                return ResourceManager.GetString("Purse_Details_Send_ShowOnlyUnreturned", resourceCulture);
            }
        }

    /// <summary>
    /// ToCryptoAddress and ToPurse under Purse_Details_Send_ are independent keys, each resolved
    /// through the same culture chain.
    /// </summary>
    public static string Purse_Details_Send_ToCryptoAddress {
            get {
                return ResourceManager.GetString("Purse_Details_Send_ToCryptoAddress", resourceCulture);
            }
        }

    public static string Purse_Details_Send_ToPurse {
            get {
                return ResourceManager.GetString("Purse_Details_Send_ToPurse", resourceCulture);
            }
        }

    public static string Purse_Details_ShowCryptoTopupAddressAndQrCode {
            get {
                return ResourceManager.GetString("Purse_Details_ShowCryptoTopupAddressAndQrCode", resourceCulture);
            }
        }

    public static string Purse_Details_ShowQrForWmTrans {
            get {
                return ResourceManager.GetString("Purse_Details_ShowQrForWmTrans", resourceCulture);
            }
        }

    public static string Purse_Details_ShowTopupAddressAndQrCode {
            get {
                return ResourceManager.GetString("Purse_Details_ShowTopupAddressAndQrCode", resourceCulture);
            }
        }

    public static string Purse_Details_TCryptoCurrencyName {
            get {
                return ResourceManager.GetString("Purse_Details_TCryptoCurrencyName", resourceCulture);
            }
        }

    public static string Purse_Details_Title {
            get {
                return ResourceManager.GetString("Purse_Details_Title", resourceCulture);
            }
        }

    /// <summary>
    /// Topup_IssueInvoice sorts ahead of TopupAddress because the underscore ranks before letters
    /// in this order.
    /// </summary>
    public static string Purse_Details_Topup_IssueInvoice {
            get {
                return ResourceManager.GetString("Purse_Details_Topup_IssueInvoice", resourceCulture);
            }
        }

    public static string Purse_Details_TopupAddress {
            get {
                return ResourceManager.GetString("Purse_Details_TopupAddress", resourceCulture);
            }
        }

    /// <summary>
    /// Purse_Details_TopupAddressFormat is returned unformatted, like the other Format keys. It
    /// precedes TShortCryptoCurrencyName because to sorts before ts.
    /// </summary>
    public static string Purse_Details_TopupAddressFormat {
            get {
                return ResourceManager.GetString("Purse_Details_TopupAddressFormat", resourceCulture);
            }
        }

    public static string Purse_Details_TShortCryptoCurrencyName {
            get {
                return ResourceManager.GetString("Purse_Details_TShortCryptoCurrencyName", resourceCulture);
            }
        }

    public static string Purse_Details_XCryptoCurrencyName {
            get {
                return ResourceManager.GetString("Purse_Details_XCryptoCurrencyName", resourceCulture);
            }
        }

    public static string Purse_Details_XShortCryptoCurrencyName {
            get {
                return ResourceManager.GetString("Purse_Details_XShortCryptoCurrencyName", resourceCulture);
            }
        }

    /// <summary>
    /// Purse_Edit_FailedToGetPurse is message text only. Detecting the failure it describes is not
    /// done by this getter.
    /// </summary>
    public static string Purse_Edit_FailedToGetPurse {
            get {
                return ResourceManager.GetString("Purse_Edit_FailedToGetPurse", resourceCulture);
            }
        }

    /// <summary>
    /// Removing a property here makes its callers fail to compile. Removing only the resource entry
    /// lets callers compile and then read null at run time, so the property and its entry have to
    /// be changed together.
    /// </summary>
    public static string Purse_Edit_Notes {
            get {
                return ResourceManager.GetString("Purse_Edit_Notes", resourceCulture);
            }
        }
    }
}
