namespace Resx
{
    public partial class SR {

        public static string Purse_Edit_Save {
            get {
                return ResourceManager.GetString("Purse_Edit_Save", resourceCulture);
            }
        }

        public static string Purse_Edit_Saved {
            get {
                return ResourceManager.GetString("Purse_Edit_Saved", resourceCulture);
            }
        }

        public static string Purse_Index_2Cards {
            get {
                return ResourceManager.GetString("Purse_Index_2Cards", resourceCulture);
            }
        }

        public static string Purse_Index_2Purses {
            get {
                return ResourceManager.GetString("Purse_Index_2Purses", resourceCulture);
            }
        }

        public static string Purse_Index_AttachedCardsAndAccounts {
            get {
                return ResourceManager.GetString("Purse_Index_AttachedCardsAndAccounts", resourceCulture);
            }
        }

        public static string Purse_Index_Card {
            get {
                return ResourceManager.GetString("Purse_Index_Card", resourceCulture);
            }
        }

        public static string Purse_Index_Cards {
            get {
                return ResourceManager.GetString("Purse_Index_Cards", resourceCulture);
            }
        }

        public static string Purse_Index_CreatePurse {
            get {
                return ResourceManager.GetString("Purse_Index_CreatePurse", resourceCulture);
            }
        }

        public static string Purse_Index_CreateVirtualCard {
            get {
                return ResourceManager.GetString("Purse_Index_CreateVirtualCard", resourceCulture);
            }
        }

        public static string Purse_Index_Purse {
            get {
                return ResourceManager.GetString("Purse_Index_Purse", resourceCulture);
            }
        }

        public static string Purse_Index_Purses {
            get {
                return ResourceManager.GetString("Purse_Index_Purses", resourceCulture);
            }
        }

        public static string Purse_List_CopyNumber {
            get {
                return ResourceManager.GetString("Purse_List_CopyNumber", resourceCulture);
            }
        }

        public static string Purse_List_CreateNew {
            get {
                return ResourceManager.GetString("Purse_List_CreateNew", resourceCulture);
            }
        }

        public static string Purse_List_HideEmpty {
            get {
                return ResourceManager.GetString("Purse_List_HideEmpty", resourceCulture);
            }
        }

        public static string Purse_List_IssueInvoice {
            get {
                return ResourceManager.GetString("Purse_List_IssueInvoice", resourceCulture);
            }
        }

        public static string Purse_List_SendWm {
            get {
                return ResourceManager.GetString("Purse_List_SendWm", resourceCulture);
            }
        }

        public static string Purse_List_ShowEmpty {
            get {
                return ResourceManager.GetString("Purse_List_ShowEmpty", resourceCulture);
            }
        }

        public static string Purse_List_Sorting_AlertTitle {
            get {
                return ResourceManager.GetString("Purse_List_Sorting_AlertTitle", resourceCulture);
            }
        }

        public static string Purse_List_Sorting_Balance {
            get {
                return ResourceManager.GetString("Purse_List_Sorting_Balance", resourceCulture);
            }
        }

        public static string Purse_List_Sorting_Name {
            get {
                return ResourceManager.GetString("Purse_List_Sorting_Name", resourceCulture);
            }
        }

        public static string Purse_List_Sorting_Number {
            get {
                return ResourceManager.GetString("Purse_List_Sorting_Number", resourceCulture);
            }
        }

        public static string Purse_SendActions_Title {
            get {
                return ResourceManager.GetString("Purse_SendActions_Title", resourceCulture);
            }
        }

        public static string Purse_TopupActions_Title {
            get {
                return ResourceManager.GetString("Purse_TopupActions_Title", resourceCulture);
            }
        }

        public static string Purses_List_ScanQrCode {
            get {
                return ResourceManager.GetString("Purses_List_ScanQrCode", resourceCulture);
            }
        }

        public static string Purses_List_Title {
            get {
                return ResourceManager.GetString("Purses_List_Title", resourceCulture);
            }
        }

        public static string Purses_Root_Details {
            get {
                return ResourceManager.GetString("Purses_Root_Details", resourceCulture);
            }
        }

