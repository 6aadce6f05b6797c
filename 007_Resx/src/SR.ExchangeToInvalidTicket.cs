namespace Resx {
    /// <summary>
    ///    A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class SR {
        
        public static string Exchange_Index_FromPurse {
            get {
                return ResourceManager.GetString("Exchange_Index_FromPurse", resourceCulture);
            }
        }
        
        public static string Exchange_Index_FromPurse_Selector_Title {
            get {
                return ResourceManager.GetString("Exchange_Index_FromPurse_Selector_Title", resourceCulture);
            }
        }
        
        public static string Exchange_Index_Mode {
            get {
                return ResourceManager.GetString("Exchange_Index_Mode", resourceCulture);
            }
        }
        
        public static string Exchange_Index_Mode_Buy {
            get {
                return ResourceManager.GetString("Exchange_Index_Mode_Buy", resourceCulture);
            }
        }
        
        public static string Exchange_Index_Mode_Selector_Title {
            get {
                return ResourceManager.GetString("Exchange_Index_Mode_Selector_Title", resourceCulture);
            }
        }
        
        public static string Exchange_Index_Mode_Sell {
            get {
                return ResourceManager.GetString("Exchange_Index_Mode_Sell", resourceCulture);
            }
        }
        
        public static string Exchange_Index_PayAmount {
            get {
                return ResourceManager.GetString("Exchange_Index_PayAmount", resourceCulture);
            }
        }
        
        public static string Exchange_Index_PayAmount_HintTemplate {
            get {
                return ResourceManager.GetString("Exchange_Index_PayAmount_HintTemplate", resourceCulture);
            }
        }
        
        public static string Exchange_Index_Rates {
            get {
                return ResourceManager.GetString("Exchange_Index_Rates", resourceCulture);
            }
        }
        
        public static string Exchange_Index_RatesTemplate {
            get {
                return ResourceManager.GetString("Exchange_Index_RatesTemplate", resourceCulture);
            }
        }
        
        public static string Exchange_Index_ReceiveAmount {
            get {
                return ResourceManager.GetString("Exchange_Index_ReceiveAmount", resourceCulture);
            }
        }
        
        public static string Exchange_Index_ReceiveAmount_Hint {
            get {
                return ResourceManager.GetString("Exchange_Index_ReceiveAmount_Hint", resourceCulture);
            }
        }
        
        public static string Exchange_Index_Title {
            get {
                return ResourceManager.GetString("Exchange_Index_Title", resourceCulture);
            }
        }
        
        public static string Exchange_Index_ToPurse {
            get {
                return ResourceManager.GetString("Exchange_Index_ToPurse", resourceCulture);
            }
        }
        
        public static string Exchange_Index_ToPurse_Selector_Title {
            get {
                return ResourceManager.GetString("Exchange_Index_ToPurse_Selector_Title", resourceCulture);
            }
        }
        
        public static string Exchange_Index_YouHaveNoAppropriatePurses {
            get {
                return ResourceManager.GetString("Exchange_Index_YouHaveNoAppropriatePurses", resourceCulture);
            }
        }
        
        public static string Exchange_Index_YouMustHaveTwoDifferentPurseTypesToExchange {
            get {
                return ResourceManager.GetString("Exchange_Index_YouMustHaveTwoDifferentPurseTypesToExchange", resourceCulture);
            }
        }
        
        public static string Exchanger_Queries_ExchangeAllBeforeThisForAnyRate {
            get {
                return ResourceManager.GetString("Exchanger_Queries_ExchangeAllBeforeThisForAnyRate", resourceCulture);
            }
        }
        
        public static string Exchanger_Queries_ExchangeBuyThisWithRate {
            get {
                return ResourceManager.GetString("Exchanger_Queries_ExchangeBuyThisWithRate", resourceCulture);
            }
        }
        
        public static string Exchanger_Queries_ExchangeBuyThisWithRateBetterThan {
            get {
                return ResourceManager.GetString("Exchanger_Queries_ExchangeBuyThisWithRateBetterThan", resourceCulture);
            }
        }
        
        public static string Exchanger_Queries_ExchangeBuyWithRateBetterThan {
            get {
                return ResourceManager.GetString("Exchanger_Queries_ExchangeBuyWithRateBetterThan", resourceCulture);
            }
        }
        
        public static string Exchanger_Queries_SellWithRate {
            get {
                return ResourceManager.GetString("Exchanger_Queries_SellWithRate", resourceCulture);
            }
        }
        
        public static string FilePicker_CameraPermissonDenied {
            get {
                return ResourceManager.GetString("FilePicker_CameraPermissonDenied", resourceCulture);
            }
        }
        
        public static string FilePicker_PermissonRequiredReason {
            get {
                return ResourceManager.GetString("FilePicker_PermissonRequiredReason", resourceCulture);
            }
        }
        
        public static string FilePicker_StoragePermissonDenied {
            get {
                return ResourceManager.GetString("FilePicker_StoragePermissonDenied", resourceCulture);
            }
        }
        
        public static string Files_Contacts_All {
            get {
                return ResourceManager.GetString("Files_Contacts_All", resourceCulture);
            }
        }
        
        public static string Files_Contacts_DetailsFormat {
            get {
                return ResourceManager.GetString("Files_Contacts_DetailsFormat", resourceCulture);
            }
        }
        
        public static string Files_Contacts_Incoming {
            get {
                return ResourceManager.GetString("Files_Contacts_Incoming", resourceCulture);
            }
        }
        
        public static string Files_Contacts_Outgoing {
            get {
                return ResourceManager.GetString("Files_Contacts_Outgoing", resourceCulture);
            }
        }
        
        public static string Files_Delete {
            get {
                return ResourceManager.GetString("Files_Delete", resourceCulture);
            }
        }
        
        public static string Files_Details {
            get {
                return ResourceManager.GetString("Files_Details", resourceCulture);
            }
        }
        
        public static string Files_Details_Next {
            get {
                return ResourceManager.GetString("Files_Details_Next", resourceCulture);
            }
        }
        
        public static string Files_Details_Previous {
            get {
                return ResourceManager.GetString("Files_Details_Previous", resourceCulture);
            }
        }
        
        public static string Files_Download {
            get {
                return ResourceManager.GetString("Files_Download", resourceCulture);
            }
        }
        
        public static string Files_Download_Android_AddedToQueue {
            get {
                return ResourceManager.GetString("Files_Download_Android_AddedToQueue", resourceCulture);
            }
        }
        
        public static string Files_Download_DownloadingFile {
            get {
                return ResourceManager.GetString("Files_Download_DownloadingFile", resourceCulture);
            }
        }
        
        public static string Files_Download_Exception {
            get {
                return ResourceManager.GetString("Files_Download_Exception", resourceCulture);
            }
        }
        
        public static string Files_Download_FailedToOpen {
            get {
                return ResourceManager.GetString("Files_Download_FailedToOpen", resourceCulture);
            }
        }
        
        public static string Files_File_Created {
            get {
                return ResourceManager.GetString("Files_File_Created", resourceCulture);
            }
        }
        
        public static string Files_File_Description {
            get {
                return ResourceManager.GetString("Files_File_Description", resourceCulture);
            }
        }
        
        public static string Files_File_Name {
            get {
                return ResourceManager.GetString("Files_File_Name", resourceCulture);
            }
        }
        
        public static string Files_File_Sender {
            get {
                return ResourceManager.GetString("Files_File_Sender", resourceCulture);
            }
        }
        
        public static string Files_File_Size {
            get {
                return ResourceManager.GetString("Files_File_Size", resourceCulture);
            }
        }
        
        public static string Files_File_Updated {
            get {
                return ResourceManager.GetString("Files_File_Updated", resourceCulture);
            }
        }
        
        public static string Files_File_Url {
            get {
                return ResourceManager.GetString("Files_File_Url", resourceCulture);
            }
        }
        
        public static string Files_FileDeleteConfirmationTemplate {
            get {
                return ResourceManager.GetString("Files_FileDeleteConfirmationTemplate", resourceCulture);
            }
        }
        
        public static string Files_FolderDeleteConfirmationTemplate {
            get {
                return ResourceManager.GetString("Files_FolderDeleteConfirmationTemplate", resourceCulture);
            }
        }
        
        public static string Files_Index_ByContacts {
            get {
                return ResourceManager.GetString("Files_Index_ByContacts", resourceCulture);
            }
        }
        
        public static string Files_Index_Create {
            get {
                return ResourceManager.GetString("Files_Index_Create", resourceCulture);
            }
        }
        
        public static string Files_Index_EnterFileName {
            get {
                return ResourceManager.GetString("Files_Index_EnterFileName", resourceCulture);
            }
        }
        
        public static string Files_Index_EnterFolderName {
            get {
                return ResourceManager.GetString("Files_Index_EnterFolderName", resourceCulture);
            }
        }
        
        public static string Files_Index_FilesUploaded {
            get {
                return ResourceManager.GetString("Files_Index_FilesUploaded", resourceCulture);
            }
        }
        
        public static string Files_Index_Filter {
            get {
                return ResourceManager.GetString("Files_Index_Filter", resourceCulture);
            }
        }
        
        public static string Files_Index_FolderSelectorTitle {
            get {
                return ResourceManager.GetString("Files_Index_FolderSelectorTitle", resourceCulture);
            }
        }
        
        public static string Files_Index_Incoming {
            get {
                return ResourceManager.GetString("Files_Index_Incoming", resourceCulture);
            }
        }
        
        public static string Files_Index_NotFound {
            get {
                return ResourceManager.GetString("Files_Index_NotFound", resourceCulture);
            }
        }
        
        public static string Files_Index_Outgoing {
            get {
                return ResourceManager.GetString("Files_Index_Outgoing", resourceCulture);
            }
        }
        
        public static string Files_Index_Personal {
            get {
                return ResourceManager.GetString("Files_Index_Personal", resourceCulture);
            }
        }
        
        public static string Files_Index_Public {
            get {
                return ResourceManager.GetString("Files_Index_Public", resourceCulture);
            }
        }
        
        public static string Files_Index_Shared {
            get {
                return ResourceManager.GetString("Files_Index_Shared", resourceCulture);
            }
        }
        
        public static string Files_Index_Sorting_AlertTitle {
            get {
                return ResourceManager.GetString("Files_Index_Sorting_AlertTitle", resourceCulture);
            }
        }
        
        public static string Files_Index_Sorting_CreatedAsc {
            get {
                return ResourceManager.GetString("Files_Index_Sorting_CreatedAsc", resourceCulture);
            }
        }
        
        public static string Files_Index_Sorting_CreatedDesc {
            get {
                return ResourceManager.GetString("Files_Index_Sorting_CreatedDesc", resourceCulture);
            }
        }
        
        public static string Files_Index_Sorting_Name {
            get {
                return ResourceManager.GetString("Files_Index_Sorting_Name", resourceCulture);
            }
        }
        
        public static string Files_Index_Sorting_SizeAsc {
            get {
                return ResourceManager.GetString("Files_Index_Sorting_SizeAsc", resourceCulture);
            }
        }
        
        public static string Files_Index_Sorting_SizeDesc {
            get {
                return ResourceManager.GetString("Files_Index_Sorting_SizeDesc", resourceCulture);
            }
        }
        
        public static string Files_Index_Title {
            get {
                return ResourceManager.GetString("Files_Index_Title", resourceCulture);
            }
        }
        
        public static string Files_Index_Upload {
            get {
                return ResourceManager.GetString("Files_Index_Upload", resourceCulture);
            }
        }
        
        public static string Files_Preview {
            get {
                return ResourceManager.GetString("Files_Preview", resourceCulture);
            }
        }
        
        public static string Files_Preview_FailedToLoadImage {
            get {
                return ResourceManager.GetString("Files_Preview_FailedToLoadImage", resourceCulture);
            }
        }
        
        public static string Files_Rename {
            get {
                return ResourceManager.GetString("Files_Rename", resourceCulture);
            }
        }
        
        public static string Files_Send {
            get {
                return ResourceManager.GetString("Files_Send", resourceCulture);
            }
        }
        
        public static string Files_SendFile_ConfirmMultipeTemplate {
            get {
                return ResourceManager.GetString("Files_SendFile_ConfirmMultipeTemplate", resourceCulture);
            }
        }
        
        public static string Files_SendFile_ConfirmTemplate {
            get {
                return ResourceManager.GetString("Files_SendFile_ConfirmTemplate", resourceCulture);
            }
        }
        
        public static string Files_SendFile_ConfirmTemplateNoWmid {
            get {
                return ResourceManager.GetString("Files_SendFile_ConfirmTemplateNoWmid", resourceCulture);
            }
        }
        
        public static string Files_SendFile_ConfirmToNotebookTemplate {
            get {
                return ResourceManager.GetString("Files_SendFile_ConfirmToNotebookTemplate", resourceCulture);
            }
        }
        
        public static string Files_SendFile_FileSent {
            get {
                return ResourceManager.GetString("Files_SendFile_FileSent", resourceCulture);
            }
        }
        
        public static string Files_SendFile_FilesSent {
            get {
                return ResourceManager.GetString("Files_SendFile_FilesSent", resourceCulture);
            }
        }
        
        public static string Files_SendFile_Title {
            get {
                return ResourceManager.GetString("Files_SendFile_Title", resourceCulture);
            }
        }
        
        public static string Files_Upload_CommonReadError {
            get {
                return ResourceManager.GetString("Files_Upload_CommonReadError", resourceCulture);
            }
        }
        
        public static string Files_Upload_Exception {
            get {
                return ResourceManager.GetString("Files_Upload_Exception", resourceCulture);
            }
        }
        
        public static string Files_Upload_ExceptionTryAgain {
            get {
                return ResourceManager.GetString("Files_Upload_ExceptionTryAgain", resourceCulture);
            }
        }
        
        public static string Files_Upload_ReadError {
            get {
                return ResourceManager.GetString("Files_Upload_ReadError", resourceCulture);
            }
        }
        
        public static string Files_Upload_UploadingFile {
            get {
                return ResourceManager.GetString("Files_Upload_UploadingFile", resourceCulture);
            }
        }
        
        public static string FileSize_B {
            get {
                return ResourceManager.GetString("FileSize_B", resourceCulture);
            }
        }
        
        public static string FileSize_EB {
            get {
                return ResourceManager.GetString("FileSize_EB", resourceCulture);
            }
        }
        
        public static string FileSize_GB {
            get {
                return ResourceManager.GetString("FileSize_GB", resourceCulture);
            }
        }
        
        public static string FileSize_KB {
            get {
                return ResourceManager.GetString("FileSize_KB", resourceCulture);
            }
        }
        
        public static string FileSize_MB {
            get {
                return ResourceManager.GetString("FileSize_MB", resourceCulture);
            }
        }
        
        public static string FileSize_PB {
            get {
                return ResourceManager.GetString("FileSize_PB", resourceCulture);
            }
        }
        
        public static string FileSize_TB {
            get {
                return ResourceManager.GetString("FileSize_TB", resourceCulture);
            }
        }
        
        public static string FileSize_YB {
            get {
                return ResourceManager.GetString("FileSize_YB", resourceCulture);
            }
        }
        
        public static string FileSize_ZB {
            get {
                return ResourceManager.GetString("FileSize_ZB", resourceCulture);
            }
        }
        
        public static string Filter_Clear {
            get {
                return ResourceManager.GetString("Filter_Clear", resourceCulture);
            }
        }
        
        public static string Form_Submit {
            get {
                return ResourceManager.GetString("Form_Submit", resourceCulture);
            }
        }
        
        public static string FormalPassport_Address_Address {
            get {
                return ResourceManager.GetString("FormalPassport_Address_Address", resourceCulture);
            }
        }
        
        public static string FormalPassport_Address_City {
            get {
                return ResourceManager.GetString("FormalPassport_Address_City", resourceCulture);
            }
        }
        
        public static string FormalPassport_Address_Country {
            get {
                return ResourceManager.GetString("FormalPassport_Address_Country", resourceCulture);
            }
        }
        
        public static string FormalPassport_Address_PassportCountry {
            get {
                return ResourceManager.GetString("FormalPassport_Address_PassportCountry", resourceCulture);
            }
        }
        
        public static string FormalPassport_Address_SelectCountry {
            get {
                return ResourceManager.GetString("FormalPassport_Address_SelectCountry", resourceCulture);
            }
        }
        
        public static string FormalPassport_Address_Zip {
            get {
                return ResourceManager.GetString("FormalPassport_Address_Zip", resourceCulture);
            }
        }
        
        public static string FormalPassport_Index_BirthDate {
            get {
                return ResourceManager.GetString("FormalPassport_Index_BirthDate", resourceCulture);
            }
        }
        
        public static string FormalPassport_Index_FirstName {
            get {
                return ResourceManager.GetString("FormalPassport_Index_FirstName", resourceCulture);
            }
        }
        
        public static string FormalPassport_Index_LastName {
            get {
                return ResourceManager.GetString("FormalPassport_Index_LastName", resourceCulture);
            }
        }
        
        public static string FormalPassport_Index_MiddleName {
            get {
                return ResourceManager.GetString("FormalPassport_Index_MiddleName", resourceCulture);
            }
        }
        
        public static string FormalPassport_Index_StepOf {
            get {
                return ResourceManager.GetString("FormalPassport_Index_StepOf", resourceCulture);
            }
        }
        
        public static string FormalPassport_Index_Title {
            get {
                return ResourceManager.GetString("FormalPassport_Index_Title", resourceCulture);
            }
        }
        
        public static string FormalPassport_Passport_Inn {
            get {
                return ResourceManager.GetString("FormalPassport_Passport_Inn", resourceCulture);
            }
        }
        
        public static string FormalPassport_Passport_Inn_Hint {
            get {
                return ResourceManager.GetString("FormalPassport_Passport_Inn_Hint", resourceCulture);
            }
        }
        
        public static string FormalPassport_Passport_Inn_Placeholder {
            get {
                return ResourceManager.GetString("FormalPassport_Passport_Inn_Placeholder", resourceCulture);
            }
        }
        
        public static string FormalPassport_Passport_InnOrSnilsRequired {
            get {
                return ResourceManager.GetString("FormalPassport_Passport_InnOrSnilsRequired", resourceCulture);
            }
        }
        
        public static string FormalPassport_Passport_PassportIssueDate {
            get {
                return ResourceManager.GetString("FormalPassport_Passport_PassportIssueDate", resourceCulture);
            }
        }
        
        public static string FormalPassport_Passport_PassportIssuer {
            get {
                return ResourceManager.GetString("FormalPassport_Passport_PassportIssuer", resourceCulture);
            }
        }
        
        public static string FormalPassport_Passport_PassportIssuer_Hint {
            get {
                return ResourceManager.GetString("FormalPassport_Passport_PassportIssuer_Hint", resourceCulture);
            }
        }
        
        public static string FormalPassport_Passport_PassportNumber {
            get {
                return ResourceManager.GetString("FormalPassport_Passport_PassportNumber", resourceCulture);
            }
        }
        
        public static string FormalPassport_Passport_PassportNumber_Hint {
            get {
                return ResourceManager.GetString("FormalPassport_Passport_PassportNumber_Hint", resourceCulture);
            }
        }
        
        public static string FormalPassport_Passport_PassportPhoto {
            get {
                return ResourceManager.GetString("FormalPassport_Passport_PassportPhoto", resourceCulture);
            }
        }
        
        public static string FormalPassport_Passport_PassportPhoto_Hint {
            get {
                return ResourceManager.GetString("FormalPassport_Passport_PassportPhoto_Hint", resourceCulture);
            }
        }
        
        public static string FormalPassport_Passport_PersonalNumber {
            get {
                return ResourceManager.GetString("FormalPassport_Passport_PersonalNumber", resourceCulture);
            }
        }
        
        public static string FormalPassport_Passport_PersonalNumber_Hint {
            get {
                return ResourceManager.GetString("FormalPassport_Passport_PersonalNumber_Hint", resourceCulture);
            }
        }
        
        public static string FormalPassport_Passport_PersonalNumber_Placeholder {
            get {
                return ResourceManager.GetString("FormalPassport_Passport_PersonalNumber_Placeholder", resourceCulture);
            }
        }
        
        public static string FormalPassport_Passport_PersonalNumberRequired {
            get {
                return ResourceManager.GetString("FormalPassport_Passport_PersonalNumberRequired", resourceCulture);
            }
        }
        
        public static string FormalPassport_Passport_Snils {
            get {
                return ResourceManager.GetString("FormalPassport_Passport_Snils", resourceCulture);
            }
        }
        
        public static string FormalPassport_Passport_Snils_Hint {
            get {
                return ResourceManager.GetString("FormalPassport_Passport_Snils_Hint", resourceCulture);
            }
        }
        
        public static string FormalPassport_Passport_Snils_Placeholder {
            get {
                return ResourceManager.GetString("FormalPassport_Passport_Snils_Placeholder", resourceCulture);
            }
        }
        
        public static string ImagePicker_CameraPermissonRequiredReason {
            get {
                return ResourceManager.GetString("ImagePicker_CameraPermissonRequiredReason", resourceCulture);
            }
        }
        
        public static string ImagePicker_SelectItem {
            get {
                return ResourceManager.GetString("ImagePicker_SelectItem", resourceCulture);
            }
        }
        
        public static string ImagePicker_SelectMode {
            get {
                return ResourceManager.GetString("ImagePicker_SelectMode", resourceCulture);
            }
        }
        
        public static string ImagePicker_SelectMode_Pick {
            get {
                return ResourceManager.GetString("ImagePicker_SelectMode_Pick", resourceCulture);
            }
        }
        
        public static string ImagePicker_SelectMode_Take {
            get {
                return ResourceManager.GetString("ImagePicker_SelectMode_Take", resourceCulture);
            }
        }
        
        public static string IncomingInvoice_Details_Address {
            get {
                return ResourceManager.GetString("IncomingInvoice_Details_Address", resourceCulture);
            }
        }
        
        public static string IncomingInvoice_Details_Amount {
            get {
                return ResourceManager.GetString("IncomingInvoice_Details_Amount", resourceCulture);
            }
        }
        
        public static string IncomingInvoice_Details_CreditPeriod {
            get {
                return ResourceManager.GetString("IncomingInvoice_Details_CreditPeriod", resourceCulture);
            }
        }
        
        public static string IncomingInvoice_Details_Description {
            get {
                return ResourceManager.GetString("IncomingInvoice_Details_Description", resourceCulture);
            }
        }
        
        public static string IncomingInvoice_Details_IdInStore {
            get {
                return ResourceManager.GetString("IncomingInvoice_Details_IdInStore", resourceCulture);
            }
        }
        
        public static string IncomingInvoice_Details_IssueDate {
            get {
                return ResourceManager.GetString("IncomingInvoice_Details_IssueDate", resourceCulture);
            }
        }
        
        public static string IncomingInvoice_Details_Issuer {
            get {
                return ResourceManager.GetString("IncomingInvoice_Details_Issuer", resourceCulture);
            }
        }
        
        public static string IncomingInvoice_Details_Pay {
            get {
                return ResourceManager.GetString("IncomingInvoice_Details_Pay", resourceCulture);
            }
        }
        
        public static string IncomingInvoice_Details_PayDate {
            get {
                return ResourceManager.GetString("IncomingInvoice_Details_PayDate", resourceCulture);
            }
        }
        
        public static string IncomingInvoice_Details_ProtectionPeriod {
            get {
                return ResourceManager.GetString("IncomingInvoice_Details_ProtectionPeriod", resourceCulture);
            }
        }
        
        public static string IncomingInvoice_Details_Purse {
            get {
                return ResourceManager.GetString("IncomingInvoice_Details_Purse", resourceCulture);
            }
        }
        
        public static string IncomingInvoice_Details_RefuseDate {
            get {
                return ResourceManager.GetString("IncomingInvoice_Details_RefuseDate", resourceCulture);
            }
        }
        
        public static string IncomingInvoice_Details_Reject {
            get {
                return ResourceManager.GetString("IncomingInvoice_Details_Reject", resourceCulture);
            }
        }
        
        public static string IncomingInvoice_Details_State {
            get {
                return ResourceManager.GetString("IncomingInvoice_Details_State", resourceCulture);
            }
        }
        
        public static string IncomingInvoice_Details_Title {
            get {
                return ResourceManager.GetString("IncomingInvoice_Details_Title", resourceCulture);
            }
        }
        
        public static string IncomingInvoice_Details_Transaction {
            get {
                return ResourceManager.GetString("IncomingInvoice_Details_Transaction", resourceCulture);
            }
        }
        
        public static string IncomingInvoice_Details_Valid {
            get {
                return ResourceManager.GetString("IncomingInvoice_Details_Valid", resourceCulture);
            }
        }
        
        public static string IncomingInvoice_List_DoYouReallyWantToReject {
            get {
                return ResourceManager.GetString("IncomingInvoice_List_DoYouReallyWantToReject", resourceCulture);
            }
        }
        
        public static string IncomingInvoice_List_Pay {
            get {
                return ResourceManager.GetString("IncomingInvoice_List_Pay", resourceCulture);
            }
        }
        
        public static string IncomingInvoice_List_Reject {
            get {
                return ResourceManager.GetString("IncomingInvoice_List_Reject", resourceCulture);
            }
        }
        
        public static string IncomingInvoice_List_Title {
            get {
                return ResourceManager.GetString("IncomingInvoice_List_Title", resourceCulture);
            }
        }
        
        public static string Indx_Balance_Balance {
            get {
                return ResourceManager.GetString("Indx_Balance_Balance", resourceCulture);
            }
        }
        
        public static string Indx_Balance_For {
            get {
                return ResourceManager.GetString("Indx_Balance_For", resourceCulture);
            }
        }
        
        public static string Indx_Balance_History {
            get {
                return ResourceManager.GetString("Indx_Balance_History", resourceCulture);
            }
        }
        
        public static string Indx_Balance_MyOffers {
            get {
                return ResourceManager.GetString("Indx_Balance_MyOffers", resourceCulture);
            }
        }
        
        public static string Indx_Balance_Notes {
            get {
                return ResourceManager.GetString("Indx_Balance_Notes", resourceCulture);
            }
        }
        
        public static string Indx_Balance_ProtfolioPrice {
            get {
                return ResourceManager.GetString("Indx_Balance_ProtfolioPrice", resourceCulture);
            }
        }
        
        public static string Indx_Balance_Title {
            get {
                return ResourceManager.GetString("Indx_Balance_Title", resourceCulture);
            }
        }
        
        public static string Indx_CreateOffer_Buy {
            get {
                return ResourceManager.GetString("Indx_CreateOffer_Buy", resourceCulture);
            }
        }
        
        public static string Indx_CreateOffer_Count {
            get {
                return ResourceManager.GetString("Indx_CreateOffer_Count", resourceCulture);
            }
        }
        
        public static string Indx_CreateOffer_Count_ConfirmTemplate {
            get {
                return ResourceManager.GetString("Indx_CreateOffer_Count_ConfirmTemplate", resourceCulture);
            }
        }
        
        public static string Indx_CreateOffer_Count_CountBuyTemplate {
            get {
                return ResourceManager.GetString("Indx_CreateOffer_Count_CountBuyTemplate", resourceCulture);
            }
        }
        
        public static string Indx_CreateOffer_Count_Hint {
            get {
                return ResourceManager.GetString("Indx_CreateOffer_Count_Hint", resourceCulture);
            }
        }
        
        public static string Indx_CreateOffer_Count_HintTemplate {
            get {
                return ResourceManager.GetString("Indx_CreateOffer_Count_HintTemplate", resourceCulture);
            }
        }
        
        public static string Indx_CreateOffer_IsAnonymous {
            get {
                return ResourceManager.GetString("Indx_CreateOffer_IsAnonymous", resourceCulture);
            }
        }
        
        public static string Indx_CreateOffer_Mode {
            get {
                return ResourceManager.GetString("Indx_CreateOffer_Mode", resourceCulture);
            }
        }
        
        public static string Indx_CreateOffer_ModeBuy {
            get {
                return ResourceManager.GetString("Indx_CreateOffer_ModeBuy", resourceCulture);
            }
        }
        
        public static string Indx_CreateOffer_ModeSell {
            get {
                return ResourceManager.GetString("Indx_CreateOffer_ModeSell", resourceCulture);
            }
        }
        
        public static string Indx_CreateOffer_Price {
            get {
                return ResourceManager.GetString("Indx_CreateOffer_Price", resourceCulture);
            }
        }
        
        public static string Indx_CreateOffer_Sell {
            get {
                return ResourceManager.GetString("Indx_CreateOffer_Sell", resourceCulture);
            }
        }
        
        public static string Indx_CreateOffer_Title {
            get {
                return ResourceManager.GetString("Indx_CreateOffer_Title", resourceCulture);
            }
        }
        
        public static string Indx_CreateOffer_Total {
            get {
                return ResourceManager.GetString("Indx_CreateOffer_Total", resourceCulture);
            }
        }
        
        public static string Indx_MyOffers_Delete {
            get {
                return ResourceManager.GetString("Indx_MyOffers_Delete", resourceCulture);
            }
        }
        
        public static string Indx_MyOffers_DoYouReallyWantToDelete {
            get {
                return ResourceManager.GetString("Indx_MyOffers_DoYouReallyWantToDelete", resourceCulture);
            }
        }
        
        public static string Indx_MyOffers_Title {
            get {
                return ResourceManager.GetString("Indx_MyOffers_Title", resourceCulture);
            }
        }
        
        public static string Indx_Offers_Add {
            get {
                return ResourceManager.GetString("Indx_Offers_Add", resourceCulture);
            }
        }
        
        public static string Indx_Offers_AsksTitle {
            get {
                return ResourceManager.GetString("Indx_Offers_AsksTitle", resourceCulture);
            }
        }
        
        public static string Indx_Offers_BidsTitle {
            get {
                return ResourceManager.GetString("Indx_Offers_BidsTitle", resourceCulture);
            }
        }
        
        public static string Indx_Offers_BuyNotesFor {
            get {
                return ResourceManager.GetString("Indx_Offers_BuyNotesFor", resourceCulture);
            }
        }
        
        public static string Indx_Offers_BuyXNotesFor {
            get {
                return ResourceManager.GetString("Indx_Offers_BuyXNotesFor", resourceCulture);
            }
        }
        
        public static string Indx_Offers_MyOffers {
            get {
                return ResourceManager.GetString("Indx_Offers_MyOffers", resourceCulture);
            }
        }
        
        public static string Indx_Offers_SelectAction {
            get {
                return ResourceManager.GetString("Indx_Offers_SelectAction", resourceCulture);
            }
        }
        
        public static string Indx_Offers_SellNotesFor {
            get {
                return ResourceManager.GetString("Indx_Offers_SellNotesFor", resourceCulture);
            }
        }
        
        public static string Indx_Offers_SellXNotesFor {
            get {
                return ResourceManager.GetString("Indx_Offers_SellXNotesFor", resourceCulture);
            }
        }
        
        public static string Indx_Offers_Title {
            get {
                return ResourceManager.GetString("Indx_Offers_Title", resourceCulture);
            }
        }
        
        public static string Indx_Offers_Topup {
            get {
                return ResourceManager.GetString("Indx_Offers_Topup", resourceCulture);
            }
        }
        
        public static string Indx_Registration_AgreementsIntro {
            get {
                return ResourceManager.GetString("Indx_Registration_AgreementsIntro", resourceCulture);
            }
        }
        
        public static string Indx_Registration_Title {
            get {
                return ResourceManager.GetString("Indx_Registration_Title", resourceCulture);
            }
        }
        
        public static string Indx_Registration_YouMustAcceptAllAgreements {
            get {
                return ResourceManager.GetString("Indx_Registration_YouMustAcceptAllAgreements", resourceCulture);
            }
        }
        
        public static string Indx_Topup_Amount {
            get {
                return ResourceManager.GetString("Indx_Topup_Amount", resourceCulture);
            }
        }
        
        public static string Indx_Topup_IssueInvoice {
            get {
                return ResourceManager.GetString("Indx_Topup_IssueInvoice", resourceCulture);
            }
        }
        
        public static string Indx_Topup_Min1Wmz {
            get {
                return ResourceManager.GetString("Indx_Topup_Min1Wmz", resourceCulture);
            }
        }
        
        public static string Indx_Topup_Purse {
            get {
                return ResourceManager.GetString("Indx_Topup_Purse", resourceCulture);
            }
        }
        
        public static string Indx_Topup_Purse_SelectorTitle {
            get {
                return ResourceManager.GetString("Indx_Topup_Purse_SelectorTitle", resourceCulture);
            }
        }
        
        public static string Indx_Topup_Title {
            get {
                return ResourceManager.GetString("Indx_Topup_Title", resourceCulture);
            }
        }
        
        public static string Indx_Trades_Title {
            get {
                return ResourceManager.GetString("Indx_Trades_Title", resourceCulture);
            }
        }
        
        public static string Indx_Transactions_Title {
            get {
                return ResourceManager.GetString("Indx_Transactions_Title", resourceCulture);
            }
        }
        
        public static string InvalidTicketLoginRequired {
            get {
                return ResourceManager.GetString("InvalidTicketLoginRequired", resourceCulture);
            }
        }
    }
}
