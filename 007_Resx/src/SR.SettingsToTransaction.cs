namespace Resx {
    public partial class SR {
        
        public static string Settings_PowerSaver_AddToList_OpenSettings {
            get {
                return ResourceManager.GetString("Settings_PowerSaver_AddToList_OpenSettings", resourceCulture);
            }
        }
        
        public static string Settings_PowerSaver_AddToList_Text {
            get {
                return ResourceManager.GetString("Settings_PowerSaver_AddToList_Text", resourceCulture);
            }
        }
        
        public static string Settings_SbpIndex_IsDefault {
            get {
                return ResourceManager.GetString("Settings_SbpIndex_IsDefault", resourceCulture);
            }
        }
        
        public static string Settings_SbpIndex_IsEnabled {
            get {
                return ResourceManager.GetString("Settings_SbpIndex_IsEnabled", resourceCulture);
            }
        }
        
        public static string Settings_SbpIndex_NoWmpPurse {
            get {
                return ResourceManager.GetString("Settings_SbpIndex_NoWmpPurse", resourceCulture);
            }
        }
        
        public static string Settings_SbpIndex_Title {
            get {
                return ResourceManager.GetString("Settings_SbpIndex_Title", resourceCulture);
            }
        }
        
        public static string Settings_SbpMakeDefault_Answer_Placeholder {
            get {
                return ResourceManager.GetString("Settings_SbpMakeDefault_Answer_Placeholder", resourceCulture);
            }
        }
        
        public static string Settings_SbpMakeDefault_Intro {
            get {
                return ResourceManager.GetString("Settings_SbpMakeDefault_Intro", resourceCulture);
            }
        }
        
        public static string Settings_SbpMakeDefault_Success {
            get {
                return ResourceManager.GetString("Settings_SbpMakeDefault_Success", resourceCulture);
            }
        }
        
        public static string Settings_Security_Confirmation_ChangeUrl {
            get {
                return ResourceManager.GetString("Settings_Security_Confirmation_ChangeUrl", resourceCulture);
            }
        }
        
        public static string Settings_Security_Confirmation_SecurityDorvaToRu {
            get {
                return ResourceManager.GetString("Settings_Security_Confirmation_SecurityDorvaToRu", resourceCulture);
            }
        }
        
        public static string Settings_Security_Confirmation_YouCanChangeThisSettingsAt {
            get {
                return ResourceManager.GetString("Settings_Security_Confirmation_YouCanChangeThisSettingsAt", resourceCulture);
            }
        }
        
        public static string Settings_Security_ConfirmOperationsWith {
            get {
                return ResourceManager.GetString("Settings_Security_ConfirmOperationsWith", resourceCulture);
            }
        }
        
        public static string Settings_Security_EmailNotifications {
            get {
                return ResourceManager.GetString("Settings_Security_EmailNotifications", resourceCulture);
            }
        }
        
        public static string Settings_Security_EmailNotifications_InInvoice {
            get {
                return ResourceManager.GetString("Settings_Security_EmailNotifications_InInvoice", resourceCulture);
            }
        }
        
        public static string Settings_Security_EmailNotifications_InTrans {
            get {
                return ResourceManager.GetString("Settings_Security_EmailNotifications_InTrans", resourceCulture);
            }
        }
        
        public static string Settings_Security_EmailNotifications_LoginFailed {
            get {
                return ResourceManager.GetString("Settings_Security_EmailNotifications_LoginFailed", resourceCulture);
            }
        }
        
        public static string Settings_Security_EmailNotifications_LoginHint {
            get {
                return ResourceManager.GetString("Settings_Security_EmailNotifications_LoginHint", resourceCulture);
            }
        }
        
        public static string Settings_Security_EmailNotifications_LoginSuccess {
            get {
                return ResourceManager.GetString("Settings_Security_EmailNotifications_LoginSuccess", resourceCulture);
            }
        }
        
        public static string Settings_Security_EmailNotifications_Message {
            get {
                return ResourceManager.GetString("Settings_Security_EmailNotifications_Message", resourceCulture);
            }
        }
        
        public static string Settings_Security_EmailNotifications_OutTrans {
            get {
                return ResourceManager.GetString("Settings_Security_EmailNotifications_OutTrans", resourceCulture);
            }
        }
        
        public static string Settings_Security_EmailNotifications_RejectedInvoice {
            get {
                return ResourceManager.GetString("Settings_Security_EmailNotifications_RejectedInvoice", resourceCulture);
            }
        }
        
        public static string Settings_Security_Enum {
            get {
                return ResourceManager.GetString("Settings_Security_Enum", resourceCulture);
            }
        }
        
        public static string Settings_Security_Push_Hint {
            get {
                return ResourceManager.GetString("Settings_Security_Push_Hint", resourceCulture);
            }
        }
        
        public static string Settings_Security_Sms {
            get {
                return ResourceManager.GetString("Settings_Security_Sms", resourceCulture);
            }
        }
        
        public static string Settings_Storage_CacheSize_Cleared {
            get {
                return ResourceManager.GetString("Settings_Storage_CacheSize_Cleared", resourceCulture);
            }
        }
        
        public static string Settings_Storage_Title {
            get {
                return ResourceManager.GetString("Settings_Storage_Title", resourceCulture);
            }
        }
        
        public static string Share {
            get {
                return ResourceManager.GetString("Share", resourceCulture);
            }
        }
        
        public static string Share_Options {
            get {
                return ResourceManager.GetString("Share_Options", resourceCulture);
            }
        }
        
        public static string Share_Options_PostToFeed {
            get {
                return ResourceManager.GetString("Share_Options_PostToFeed", resourceCulture);
            }
        }
        
        public static string Share_Options_PostToGroup {
            get {
                return ResourceManager.GetString("Share_Options_PostToGroup", resourceCulture);
            }
        }
        
        public static string Share_Options_SendToContact {
            get {
                return ResourceManager.GetString("Share_Options_SendToContact", resourceCulture);
            }
        }
        
        public static string Share_Options_SendToNotebook {
            get {
                return ResourceManager.GetString("Share_Options_SendToNotebook", resourceCulture);
            }
        }
        
        public static string Share_Options_SetAsAvatar {
            get {
                return ResourceManager.GetString("Share_Options_SetAsAvatar", resourceCulture);
            }
        }
        
        public static string Share_Options_UploadToFiles {
            get {
                return ResourceManager.GetString("Share_Options_UploadToFiles", resourceCulture);
            }
        }
        
        public static string Telepay_Categories_Title {
            get {
                return ResourceManager.GetString("Telepay_Categories_Title", resourceCulture);
            }
        }
        
        public static string Telepay_Confirm_Account {
            get {
                return ResourceManager.GetString("Telepay_Confirm_Account", resourceCulture);
            }
        }
        
        public static string Telepay_Confirm_Agreements {
            get {
                return ResourceManager.GetString("Telepay_Confirm_Agreements", resourceCulture);
            }
        }
        
        public static string Telepay_Confirm_Agreements_Accept {
            get {
                return ResourceManager.GetString("Telepay_Confirm_Agreements_Accept", resourceCulture);
            }
        }
        
        public static string Telepay_Confirm_Agreements_Cancel {
            get {
                return ResourceManager.GetString("Telepay_Confirm_Agreements_Cancel", resourceCulture);
            }
        }
        
        public static string Telepay_Confirm_Contractor {
            get {
                return ResourceManager.GetString("Telepay_Confirm_Contractor", resourceCulture);
            }
        }
        
        public static string Telepay_Confirm_ContractorNotFound {
            get {
                return ResourceManager.GetString("Telepay_Confirm_ContractorNotFound", resourceCulture);
            }
        }
        
        public static string Telepay_Confirm_FromPurse {
            get {
                return ResourceManager.GetString("Telepay_Confirm_FromPurse", resourceCulture);
            }
        }
        
        public static string Telepay_Confirm_PayAmount {
            get {
                return ResourceManager.GetString("Telepay_Confirm_PayAmount", resourceCulture);
            }
        }
        
        public static string Telepay_Confirm_Title {
            get {
                return ResourceManager.GetString("Telepay_Confirm_Title", resourceCulture);
            }
        }
        
        public static string Telepay_Confirm_TopupAmount {
            get {
                return ResourceManager.GetString("Telepay_Confirm_TopupAmount", resourceCulture);
            }
        }
        
        public static string Telepay_CreateTemplate_Title {
            get {
                return ResourceManager.GetString("Telepay_CreateTemplate_Title", resourceCulture);
            }
        }
        
        public static string Telepay_CreateTemplateOperators_Title {
            get {
                return ResourceManager.GetString("Telepay_CreateTemplateOperators_Title", resourceCulture);
            }
        }
        
        public static string Telepay_CustomerBills_Hide {
            get {
                return ResourceManager.GetString("Telepay_CustomerBills_Hide", resourceCulture);
            }
        }
        
        public static string Telepay_CustomerBills_HideAndUnsubscribe {
            get {
                return ResourceManager.GetString("Telepay_CustomerBills_HideAndUnsubscribe", resourceCulture);
            }
        }
        
        public static string Telepay_CustomerBills_HideAndUnsubscribeConfirmation {
            get {
                return ResourceManager.GetString("Telepay_CustomerBills_HideAndUnsubscribeConfirmation", resourceCulture);
            }
        }
        
        public static string Telepay_CustomerBills_HideConfirmation {
            get {
                return ResourceManager.GetString("Telepay_CustomerBills_HideConfirmation", resourceCulture);
            }
        }
        
        public static string Telepay_CustomerBills_Hint {
            get {
                return ResourceManager.GetString("Telepay_CustomerBills_Hint", resourceCulture);
            }
        }
        
        public static string Telepay_CustomerBills_Title {
            get {
                return ResourceManager.GetString("Telepay_CustomerBills_Title", resourceCulture);
            }
        }
        
        public static string Telepay_CustomerBills_UnpaidBillsNotFound {
            get {
                return ResourceManager.GetString("Telepay_CustomerBills_UnpaidBillsNotFound", resourceCulture);
            }
        }
        
        public static string Telepay_Edit_Category {
            get {
                return ResourceManager.GetString("Telepay_Edit_Category", resourceCulture);
            }
        }
        
        public static string Telepay_Edit_Contractor {
            get {
                return ResourceManager.GetString("Telepay_Edit_Contractor", resourceCulture);
            }
        }
        
        public static string Telepay_Edit_Name {
            get {
                return ResourceManager.GetString("Telepay_Edit_Name", resourceCulture);
            }
        }
        
        public static string Telepay_Edit_Save {
            get {
                return ResourceManager.GetString("Telepay_Edit_Save", resourceCulture);
            }
        }
        
        public static string Telepay_Edit_SelectCategory {
            get {
                return ResourceManager.GetString("Telepay_Edit_SelectCategory", resourceCulture);
            }
        }
        
        public static string Telepay_Edit_TitleTemplate {
            get {
                return ResourceManager.GetString("Telepay_Edit_TitleTemplate", resourceCulture);
            }
        }
        
        public static string Telepay_History_Copy {
            get {
                return ResourceManager.GetString("Telepay_History_Copy", resourceCulture);
            }
        }
        
        public static string Telepay_History_Title {
            get {
                return ResourceManager.GetString("Telepay_History_Title", resourceCulture);
            }
        }
        
        public static string Telepay_Index_ContactsPermissionReason {
            get {
                return ResourceManager.GetString("Telepay_Index_ContactsPermissionReason", resourceCulture);
            }
        }
        
        public static string Telepay_Index_NotFound {
            get {
                return ResourceManager.GetString("Telepay_Index_NotFound", resourceCulture);
            }
        }
        
        public static string Telepay_Index_OtherCategory {
            get {
                return ResourceManager.GetString("Telepay_Index_OtherCategory", resourceCulture);
            }
        }
        
        public static string Telepay_Index_SearchHint {
            get {
                return ResourceManager.GetString("Telepay_Index_SearchHint", resourceCulture);
            }
        }
        
        public static string Telepay_Index_SelectContact {
            get {
                return ResourceManager.GetString("Telepay_Index_SelectContact", resourceCulture);
            }
        }
        
        public static string Telepay_Index_Title {
            get {
                return ResourceManager.GetString("Telepay_Index_Title", resourceCulture);
            }
        }
        
        public static string Telepay_Operators_Phone {
            get {
                return ResourceManager.GetString("Telepay_Operators_Phone", resourceCulture);
            }
        }
        
        public static string Telepay_Pay_FromPurse {
            get {
                return ResourceManager.GetString("Telepay_Pay_FromPurse", resourceCulture);
            }
        }
        
        public static string Telepay_Pay_FromPurse_SelectorTitle {
            get {
                return ResourceManager.GetString("Telepay_Pay_FromPurse_SelectorTitle", resourceCulture);
            }
        }
        
        public static string Telepay_Pay_NotSet {
            get {
                return ResourceManager.GetString("Telepay_Pay_NotSet", resourceCulture);
            }
        }
        
        public static string Telepay_Pay_SelectValue {
            get {
                return ResourceManager.GetString("Telepay_Pay_SelectValue", resourceCulture);
            }
        }
        
        public static string Telepay_Pay_Send {
            get {
                return ResourceManager.GetString("Telepay_Pay_Send", resourceCulture);
            }
        }
        
        public static string Telepay_Pay_Title {
            get {
                return ResourceManager.GetString("Telepay_Pay_Title", resourceCulture);
            }
        }
        
        public static string Telepay_Pay_WaitingForParametersCheck {
            get {
                return ResourceManager.GetString("Telepay_Pay_WaitingForParametersCheck", resourceCulture);
            }
        }
        
        public static string Telepay_Payment_Amount {
            get {
                return ResourceManager.GetString("Telepay_Payment_Amount", resourceCulture);
            }
        }
        
        public static string Telepay_Payment_CreateTemplate {
            get {
                return ResourceManager.GetString("Telepay_Payment_CreateTemplate", resourceCulture);
            }
        }
        
        public static string Telepay_Payment_Date {
            get {
                return ResourceManager.GetString("Telepay_Payment_Date", resourceCulture);
            }
        }
        
        public static string Telepay_Payment_Operator {
            get {
                return ResourceManager.GetString("Telepay_Payment_Operator", resourceCulture);
            }
        }
        
        public static string Telepay_Payment_State_Complete {
            get {
                return ResourceManager.GetString("Telepay_Payment_State_Complete", resourceCulture);
            }
        }
        
        public static string Telepay_Payment_State_Processing {
            get {
                return ResourceManager.GetString("Telepay_Payment_State_Processing", resourceCulture);
            }
        }
        
        public static string Telepay_Payment_Status {
            get {
                return ResourceManager.GetString("Telepay_Payment_Status", resourceCulture);
            }
        }
        
        public static string Telepay_Payment_Title {
            get {
                return ResourceManager.GetString("Telepay_Payment_Title", resourceCulture);
            }
        }
        
        public static string Telepay_Phone_MyPhone {
            get {
                return ResourceManager.GetString("Telepay_Phone_MyPhone", resourceCulture);
            }
        }
        
        public static string Telepay_Sbp_Amount {
            get {
                return ResourceManager.GetString("Telepay_Sbp_Amount", resourceCulture);
            }
        }
        
        public static string Telepay_Sbp_Bank {
            get {
                return ResourceManager.GetString("Telepay_Sbp_Bank", resourceCulture);
            }
        }
        
        public static string Telepay_Sbp_QrCodeId {
            get {
                return ResourceManager.GetString("Telepay_Sbp_QrCodeId", resourceCulture);
            }
        }
        
        public static string Telepay_Sbp_QrCodeType {
            get {
                return ResourceManager.GetString("Telepay_Sbp_QrCodeType", resourceCulture);
            }
        }
        
        public static string Telepay_Templates_Add {
            get {
                return ResourceManager.GetString("Telepay_Templates_Add", resourceCulture);
            }
        }
        
        public static string Telepay_Templates_Delete {
            get {
                return ResourceManager.GetString("Telepay_Templates_Delete", resourceCulture);
            }
        }
        
        public static string Telepay_Templates_DeleteConfirmationTemplate {
            get {
                return ResourceManager.GetString("Telepay_Templates_DeleteConfirmationTemplate", resourceCulture);
            }
        }
        
        public static string Telepay_Templates_Edit {
            get {
                return ResourceManager.GetString("Telepay_Templates_Edit", resourceCulture);
            }
        }
        
        public static string Telepay_Templates_Title {
            get {
                return ResourceManager.GetString("Telepay_Templates_Title", resourceCulture);
            }
        }
        
        public static string TextCell_Copy {
            get {
                return ResourceManager.GetString("TextCell_Copy", resourceCulture);
            }
        }
        
        public static string TooManyRequests {
            get {
                return ResourceManager.GetString("TooManyRequests", resourceCulture);
            }
        }
        
        public static string TopupFromCard_Confirm_Details {
            get {
                return ResourceManager.GetString("TopupFromCard_Confirm_Details", resourceCulture);
            }
        }
        
        public static string TopupFromCard_Confirm_FromCard {
            get {
                return ResourceManager.GetString("TopupFromCard_Confirm_FromCard", resourceCulture);
            }
        }
        
        public static string TopupFromCard_Confirm_PayAmount {
            get {
                return ResourceManager.GetString("TopupFromCard_Confirm_PayAmount", resourceCulture);
            }
        }
        
        public static string TopupFromCard_Confirm_ReceiveAmount {
            get {
                return ResourceManager.GetString("TopupFromCard_Confirm_ReceiveAmount", resourceCulture);
            }
        }
        
        public static string TopupFromCard_Confirm_Title {
            get {
                return ResourceManager.GetString("TopupFromCard_Confirm_Title", resourceCulture);
            }
        }
        
        public static string TopupFromCard_Confirm_ToPurse {
            get {
                return ResourceManager.GetString("TopupFromCard_Confirm_ToPurse", resourceCulture);
            }
        }
        
        public static string TopupFromCard_Index_Amount {
            get {
                return ResourceManager.GetString("TopupFromCard_Index_Amount", resourceCulture);
            }
        }
        
        public static string TopupFromCard_Index_NoAvailableMethods {
            get {
                return ResourceManager.GetString("TopupFromCard_Index_NoAvailableMethods", resourceCulture);
            }
        }
        
        public static string TopupFromCard_Index_Number {
            get {
                return ResourceManager.GetString("TopupFromCard_Index_Number", resourceCulture);
            }
        }
        
        public static string TopupFromCard_Index_Title {
            get {
                return ResourceManager.GetString("TopupFromCard_Index_Title", resourceCulture);
            }
        }
        
        public static string TopupFromSbp_Index_Title {
            get {
                return ResourceManager.GetString("TopupFromSbp_Index_Title", resourceCulture);
            }
        }
        
        public static string TopupFromSbp_Qr_QuickPaymentSystem {
            get {
                return ResourceManager.GetString("TopupFromSbp_Qr_QuickPaymentSystem", resourceCulture);
            }
        }
        
        public static string TopupFromSbp_QrCode_Hint {
            get {
                return ResourceManager.GetString("TopupFromSbp_QrCode_Hint", resourceCulture);
            }
        }
        
        public static string Transaction_Confirm_Details {
            get {
                return ResourceManager.GetString("Transaction_Confirm_Details", resourceCulture);
            }
        }
        
        public static string Transaction_Confirm_Receiver {
            get {
                return ResourceManager.GetString("Transaction_Confirm_Receiver", resourceCulture);
            }
        }
        
        public static string Transaction_Confirm_Title {
            get {
                return ResourceManager.GetString("Transaction_Confirm_Title", resourceCulture);
            }
        }
        
        public static string Transaction_Create_Amount {
            get {
                return ResourceManager.GetString("Transaction_Create_Amount", resourceCulture);
            }
        }
        
        public static string Transaction_Create_ByCode {
            get {
                return ResourceManager.GetString("Transaction_Create_ByCode", resourceCulture);
            }
        }
        
        public static string Transaction_Create_Claims {
            get {
                return ResourceManager.GetString("Transaction_Create_Claims", resourceCulture);
            }
        }
        
        public static string Transaction_Create_Code {
            get {
                return ResourceManager.GetString("Transaction_Create_Code", resourceCulture);
            }
        }
        
        public static string Transaction_Create_Code_Generate {
            get {
                return ResourceManager.GetString("Transaction_Create_Code_Generate", resourceCulture);
            }
        }
        
        public static string Transaction_Create_Code_Placeholder {
            get {
                return ResourceManager.GetString("Transaction_Create_Code_Placeholder", resourceCulture);
            }
        }
        
        public static string Transaction_Create_Comission {
            get {
                return ResourceManager.GetString("Transaction_Create_Comission", resourceCulture);
            }
        }
        
        public static string Transaction_Create_Comment {
            get {
                return ResourceManager.GetString("Transaction_Create_Comment", resourceCulture);
            }
        }
        
        public static string Transaction_Create_Comment_Placeholder {
            get {
                return ResourceManager.GetString("Transaction_Create_Comment_Placeholder", resourceCulture);
            }
        }
        
        public static string Transaction_Create_FromPurse {
            get {
                return ResourceManager.GetString("Transaction_Create_FromPurse", resourceCulture);
            }
        }
        
        public static string Transaction_Create_FromPurse_Selector_Title {
            get {
                return ResourceManager.GetString("Transaction_Create_FromPurse_Selector_Title", resourceCulture);
            }
        }
        
        public static string Transaction_Create_IncComission {
            get {
                return ResourceManager.GetString("Transaction_Create_IncComission", resourceCulture);
            }
        }
        
        public static string Transaction_Create_InCorrList {
            get {
                return ResourceManager.GetString("Transaction_Create_InCorrList", resourceCulture);
            }
        }
        
        public static string Transaction_Create_Min {
            get {
                return ResourceManager.GetString("Transaction_Create_Min", resourceCulture);
            }
        }
        
        public static string Transaction_Create_MinAmountIsFormat {
            get {
                return ResourceManager.GetString("Transaction_Create_MinAmountIsFormat", resourceCulture);
            }
        }
        
        public static string Transaction_Create_MyPursesTransNotes {
            get {
                return ResourceManager.GetString("Transaction_Create_MyPursesTransNotes", resourceCulture);
            }
        }
        
        public static string Transaction_Create_NotEnoughBalanceDoYouWantToTopup {
            get {
                return ResourceManager.GetString("Transaction_Create_NotEnoughBalanceDoYouWantToTopup", resourceCulture);
            }
        }
        
        public static string Transaction_Create_NotInCorrList {
            get {
                return ResourceManager.GetString("Transaction_Create_NotInCorrList", resourceCulture);
            }
        }
        
        public static string Transaction_Create_Passport {
            get {
                return ResourceManager.GetString("Transaction_Create_Passport", resourceCulture);
            }
        }
        
        public static string Transaction_Create_Period {
            get {
                return ResourceManager.GetString("Transaction_Create_Period", resourceCulture);
            }
        }
        
        public static string Transaction_Create_Period_Placeholder {
            get {
                return ResourceManager.GetString("Transaction_Create_Period_Placeholder", resourceCulture);
            }
        }
        
        public static string Transaction_Create_Protection {
            get {
                return ResourceManager.GetString("Transaction_Create_Protection", resourceCulture);
            }
        }
        
        public static string Transaction_Create_Registered {
            get {
                return ResourceManager.GetString("Transaction_Create_Registered", resourceCulture);
            }
        }
        
        public static string Transaction_Create_Send {
            get {
                return ResourceManager.GetString("Transaction_Create_Send", resourceCulture);
            }
        }
        
        public static string Transaction_Create_SendBackTemplate {
            get {
                return ResourceManager.GetString("Transaction_Create_SendBackTemplate", resourceCulture);
            }
        }
        
        public static string Transaction_Create_Success {
            get {
                return ResourceManager.GetString("Transaction_Create_Success", resourceCulture);
            }
        }
        
        public static string Transaction_Create_Title {
            get {
                return ResourceManager.GetString("Transaction_Create_Title", resourceCulture);
            }
        }
        
        public static string Transaction_Create_ToPurse {
            get {
                return ResourceManager.GetString("Transaction_Create_ToPurse", resourceCulture);
            }
        }
        
        public static string Transaction_Create_ToPurse_CorrSelector_Title {
            get {
                return ResourceManager.GetString("Transaction_Create_ToPurse_CorrSelector_Title", resourceCulture);
            }
        }
        
        public static string Transaction_Create_ToPurse_Selector_Title {
            get {
                return ResourceManager.GetString("Transaction_Create_ToPurse_Selector_Title", resourceCulture);
            }
        }
        
        public static string Transaction_Create_Total {
            get {
                return ResourceManager.GetString("Transaction_Create_Total", resourceCulture);
            }
        }
        
        public static string Transaction_Create_You {
            get {
                return ResourceManager.GetString("Transaction_Create_You", resourceCulture);
            }
        }
        
        public static string Transaction_Create_YouAreNotAuthorizedDoYouWantToSendAuthRequest {
            get {
                return ResourceManager.GetString("Transaction_Create_YouAreNotAuthorizedDoYouWantToSendAuthRequest", resourceCulture);
            }
        }
        
        public static string Transaction_Create_YouHaveNoAppropriatePurses {
            get {
                return ResourceManager.GetString("Transaction_Create_YouHaveNoAppropriatePurses", resourceCulture);
            }
        }
        
        public static string Transaction_Create_YouHaveNoAppropriatePursesDoYouWantToCreate {
            get {
                return ResourceManager.GetString("Transaction_Create_YouHaveNoAppropriatePursesDoYouWantToCreate", resourceCulture);
            }
        }
        
        public static string Transaction_Detail_Redo {
            get {
                return ResourceManager.GetString("Transaction_Detail_Redo", resourceCulture);
            }
        }
        
        public static string Transaction_Details_ConfirmBtn {
            get {
                return ResourceManager.GetString("Transaction_Details_ConfirmBtn", resourceCulture);
            }
        }
    }
}