        public static string Push_Fingerprint_FailedToConfirmFingerprint {
            get {
                return ResourceManager.GetString("Push_Fingerprint_FailedToConfirmFingerprint", resourceCulture);
            }
        }

        public static string Push_Fingerprint_Intro {
            get {
                return ResourceManager.GetString("Push_Fingerprint_Intro", resourceCulture);
            }
        }

        public static string Push_Fingerprint_TooManyAttempts {
            get {
                return ResourceManager.GetString("Push_Fingerprint_TooManyAttempts", resourceCulture);
            }
        }

        public static string QrCode_Bottom {
            get {
                return ResourceManager.GetString("QrCode_Bottom", resourceCulture);
            }
        }

        public static string QrCode_Flash {
            get {
                return ResourceManager.GetString("QrCode_Flash", resourceCulture);
            }
        }

        public static string QrCode_PermissionReason {
            get {
                return ResourceManager.GetString("QrCode_PermissionReason", resourceCulture);
            }
        }

        public static string QrCode_Title {
            get {
                return ResourceManager.GetString("QrCode_Title", resourceCulture);
            }
        }

        public static string QrCode_Top {
            get {
                return ResourceManager.GetString("QrCode_Top", resourceCulture);
            }
        }

        public static string QrCodeAuth_ConfirmIntro {
            get {
                return ResourceManager.GetString("QrCodeAuth_ConfirmIntro", resourceCulture);
            }
        }

        public static string QrCodeAuth_Title {
            get {
                return ResourceManager.GetString("QrCodeAuth_Title", resourceCulture);
            }
        }

        public static string Registration_Index_Password {
            get {
                return ResourceManager.GetString("Registration_Index_Password", resourceCulture);
            }
        }

        public static string Registration_Index_Password_AllRequirements {
            get {
                return ResourceManager.GetString("Registration_Index_Password_AllRequirements", resourceCulture);
            }
        }

        public static string Registration_Index_Password_LengthHint {
            get {
                return ResourceManager.GetString("Registration_Index_Password_LengthHint", resourceCulture);
            }
        }

        public static string Registration_Index_PasswordAndConfirmationDoesntMatch {
            get {
                return ResourceManager.GetString("Registration_Index_PasswordAndConfirmationDoesntMatch", resourceCulture);
            }
        }

        public static string Registration_Index_PasswordConfirmation {
            get {
                return ResourceManager.GetString("Registration_Index_PasswordConfirmation", resourceCulture);
            }
        }

        public static string Registration_Index_PasswordRequirements {
            get {
                return ResourceManager.GetString("Registration_Index_PasswordRequirements", resourceCulture);
            }
        }

        public static string Registration_Index_Phone {
            get {
                return ResourceManager.GetString("Registration_Index_Phone", resourceCulture);
            }
        }

        public static string Registration_Index_Phone_Hint {
            get {
                return ResourceManager.GetString("Registration_Index_Phone_Hint", resourceCulture);
            }
        }

        public static string Registration_Index_PhoneAlreadyHasWmidsYouCanSelect {
            get {
                return ResourceManager.GetString("Registration_Index_PhoneAlreadyHasWmidsYouCanSelect", resourceCulture);
            }
        }

        public static string Registration_Index_SelectWmid {
            get {
                return ResourceManager.GetString("Registration_Index_SelectWmid", resourceCulture);
            }
        }

        public static string Registration_Index_ServiceAgreements {
            get {
                return ResourceManager.GetString("Registration_Index_ServiceAgreements", resourceCulture);
            }
        }

        public static string Registration_Index_Success {
            get {
                return ResourceManager.GetString("Registration_Index_Success", resourceCulture);
            }
        }

        public static string Registration_Index_Title {
            get {
                return ResourceManager.GetString("Registration_Index_Title", resourceCulture);
            }
        }

        public static string Registration_Index_YouMustAcceptAllAgreements {
            get {
                return ResourceManager.GetString("Registration_Index_YouMustAcceptAllAgreements", resourceCulture);
            }
        }

        public static string Root_Diagnostics_Title {
            get {
                return ResourceManager.GetString("Root_Diagnostics_Title", resourceCulture);
            }
        }

        public static string Root_Invoices_Incoming {
            get {
                return ResourceManager.GetString("Root_Invoices_Incoming", resourceCulture);
            }
        }

