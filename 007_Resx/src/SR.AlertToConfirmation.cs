namespace Resx {
    public partial class SR {
        
        public static string Alert_Alert_Ok {
            get {
                return ResourceManager.GetString("Alert_Alert_Ok", resourceCulture);
            }
        }
        
        public static string Alert_Confirm_Cancel {
            get {
                return ResourceManager.GetString("Alert_Confirm_Cancel", resourceCulture);
            }
        }
        
        public static string Alert_Confirm_Close {
            get {
                return ResourceManager.GetString("Alert_Confirm_Close", resourceCulture);
            }
        }
        
        public static string Alert_Confirm_Ok {
            get {
                return ResourceManager.GetString("Alert_Confirm_Ok", resourceCulture);
            }
        }
        
        public static string AmountField_Max {
            get {
                return ResourceManager.GetString("AmountField_Max", resourceCulture);
            }
        }
        
        public static string AppAuth_Index_CancelLogin {
            get {
                return ResourceManager.GetString("AppAuth_Index_CancelLogin", resourceCulture);
            }
        }
        
        public static string AppAuth_Index_SubmitText {
            get {
                return ResourceManager.GetString("AppAuth_Index_SubmitText", resourceCulture);
            }
        }
        
        public static string AppAuth_Index_Title {
            get {
                return ResourceManager.GetString("AppAuth_Index_Title", resourceCulture);
            }
        }
        
        public static string AuhtRequest_Create_IncludeAdditionalInfo {
            get {
                return ResourceManager.GetString("AuhtRequest_Create_IncludeAdditionalInfo", resourceCulture);
            }
        }
        
        public static string AuthRequest_Create_Message {
            get {
                return ResourceManager.GetString("AuthRequest_Create_Message", resourceCulture);
            }
        }
        
        public static string AuthRequest_Create_Receiver {
            get {
                return ResourceManager.GetString("AuthRequest_Create_Receiver", resourceCulture);
            }
        }
        
        public static string AuthRequest_Create_Text {
            get {
                return ResourceManager.GetString("AuthRequest_Create_Text", resourceCulture);
            }
        }
        
        public static string AuthRequest_Create_Title {
            get {
                return ResourceManager.GetString("AuthRequest_Create_Title", resourceCulture);
            }
        }
        
        public static string BottomMenu_More {
            get {
                return ResourceManager.GetString("BottomMenu_More", resourceCulture);
            }
        }
        
        public static string Captcha_InputNumberFromPicture {
            get {
                return ResourceManager.GetString("Captcha_InputNumberFromPicture", resourceCulture);
            }
        }
        
        public static string Captcha_Placeholder {
            get {
                return ResourceManager.GetString("Captcha_Placeholder", resourceCulture);
            }
        }
        
        public static string Card_Attach_Cardholder {
            get {
                return ResourceManager.GetString("Card_Attach_Cardholder", resourceCulture);
            }
        }
        
        public static string Card_Attach_Cardholder_Placeholder {
            get {
                return ResourceManager.GetString("Card_Attach_Cardholder_Placeholder", resourceCulture);
            }
        }
        
        public static string Card_Attach_Cvv {
            get {
                return ResourceManager.GetString("Card_Attach_Cvv", resourceCulture);
            }
        }
        
        public static string Card_Attach_Cvv_Hint {
            get {
                return ResourceManager.GetString("Card_Attach_Cvv_Hint", resourceCulture);
            }
        }
        
        public static string Card_Attach_Expiry {
            get {
                return ResourceManager.GetString("Card_Attach_Expiry", resourceCulture);
            }
        }
        
        public static string Card_Attach_Expiry_Hint {
            get {
                return ResourceManager.GetString("Card_Attach_Expiry_Hint", resourceCulture);
            }
        }
        
        public static string Card_Attach_Expiry_SelectMonth {
            get {
                return ResourceManager.GetString("Card_Attach_Expiry_SelectMonth", resourceCulture);
            }
        }
        
        public static string Card_Attach_Expiry_SelectYear {
            get {
                return ResourceManager.GetString("Card_Attach_Expiry_SelectYear", resourceCulture);
            }
        }
        
        public static string Card_Attach_Number {
            get {
                return ResourceManager.GetString("Card_Attach_Number", resourceCulture);
            }
        }
        
        public static string Card_Attach_Number_Hint {
            get {
                return ResourceManager.GetString("Card_Attach_Number_Hint", resourceCulture);
            }
        }
        
        public static string Card_Attach_Number_Placeholder {
            get {
                return ResourceManager.GetString("Card_Attach_Number_Placeholder", resourceCulture);
            }
        }
        
        public static string Card_Attach_Purse {
            get {
                return ResourceManager.GetString("Card_Attach_Purse", resourceCulture);
            }
        }
        
        public static string Card_Attach_Purse_SelectorTitle {
            get {
                return ResourceManager.GetString("Card_Attach_Purse_SelectorTitle", resourceCulture);
            }
        }
        
        public static string Card_Attach_SuccessMessage {
            get {
                return ResourceManager.GetString("Card_Attach_SuccessMessage", resourceCulture);
            }
        }
        
        public static string Card_Attach_Title {
            get {
                return ResourceManager.GetString("Card_Attach_Title", resourceCulture);
            }
        }
        
        public static string Card_Attach_YouHaveNoAppropriatePurses {
            get {
                return ResourceManager.GetString("Card_Attach_YouHaveNoAppropriatePurses", resourceCulture);
            }
        }
        
        public static string Card_Attach_YouHaveNoAppropriatePursesDoYouWantToCreate {
            get {
                return ResourceManager.GetString("Card_Attach_YouHaveNoAppropriatePursesDoYouWantToCreate", resourceCulture);
            }
        }
        
        public static string Card_Credit_Amount {
            get {
                return ResourceManager.GetString("Card_Credit_Amount", resourceCulture);
            }
        }
        
        public static string Card_Credit_Amount_Hint {
            get {
                return ResourceManager.GetString("Card_Credit_Amount_Hint", resourceCulture);
            }
        }
        
        public static string Card_Credit_Card {
            get {
                return ResourceManager.GetString("Card_Credit_Card", resourceCulture);
            }
        }
        
        public static string Card_Credit_Card_IssueInvoice {
            get {
                return ResourceManager.GetString("Card_Credit_Card_IssueInvoice", resourceCulture);
            }
        }
        
        public static string Card_Credit_Card_SelectorTitle {
            get {
                return ResourceManager.GetString("Card_Credit_Card_SelectorTitle", resourceCulture);
            }
        }
        
        public static string Card_Credit_DoYouReallyWantToReject {
            get {
                return ResourceManager.GetString("Card_Credit_DoYouReallyWantToReject", resourceCulture);
            }
        }
        
        public static string Card_Credit_NoPursesForThisCard {
            get {
                return ResourceManager.GetString("Card_Credit_NoPursesForThisCard", resourceCulture);
            }
        }
        
        public static string Card_Credit_PreviousInvoiceNotPaid {
            get {
                return ResourceManager.GetString("Card_Credit_PreviousInvoiceNotPaid", resourceCulture);
            }
        }
        
        public static string Card_Credit_Purse {
            get {
                return ResourceManager.GetString("Card_Credit_Purse", resourceCulture);
            }
        }
        
        public static string Card_Credit_Purse_SelectorTitle {
            get {
                return ResourceManager.GetString("Card_Credit_Purse_SelectorTitle", resourceCulture);
            }
        }
        
        public static string Card_Credit_Title {
            get {
                return ResourceManager.GetString("Card_Credit_Title", resourceCulture);
            }
        }
        
        public static string Card_Credit_ToCard {
            get {
                return ResourceManager.GetString("Card_Credit_ToCard", resourceCulture);
            }
        }
        
        public static string Card_Credit_YouHaveNoAppropriateCards {
            get {
                return ResourceManager.GetString("Card_Credit_YouHaveNoAppropriateCards", resourceCulture);
            }
        }
        
        public static string Card_Debit_Amount {
            get {
                return ResourceManager.GetString("Card_Debit_Amount", resourceCulture);
            }
        }
        
        public static string Card_Debit_AmountHintAmountComissionTemlpate {
            get {
                return ResourceManager.GetString("Card_Debit_AmountHintAmountComissionTemlpate", resourceCulture);
            }
        }
        
        public static string Card_Debit_AmountHintAmountTemlpate {
            get {
                return ResourceManager.GetString("Card_Debit_AmountHintAmountTemlpate", resourceCulture);
            }
        }
        
        public static string Card_Debit_AmountHintComissionTemlpate {
            get {
                return ResourceManager.GetString("Card_Debit_AmountHintComissionTemlpate", resourceCulture);
            }
        }
        
        public static string Card_Debit_AmountTooLow {
            get {
                return ResourceManager.GetString("Card_Debit_AmountTooLow", resourceCulture);
            }
        }
        
        public static string Card_Debit_AmountTooMuch {
            get {
                return ResourceManager.GetString("Card_Debit_AmountTooMuch", resourceCulture);
            }
        }
        
        public static string Card_Debit_NoPursesForThisCard {
            get {
                return ResourceManager.GetString("Card_Debit_NoPursesForThisCard", resourceCulture);
            }
        }
        
        public static string Card_Debit_Purse_Hint {
            get {
                return ResourceManager.GetString("Card_Debit_Purse_Hint", resourceCulture);
            }
        }
        
        public static string Card_Debit_Submit {
            get {
                return ResourceManager.GetString("Card_Debit_Submit", resourceCulture);
            }
        }
        
        public static string Card_Debit_SuccessResult {
            get {
                return ResourceManager.GetString("Card_Debit_SuccessResult", resourceCulture);
            }
        }
        
        public static string Card_Debit_Title {
            get {
                return ResourceManager.GetString("Card_Debit_Title", resourceCulture);
            }
        }
        
        public static string Card_Debit_UnknownResult {
            get {
                return ResourceManager.GetString("Card_Debit_UnknownResult", resourceCulture);
            }
        }
        
        public static string Card_Debit_YouHaveNoAppropriateCards {
            get {
                return ResourceManager.GetString("Card_Debit_YouHaveNoAppropriateCards", resourceCulture);
            }
        }
        
        public static string Card_Details_Amount {
            get {
                return ResourceManager.GetString("Card_Details_Amount", resourceCulture);
            }
        }
        
        public static string Card_Details_CopyUrl {
            get {
                return ResourceManager.GetString("Card_Details_CopyUrl", resourceCulture);
            }
        }
        
        public static string Card_Details_Created {
            get {
                return ResourceManager.GetString("Card_Details_Created", resourceCulture);
            }
        }
        
        public static string Card_Details_Currency {
            get {
                return ResourceManager.GetString("Card_Details_Currency", resourceCulture);
            }
        }
        
        public static string Card_Details_Description {
            get {
                return ResourceManager.GetString("Card_Details_Description", resourceCulture);
            }
        }
        
        public static string Card_Details_Details {
            get {
                return ResourceManager.GetString("Card_Details_Details", resourceCulture);
            }
        }
        
        public static string Card_Details_Number {
            get {
                return ResourceManager.GetString("Card_Details_Number", resourceCulture);
            }
        }
        
        public static string Card_Details_ReplenishPurse {
            get {
                return ResourceManager.GetString("Card_Details_ReplenishPurse", resourceCulture);
            }
        }
        
        public static string Card_Details_Title {
            get {
                return ResourceManager.GetString("Card_Details_Title", resourceCulture);
            }
        }
        
        public static string Card_Details_TopupCard {
            get {
                return ResourceManager.GetString("Card_Details_TopupCard", resourceCulture);
            }
        }
        
        public static string Card_Details_VisitUrl {
            get {
                return ResourceManager.GetString("Card_Details_VisitUrl", resourceCulture);
            }
        }
        
        public static string Card_List_Debit {
            get {
                return ResourceManager.GetString("Card_List_Debit", resourceCulture);
            }
        }
        
        public static string Card_List_Topup {
            get {
                return ResourceManager.GetString("Card_List_Topup", resourceCulture);
            }
        }
        
        public static string Chat_Accept {
            get {
                return ResourceManager.GetString("Chat_Accept", resourceCulture);
            }
        }
        
        public static string Chat_AlsoRemoveHistoryForCorr {
            get {
                return ResourceManager.GetString("Chat_AlsoRemoveHistoryForCorr", resourceCulture);
            }
        }
        
        public static string Chat_AttachmentType_Contact {
            get {
                return ResourceManager.GetString("Chat_AttachmentType_Contact", resourceCulture);
            }
        }
        
        public static string Chat_AttachmentType_File {
            get {
                return ResourceManager.GetString("Chat_AttachmentType_File", resourceCulture);
            }
        }
        
        public static string Chat_AttachmentType_ImageOrVideo {
            get {
                return ResourceManager.GetString("Chat_AttachmentType_ImageOrVideo", resourceCulture);
            }
        }
        
        public static string Chat_AttachmentType_Location {
            get {
                return ResourceManager.GetString("Chat_AttachmentType_Location", resourceCulture);
            }
        }
        
        public static string Chat_AttachmentType_LocationOnlyRequest {
            get {
                return ResourceManager.GetString("Chat_AttachmentType_LocationOnlyRequest", resourceCulture);
            }
        }
        
        public static string Chat_AttachmentType_LocationRequest {
            get {
                return ResourceManager.GetString("Chat_AttachmentType_LocationRequest", resourceCulture);
            }
        }
        
        public static string Chat_AttachmentType_LocationRequestSubmenuTitle {
            get {
                return ResourceManager.GetString("Chat_AttachmentType_LocationRequestSubmenuTitle", resourceCulture);
            }
        }
        
        public static string Chat_AttachmentType_LocationRequestWithPhoto {
            get {
                return ResourceManager.GetString("Chat_AttachmentType_LocationRequestWithPhoto", resourceCulture);
            }
        }
        
        public static string Chat_AttachmentType_LocationRequestWithVideo {
            get {
                return ResourceManager.GetString("Chat_AttachmentType_LocationRequestWithVideo", resourceCulture);
            }
        }
        
        public static string Chat_AttachmentType_LocationSendSubmenuTitle {
            get {
                return ResourceManager.GetString("Chat_AttachmentType_LocationSendSubmenuTitle", resourceCulture);
            }
        }
        
        public static string Chat_AttachmentType_Photo {
            get {
                return ResourceManager.GetString("Chat_AttachmentType_Photo", resourceCulture);
            }
        }
        
        public static string Chat_AttachmentType_Select {
            get {
                return ResourceManager.GetString("Chat_AttachmentType_Select", resourceCulture);
            }
        }
        
        public static string Chat_Audio {
            get {
                return ResourceManager.GetString("Chat_Audio", resourceCulture);
            }
        }
        
        public static string Chat_Checkin_Accept {
            get {
                return ResourceManager.GetString("Chat_Checkin_Accept", resourceCulture);
            }
        }
        
        public static string Chat_Checkin_AcceptOnlyLocation {
            get {
                return ResourceManager.GetString("Chat_Checkin_AcceptOnlyLocation", resourceCulture);
            }
        }
        
        public static string Chat_Checkin_DeterminingLocation {
            get {
                return ResourceManager.GetString("Chat_Checkin_DeterminingLocation", resourceCulture);
            }
        }
        
        public static string Chat_Checkin_LocationPermissionRequired {
            get {
                return ResourceManager.GetString("Chat_Checkin_LocationPermissionRequired", resourceCulture);
            }
        }
        
        public static string Chat_Checkin_LocationRequestText {
            get {
                return ResourceManager.GetString("Chat_Checkin_LocationRequestText", resourceCulture);
            }
        }
        
        public static string Chat_Checkin_LocationRequestTextAndPhoto {
            get {
                return ResourceManager.GetString("Chat_Checkin_LocationRequestTextAndPhoto", resourceCulture);
            }
        }
        
        public static string Chat_Checkin_LocationRequestTextAndVideo {
            get {
                return ResourceManager.GetString("Chat_Checkin_LocationRequestTextAndVideo", resourceCulture);
            }
        }
        
        public static string Chat_Checkin_Reject {
            get {
                return ResourceManager.GetString("Chat_Checkin_Reject", resourceCulture);
            }
        }
        
        public static string Chat_ClearHistory {
            get {
                return ResourceManager.GetString("Chat_ClearHistory", resourceCulture);
            }
        }
        
        public static string Chat_Copy {
            get {
                return ResourceManager.GetString("Chat_Copy", resourceCulture);
            }
        }
        
        public static string Chat_DoYouReallyWantToClearHistory {
            get {
                return ResourceManager.GetString("Chat_DoYouReallyWantToClearHistory", resourceCulture);
            }
        }
        
        public static string Chat_FailedToPlayMedia {
            get {
                return ResourceManager.GetString("Chat_FailedToPlayMedia", resourceCulture);
            }
        }
        
        public static string Chat_FailedToRecordAudio {
            get {
                return ResourceManager.GetString("Chat_FailedToRecordAudio", resourceCulture);
            }
        }
        
        public static string Chat_FailedToSend {
            get {
                return ResourceManager.GetString("Chat_FailedToSend", resourceCulture);
            }
        }
        
        public static string Chat_Favorites {
            get {
                return ResourceManager.GetString("Chat_Favorites", resourceCulture);
            }
        }
        
        public static string Chat_File {
            get {
                return ResourceManager.GetString("Chat_File", resourceCulture);
            }
        }
        
        public static string Chat_ForwardedFrom {
            get {
                return ResourceManager.GetString("Chat_ForwardedFrom", resourceCulture);
            }
        }
        
        public static string Chat_ForwardedMessage {
            get {
                return ResourceManager.GetString("Chat_ForwardedMessage", resourceCulture);
            }
        }
        
        public static string Chat_ForwardMessage {
            get {
                return ResourceManager.GetString("Chat_ForwardMessage", resourceCulture);
            }
        }
        
        public static string Chat_HoldToRecord {
            get {
                return ResourceManager.GetString("Chat_HoldToRecord", resourceCulture);
            }
        }
        
        public static string Chat_Image {
            get {
                return ResourceManager.GetString("Chat_Image", resourceCulture);
            }
        }
        
        public static string Chat_Me {
            get {
                return ResourceManager.GetString("Chat_Me", resourceCulture);
            }
        }
        
        public static string Chat_MicrophonePermissonRequiredReason {
            get {
                return ResourceManager.GetString("Chat_MicrophonePermissonRequiredReason", resourceCulture);
            }
        }
        
        public static string Chat_NoAudioRecorded {
            get {
                return ResourceManager.GetString("Chat_NoAudioRecorded", resourceCulture);
            }
        }
        
        public static string Chat_NoMessages {
            get {
                return ResourceManager.GetString("Chat_NoMessages", resourceCulture);
            }
        }
        
        public static string Chat_OpenSettingsToAllowMicrophone {
            get {
                return ResourceManager.GetString("Chat_OpenSettingsToAllowMicrophone", resourceCulture);
            }
        }
        
        public static string Chat_Quote {
            get {
                return ResourceManager.GetString("Chat_Quote", resourceCulture);
            }
        }
        
        public static string Chat_RecordCancelled {
            get {
                return ResourceManager.GetString("Chat_RecordCancelled", resourceCulture);
            }
        }
        
        public static string Chat_RecordingAudio {
            get {
                return ResourceManager.GetString("Chat_RecordingAudio", resourceCulture);
            }
        }
        
        public static string Chat_Reject {
            get {
                return ResourceManager.GetString("Chat_Reject", resourceCulture);
            }
        }
        
        public static string Chat_Send {
            get {
                return ResourceManager.GetString("Chat_Send", resourceCulture);
            }
        }
        
        public static string Chat_SendingFile {
            get {
                return ResourceManager.GetString("Chat_SendingFile", resourceCulture);
            }
        }
        
        public static string Chat_SlideToCancel {
            get {
                return ResourceManager.GetString("Chat_SlideToCancel", resourceCulture);
            }
        }
        
        public static string Chat_TapToRetry {
            get {
                return ResourceManager.GetString("Chat_TapToRetry", resourceCulture);
            }
        }
        
        public static string Chat_Title {
            get {
                return ResourceManager.GetString("Chat_Title", resourceCulture);
            }
        }
        
        public static string Chat_TypeText {
            get {
                return ResourceManager.GetString("Chat_TypeText", resourceCulture);
            }
        }
        
        public static string Chat_Typing {
            get {
                return ResourceManager.GetString("Chat_Typing", resourceCulture);
            }
        }
        
        public static string Chat_Video {
            get {
                return ResourceManager.GetString("Chat_Video", resourceCulture);
            }
        }
        
        public static string Chat_Video_RoomInviteText {
            get {
                return ResourceManager.GetString("Chat_Video_RoomInviteText", resourceCulture);
            }
        }
        
        public static string Chat_Video_RoomInviteText_Outgoing {
            get {
                return ResourceManager.GetString("Chat_Video_RoomInviteText_Outgoing", resourceCulture);
            }
        }
        
        public static string Chat_VideoCall_Hours {
            get {
                return ResourceManager.GetString("Chat_VideoCall_Hours", resourceCulture);
            }
        }
        
        public static string Chat_VideoCall_Minutes {
            get {
                return ResourceManager.GetString("Chat_VideoCall_Minutes", resourceCulture);
            }
        }
        
        public static string Chat_VideoCall_Seconds {
            get {
                return ResourceManager.GetString("Chat_VideoCall_Seconds", resourceCulture);
            }
        }
        
        public static string Chat_YouAreNotAuthorizedDoYouWantToSendAuthRequest {
            get {
                return ResourceManager.GetString("Chat_YouAreNotAuthorizedDoYouWantToSendAuthRequest", resourceCulture);
            }
        }
        
        public static string Checkin_Request_Send {
            get {
                return ResourceManager.GetString("Checkin_Request_Send", resourceCulture);
            }
        }
        
        public static string Common_Refresh {
            get {
                return ResourceManager.GetString("Common_Refresh", resourceCulture);
            }
        }
        
        public static string Confirmation_Captcha_Answer {
            get {
                return ResourceManager.GetString("Confirmation_Captcha_Answer", resourceCulture);
            }
        }
        
        public static string Confirmation_Captcha_Answer_Placeholder {
            get {
                return ResourceManager.GetString("Confirmation_Captcha_Answer_Placeholder", resourceCulture);
            }
        }
        
        public static string Confirmation_Captcha_InputNumberFromPicture {
            get {
                return ResourceManager.GetString("Confirmation_Captcha_InputNumberFromPicture", resourceCulture);
            }
        }
        
        public static string Confirmation_Enum {
            get {
                return ResourceManager.GetString("Confirmation_Enum", resourceCulture);
            }
        }
        
        public static string Confirmation_Enum_Account {
            get {
                return ResourceManager.GetString("Confirmation_Enum_Account", resourceCulture);
            }
        }
        
        public static string Confirmation_Enum_Amount {
            get {
                return ResourceManager.GetString("Confirmation_Enum_Amount", resourceCulture);
            }
        }
        
        public static string Confirmation_Enum_Answer {
            get {
                return ResourceManager.GetString("Confirmation_Enum_Answer", resourceCulture);
            }
        }
        
        public static string Confirmation_Enum_Answer_Placeholder {
            get {
                return ResourceManager.GetString("Confirmation_Enum_Answer_Placeholder", resourceCulture);
            }
        }
        
        public static string Confirmation_Enum_Challenge {
            get {
                return ResourceManager.GetString("Confirmation_Enum_Challenge", resourceCulture);
            }
        }
        
        public static string Confirmation_Enum_OpenInApp {
            get {
                return ResourceManager.GetString("Confirmation_Enum_OpenInApp", resourceCulture);
            }
        }
        
        public static string Confirmation_Enum_Recepient {
            get {
                return ResourceManager.GetString("Confirmation_Enum_Recepient", resourceCulture);
            }
        }
        
        public static string Confirmation_Enum_ShowQrCode {
            get {
                return ResourceManager.GetString("Confirmation_Enum_ShowQrCode", resourceCulture);
            }
        }
        
        public static string Confirmation_Push_Answer {
            get {
                return ResourceManager.GetString("Confirmation_Push_Answer", resourceCulture);
            }
        }
        
        public static string Confirmation_Push_Answer_Hint {
            get {
                return ResourceManager.GetString("Confirmation_Push_Answer_Hint", resourceCulture);
            }
        }
        
        public static string Confirmation_Sms {
            get {
                return ResourceManager.GetString("Confirmation_Sms", resourceCulture);
            }
        }
        
        public static string Confirmation_Sms_Answer {
            get {
                return ResourceManager.GetString("Confirmation_Sms_Answer", resourceCulture);
            }
        }
        
        public static string Confirmation_Sms_Answer_HintEnum {
            get {
                return ResourceManager.GetString("Confirmation_Sms_Answer_HintEnum", resourceCulture);
            }
        }
        
        public static string Confirmation_Sms_Answer_PlaceholderTemplate {
            get {
                return ResourceManager.GetString("Confirmation_Sms_Answer_PlaceholderTemplate", resourceCulture);
            }
        }
    }
}