        public static string Root_Invoices_Outgoing {
            get {
                return ResourceManager.GetString("Root_Invoices_Outgoing", resourceCulture);
            }
        }

        public static string Root_Invoices_Title {
            get {
                return ResourceManager.GetString("Root_Invoices_Title", resourceCulture);
            }
        }

        public static string Root_Messages_History {
            get {
                return ResourceManager.GetString("Root_Messages_History", resourceCulture);
            }
        }

        public static string Root_Settings_Title {
            get {
                return ResourceManager.GetString("Root_Settings_Title", resourceCulture);
            }
        }

        public static string Scannerit_Core_EntityName {
            get {
                return ResourceManager.GetString("Scannerit_Core_EntityName", resourceCulture);
            }
        }

        public static string Search_Placeholder {
            get {
                return ResourceManager.GetString("Search_Placeholder", resourceCulture);
            }
        }

        public static string SecurityState_Details_Check {
            get {
                return ResourceManager.GetString("SecurityState_Details_Check", resourceCulture);
            }
        }

        public static string SecurityState_Details_Description {
            get {
                return ResourceManager.GetString("SecurityState_Details_Description", resourceCulture);
            }
        }

        public static string SecurityState_Details_Details {
            get {
                return ResourceManager.GetString("SecurityState_Details_Details", resourceCulture);
            }
        }

        public static string SecurityState_Details_Failed {
            get {
                return ResourceManager.GetString("SecurityState_Details_Failed", resourceCulture);
            }
        }

        public static string SecurityState_Details_FixLink {
            get {
                return ResourceManager.GetString("SecurityState_Details_FixLink", resourceCulture);
            }
        }

        public static string SecurityState_Details_HowToFix {
            get {
                return ResourceManager.GetString("SecurityState_Details_HowToFix", resourceCulture);
            }
        }

        public static string SecurityState_Details_State {
            get {
                return ResourceManager.GetString("SecurityState_Details_State", resourceCulture);
            }
        }

        public static string SecurityState_Details_Title {
            get {
                return ResourceManager.GetString("SecurityState_Details_Title", resourceCulture);
            }
        }

        public static string SecurityState_Title {
            get {
                return ResourceManager.GetString("SecurityState_Title", resourceCulture);
            }
        }

        public static string SelfInfo_ChangeAvatar {
            get {
                return ResourceManager.GetString("SelfInfo_ChangeAvatar", resourceCulture);
            }
        }

        public static string SelfInfo_ChangeAvatar_AvatarChanged {
            get {
                return ResourceManager.GetString("SelfInfo_ChangeAvatar_AvatarChanged", resourceCulture);
            }
        }

        public static string SelfInfo_ChangeAvatar_ImageFromGallery {
            get {
                return ResourceManager.GetString("SelfInfo_ChangeAvatar_ImageFromGallery", resourceCulture);
            }
        }

        public static string SelfInfo_ChangeAvatar_ImageTypeNotSupported {
            get {
                return ResourceManager.GetString("SelfInfo_ChangeAvatar_ImageTypeNotSupported", resourceCulture);
            }
        }

        public static string SelfInfo_ChangeAvatar_Photo {
            get {
                return ResourceManager.GetString("SelfInfo_ChangeAvatar_Photo", resourceCulture);
            }
        }

        public static string SelfInfo_ChangeAvatar_Select {
            get {
                return ResourceManager.GetString("SelfInfo_ChangeAvatar_Select", resourceCulture);
            }
        }

        public static string SelfInfo_QrCodeComment {
            get {
                return ResourceManager.GetString("SelfInfo_QrCodeComment", resourceCulture);
            }
        }

        public static string SelfInfo_ServiceCancellation {
            get {
                return ResourceManager.GetString("SelfInfo_ServiceCancellation", resourceCulture);
            }
        }

        public static string SelfInfo_ShowQrCodeForNewDevice {
            get {
                return ResourceManager.GetString("SelfInfo_ShowQrCodeForNewDevice", resourceCulture);
            }
        }

        public static string SelfInfo_Title {
            get {
                return ResourceManager.GetString("SelfInfo_Title", resourceCulture);
            }
        }

        public static string Sender_DetailsTransactionsBtn {
            get {
                return ResourceManager.GetString("Sender_DetailsTransactionsBtn", resourceCulture);
            }
        }

        public static string ServiceCancellation_Index_Title {
            get {
                return ResourceManager.GetString("ServiceCancellation_Index_Title", resourceCulture);
            }
        }

        public static string Services_Index_Title {
            get {
                return ResourceManager.GetString("Services_Index_Title", resourceCulture);
            }
        }

        public static string ServiceUnavailable {
            get {
                return ResourceManager.GetString("ServiceUnavailable", resourceCulture);
            }
        }

        public static string ServiceUnavailable_CheckInternetConnection {
            get {
                return ResourceManager.GetString("ServiceUnavailable_CheckInternetConnection", resourceCulture);
            }
        }

        public static string ServiceUnavailable_CheckOperationResultManually {
            get {
                return ResourceManager.GetString("ServiceUnavailable_CheckOperationResultManually", resourceCulture);
            }
        }

        public static string Settings_AndroidWidget_Intro {
            get {
                return ResourceManager.GetString("Settings_AndroidWidget_Intro", resourceCulture);
            }
        }

        public static string Settings_AndroidWidget_Layout {
            get {
                return ResourceManager.GetString("Settings_AndroidWidget_Layout", resourceCulture);
            }
        }

        public static string Settings_AndroidWidget_SelectAtLeastOneCurrency {
            get {
                return ResourceManager.GetString("Settings_AndroidWidget_SelectAtLeastOneCurrency", resourceCulture);
            }
        }

        public static string Settings_AndroidWidget_SelectLayout {
            get {
                return ResourceManager.GetString("Settings_AndroidWidget_SelectLayout", resourceCulture);
            }
        }

        public static string Settings_AndroidWidget_Title {
            get {
                return ResourceManager.GetString("Settings_AndroidWidget_Title", resourceCulture);
            }
        }

        public static string Settings_AppLock_Timeout {
            get {
                return ResourceManager.GetString("Settings_AppLock_Timeout", resourceCulture);
            }
        }

        public static string Settings_AppLock_Timeout_Hint {
            get {
                return ResourceManager.GetString("Settings_AppLock_Timeout_Hint", resourceCulture);
            }
        }

        public static string Settings_AppLock_Timeout_SelectorTitle {
            get {
                return ResourceManager.GetString("Settings_AppLock_Timeout_SelectorTitle", resourceCulture);
            }
        }

        public static string Settings_AppLock_Title {
            get {
                return ResourceManager.GetString("Settings_AppLock_Title", resourceCulture);
            }
        }

        public static string Settings_Chat_DemoText {
            get {
                return ResourceManager.GetString("Settings_Chat_DemoText", resourceCulture);
            }
        }

        public static string Settings_Chat_FontSize {
            get {
                return ResourceManager.GetString("Settings_Chat_FontSize", resourceCulture);
            }
        }

        public static string Settings_Chat_Reset {
            get {
                return ResourceManager.GetString("Settings_Chat_Reset", resourceCulture);
            }
        }

        public static string Settings_Chat_Title {
            get {
                return ResourceManager.GetString("Settings_Chat_Title", resourceCulture);
            }
        }

        public static string Settings_CheckIn_Disabled {
            get {
                return ResourceManager.GetString("Settings_CheckIn_Disabled", resourceCulture);
            }
        }

        public static string Settings_CheckIn_Enabled {
            get {
                return ResourceManager.GetString("Settings_CheckIn_Enabled", resourceCulture);
            }
        }

        public static string Settings_CheckIn_EnableEventLocationTrackingHint {
            get {
                return ResourceManager.GetString("Settings_CheckIn_EnableEventLocationTrackingHint", resourceCulture);
            }
        }

        public static string Settings_CheckIn_EnableHint {
            get {
                return ResourceManager.GetString("Settings_CheckIn_EnableHint", resourceCulture);
            }
        }

        public static string Settings_CheckIn_EventNotSent {
            get {
                return ResourceManager.GetString("Settings_CheckIn_EventNotSent", resourceCulture);
            }
        }

        public static string Settings_CheckIn_EventSent {
            get {
                return ResourceManager.GetString("Settings_CheckIn_EventSent", resourceCulture);
            }
        }

        public static string Settings_CheckIn_FailedToGetYourPosition {
            get {
                return ResourceManager.GetString("Settings_CheckIn_FailedToGetYourPosition", resourceCulture);
            }
        }

        public static string Settings_CheckIn_GeolocationException {
            get {
                return ResourceManager.GetString("Settings_CheckIn_GeolocationException", resourceCulture);
            }
        }

        public static string Settings_CheckIn_LocationDenied {
            get {
                return ResourceManager.GetString("Settings_CheckIn_LocationDenied", resourceCulture);
            }
        }

        public static string Settings_CheckIn_LocationPermissonReason {
            get {
                return ResourceManager.GetString("Settings_CheckIn_LocationPermissonReason", resourceCulture);
            }
        }

        public static string Settings_CheckIn_SendLocation {
            get {
                return ResourceManager.GetString("Settings_CheckIn_SendLocation", resourceCulture);
            }
        }

        public static string Settings_CheckIn_Title {
            get {
                return ResourceManager.GetString("Settings_CheckIn_Title", resourceCulture);
            }
        }

        public static string Settings_CheckInEventLocationTracking_Disabled {
            get {
                return ResourceManager.GetString("Settings_CheckInEventLocationTracking_Disabled", resourceCulture);
            }
        }

        public static string Settings_CheckInEventLocationTracking_Enabled {
            get {
                return ResourceManager.GetString("Settings_CheckInEventLocationTracking_Enabled", resourceCulture);
            }
        }

        public static string Settings_Confirmation_Title {
            get {
                return ResourceManager.GetString("Settings_Confirmation_Title", resourceCulture);
            }
        }

        public static string Settings_CorrPermissions_Title {
            get {
                return ResourceManager.GetString("Settings_CorrPermissions_Title", resourceCulture);
            }
        }

        public static string Settings_Credit_AllowIssueCreditInvoices {
            get {
                return ResourceManager.GetString("Settings_Credit_AllowIssueCreditInvoices", resourceCulture);
            }
        }

        public static string Settings_Credit_CorrState {
            get {
                return ResourceManager.GetString("Settings_Credit_CorrState", resourceCulture);
            }
        }

        public static string Settings_Credit_CorrState_SelectorTitle {
            get {
                return ResourceManager.GetString("Settings_Credit_CorrState_SelectorTitle", resourceCulture);
            }
        }

        public static string Settings_Credit_HideStatus {
            get {
                return ResourceManager.GetString("Settings_Credit_HideStatus", resourceCulture);
            }
        }

        public static string Settings_Credit_Passport {
            get {
                return ResourceManager.GetString("Settings_Credit_Passport", resourceCulture);
            }
        }

        public static string Settings_Credit_Passport_SelectorTitle {
            get {
                return ResourceManager.GetString("Settings_Credit_Passport_SelectorTitle", resourceCulture);
            }
        }

        public static string Settings_Credit_Purse {
            get {
                return ResourceManager.GetString("Settings_Credit_Purse", resourceCulture);
            }
        }

        public static string Settings_Credit_Purse_SelectorTitle {
            get {
                return ResourceManager.GetString("Settings_Credit_Purse_SelectorTitle", resourceCulture);
            }
        }

        public static string Settings_Credit_Title {
            get {
                return ResourceManager.GetString("Settings_Credit_Title", resourceCulture);
            }
        }

        public static string Settings_DeleteHistory_Title {
            get {
                return ResourceManager.GetString("Settings_DeleteHistory_Title", resourceCulture);
            }
        }

        public static string Settings_Index_Application {
            get {
                return ResourceManager.GetString("Settings_Index_Application", resourceCulture);
            }
        }

        public static string Settings_Index_AppLock {
            get {
                return ResourceManager.GetString("Settings_Index_AppLock", resourceCulture);
            }
        }

        public static string Settings_Index_Chat {
            get {
                return ResourceManager.GetString("Settings_Index_Chat", resourceCulture);
            }
        }

        public static string Settings_Index_CorrPermissions {
            get {
                return ResourceManager.GetString("Settings_Index_CorrPermissions", resourceCulture);
            }
        }

        public static string Settings_Index_Credit {
            get {
                return ResourceManager.GetString("Settings_Index_Credit", resourceCulture);
            }
        }

        public static string Settings_Index_Interface {
            get {
                return ResourceManager.GetString("Settings_Index_Interface", resourceCulture);
            }
        }

        public static string Settings_Index_MainMenu {
            get {
                return ResourceManager.GetString("Settings_Index_MainMenu", resourceCulture);
            }
        }

        public static string Settings_Index_MainMenu_Content {
            get {
                return ResourceManager.GetString("Settings_Index_MainMenu_Content", resourceCulture);
            }
        }

        public static string Settings_Index_MainMenu_Counters {
            get {
                return ResourceManager.GetString("Settings_Index_MainMenu_Counters", resourceCulture);
            }
        }

        public static string Settings_Index_Notifications {
            get {
                return ResourceManager.GetString("Settings_Index_Notifications", resourceCulture);
            }
        }

        public static string Settings_Index_Security {
            get {
                return ResourceManager.GetString("Settings_Index_Security", resourceCulture);
            }
        }

        public static string Settings_Index_SecurityState {
            get {
                return ResourceManager.GetString("Settings_Index_SecurityState", resourceCulture);
            }
        }

        public static string Settings_Index_Support {
            get {
                return ResourceManager.GetString("Settings_Index_Support", resourceCulture);
            }
        }

        public static string Settings_Index_System {
            get {
                return ResourceManager.GetString("Settings_Index_System", resourceCulture);
            }
        }

        public static string Settings_Index_TransactionConfirmation {
            get {
                return ResourceManager.GetString("Settings_Index_TransactionConfirmation", resourceCulture);
            }
        }

        public static string Settings_Index_UserDevices {
            get {
                return ResourceManager.GetString("Settings_Index_UserDevices", resourceCulture);
            }
        }

        public static string Settings_Index_Widget {
            get {
                return ResourceManager.GetString("Settings_Index_Widget", resourceCulture);
            }
        }

        public static string Settings_Interface_CheckForUpdates {
            get {
                return ResourceManager.GetString("Settings_Interface_CheckForUpdates", resourceCulture);
            }
        }

        public static string Settings_Interface_Title {
            get {
                return ResourceManager.GetString("Settings_Interface_Title", resourceCulture);
            }
        }

        public static string Settings_Main_AllowFingerprint {
            get {
                return ResourceManager.GetString("Settings_Main_AllowFingerprint", resourceCulture);
            }
        }

        public static string Settings_Main_AllowFingerprint_Hint {
            get {
                return ResourceManager.GetString("Settings_Main_AllowFingerprint_Hint", resourceCulture);
            }
        }

        public static string Settings_Main_ChangePin {
            get {
                return ResourceManager.GetString("Settings_Main_ChangePin", resourceCulture);
            }
        }

        public static string Settings_Main_DisplayListAsGrid {
            get {
                return ResourceManager.GetString("Settings_Main_DisplayListAsGrid", resourceCulture);
            }
        }

        public static string Settings_Main_DisplayListAsGrid_Hint {
            get {
                return ResourceManager.GetString("Settings_Main_DisplayListAsGrid_Hint", resourceCulture);
            }
        }

        public static string Settings_Main_DownloadsFolderPath_NotSpecified {
            get {
                return ResourceManager.GetString("Settings_Main_DownloadsFolderPath_NotSpecified", resourceCulture);
            }
        }

        public static string Settings_Main_EnableEnumFastIntegration {
            get {
                return ResourceManager.GetString("Settings_Main_EnableEnumFastIntegration", resourceCulture);
            }
        }

        public static string Settings_Main_EnableEnumFastIntegration_Hint {
            get {
                return ResourceManager.GetString("Settings_Main_EnableEnumFastIntegration_Hint", resourceCulture);
            }
        }

        public static string Settings_Main_EnableShakeGesture {
            get {
                return ResourceManager.GetString("Settings_Main_EnableShakeGesture", resourceCulture);
            }
        }

        public static string Settings_Main_EnableShakeGesture_Hint {
            get {
                return ResourceManager.GetString("Settings_Main_EnableShakeGesture_Hint", resourceCulture);
            }
        }

        public static string Settings_Main_HideEmptyPurses {
            get {
                return ResourceManager.GetString("Settings_Main_HideEmptyPurses", resourceCulture);
            }
        }

        public static string Settings_Main_HidePursesBalance {
            get {
                return ResourceManager.GetString("Settings_Main_HidePursesBalance", resourceCulture);
            }
        }

        public static string Settings_Main_HidePursesBalance_Hint {
            get {
                return ResourceManager.GetString("Settings_Main_HidePursesBalance_Hint", resourceCulture);
            }
        }

        public static string Settings_Main_IgnoreVideoCalls {
            get {
                return ResourceManager.GetString("Settings_Main_IgnoreVideoCalls", resourceCulture);
            }
        }

        public static string Settings_Main_IgnoreVideoCalls_Hint {
            get {
                return ResourceManager.GetString("Settings_Main_IgnoreVideoCalls_Hint", resourceCulture);
            }
        }

        public static string Settings_Main_Language {
            get {
                return ResourceManager.GetString("Settings_Main_Language", resourceCulture);
            }
        }

        public static string Settings_Main_Language_SelectorTitle {
            get {
                return ResourceManager.GetString("Settings_Main_Language_SelectorTitle", resourceCulture);
            }
        }

        public static string Settings_Main_ListPageSize {
            get {
                return ResourceManager.GetString("Settings_Main_ListPageSize", resourceCulture);
            }
        }

        public static string Settings_Main_ListPageSize_Hint {
            get {
                return ResourceManager.GetString("Settings_Main_ListPageSize_Hint", resourceCulture);
            }
        }

        public static string Settings_Main_ListPageSize_SelectorTitle {
            get {
                return ResourceManager.GetString("Settings_Main_ListPageSize_SelectorTitle", resourceCulture);
            }
        }

        public static string Settings_Main_NotificationSettings {
            get {
                return ResourceManager.GetString("Settings_Main_NotificationSettings", resourceCulture);
            }
        }

        public static string Settings_Main_PurseListMode {
            get {
                return ResourceManager.GetString("Settings_Main_PurseListMode", resourceCulture);
            }
        }

        public static string Settings_Main_PurseListMode_SelectorTitle {
            get {
                return ResourceManager.GetString("Settings_Main_PurseListMode_SelectorTitle", resourceCulture);
            }
        }

        public static string Settings_Main_ShowWmzAmount {
            get {
                return ResourceManager.GetString("Settings_Main_ShowWmzAmount", resourceCulture);
            }
        }

        public static string Settings_Main_ShowWmzAmount_Hint {
            get {
                return ResourceManager.GetString("Settings_Main_ShowWmzAmount_Hint", resourceCulture);
            }
        }

        public static string Settings_Main_StartPage {
            get {
                return ResourceManager.GetString("Settings_Main_StartPage", resourceCulture);
            }
        }

        public static string Settings_Main_StartPage_SelectorTitle {
            get {
                return ResourceManager.GetString("Settings_Main_StartPage_SelectorTitle", resourceCulture);
            }
        }

        public static string Settings_Main_Theme {
            get {
                return ResourceManager.GetString("Settings_Main_Theme", resourceCulture);
            }
        }

        public static string Settings_Main_Theme_SelectorTitle {
            get {
                return ResourceManager.GetString("Settings_Main_Theme_SelectorTitle", resourceCulture);
            }
        }

        public static string Settings_Main_UsePinLock {
            get {
                return ResourceManager.GetString("Settings_Main_UsePinLock", resourceCulture);
            }
        }

        public static string Settings_MainMenu_Content {
            get {
                return ResourceManager.GetString("Settings_MainMenu_Content", resourceCulture);
            }
        }

        public static string Settings_MainMenu_HideCountersFor {
            get {
                return ResourceManager.GetString("Settings_MainMenu_HideCountersFor", resourceCulture);
            }
        }

        public static string Settings_MainMenu_ShowCountersFor_CustomerBills {
            get {
                return ResourceManager.GetString("Settings_MainMenu_ShowCountersFor_CustomerBills", resourceCulture);
            }
        }

        public static string Settings_MainMenu_ShowCountersFor_InInvoices {
            get {
                return ResourceManager.GetString("Settings_MainMenu_ShowCountersFor_InInvoices", resourceCulture);
            }
        }

        public static string Settings_MainMenu_ShowCountersFor_Messages {
            get {
                return ResourceManager.GetString("Settings_MainMenu_ShowCountersFor_Messages", resourceCulture);
            }
        }

        public static string Settings_MainMenu_ShowCountersFor_Notifications {
            get {
                return ResourceManager.GetString("Settings_MainMenu_ShowCountersFor_Notifications", resourceCulture);
            }
        }

        public static string Settings_MainMenu_ShowCountersFor_OutInvoices {
            get {
                return ResourceManager.GetString("Settings_MainMenu_ShowCountersFor_OutInvoices", resourceCulture);
            }
        }

        public static string Settings_MainMenu_ShowCountersFor_Transactions {
            get {
                return ResourceManager.GetString("Settings_MainMenu_ShowCountersFor_Transactions", resourceCulture);
            }
        }

        public static string Settings_MainMenu_ShowCountersFor_WmDebt {
            get {
                return ResourceManager.GetString("Settings_MainMenu_ShowCountersFor_WmDebt", resourceCulture);
            }
        }

        public static string Settings_MainMenu_ShowCountersFor_CaldeTor {
            get {
                return ResourceManager.GetString("Settings_MainMenu_ShowCountersFor_CaldeTor", resourceCulture);
            }
        }

        public static string Settings_MainMenu_Title {
            get {
                return ResourceManager.GetString("Settings_MainMenu_Title", resourceCulture);
            }
        }

        public static string Settings_Notifications_Powermanager_Intro {
            get {
                return ResourceManager.GetString("Settings_Notifications_Powermanager_Intro", resourceCulture);
            }
        }

        public static string Settings_Notifications_Powermanager_OpenSettings {
            get {
                return ResourceManager.GetString("Settings_Notifications_Powermanager_OpenSettings", resourceCulture);
            }
        }

        public static string Settings_Notifications_Title {
            get {
                return ResourceManager.GetString("Settings_Notifications_Title", resourceCulture);
            }
        }

        public static string Settings_Permissions_AcceptFromUnauthorizedUsers {
            get {
                return ResourceManager.GetString("Settings_Permissions_AcceptFromUnauthorizedUsers", resourceCulture);
            }
        }

        public static string Settings_Permissions_AllowInvoices {
            get {
                return ResourceManager.GetString("Settings_Permissions_AllowInvoices", resourceCulture);
            }
        }

        public static string Settings_Permissions_AllowMessages {
            get {
                return ResourceManager.GetString("Settings_Permissions_AllowMessages", resourceCulture);
            }
        }

        public static string Settings_Permissions_AllowTransactions {
            get {
                return ResourceManager.GetString("Settings_Permissions_AllowTransactions", resourceCulture);
            }
        }

        public static string Settings_Permissions_Save {
            get {
                return ResourceManager.GetString("Settings_Permissions_Save", resourceCulture);
            }
        }

        public static string Settings_Permissions_Saved {
            get {
                return ResourceManager.GetString("Settings_Permissions_Saved", resourceCulture);
            }
        }

        public static string Settings_PinLock_ConfirmationDiffer {
            get {
                return ResourceManager.GetString("Settings_PinLock_ConfirmationDiffer", resourceCulture);
            }
        }

        public static string Settings_PinLock_Disabled {
            get {
                return ResourceManager.GetString("Settings_PinLock_Disabled", resourceCulture);
            }
        }

        public static string Settings_PinLock_Enabled {
            get {
                return ResourceManager.GetString("Settings_PinLock_Enabled", resourceCulture);
            }
        }

        public static string Settings_PinLock_PinChanged {
            get {
                return ResourceManager.GetString("Settings_PinLock_PinChanged", resourceCulture);
            }
        }

        public static string Settings_PinLock_PinConfirm {
            get {
                return ResourceManager.GetString("Settings_PinLock_PinConfirm", resourceCulture);
            }
        }
    }
}
