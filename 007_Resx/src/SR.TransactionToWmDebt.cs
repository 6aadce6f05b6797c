namespace Resx {
    public partial class SR {
        
        /// <summary>
        ///   Looks up a localized string similar to Correspondent.
        /// </summary>
        public static string Transaction_Details_Correspondent {
            get {
                return ResourceManager.GetString("Transaction_Details_Correspondent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Correspondent&apos;s purse:.
        /// </summary>
        public static string Transaction_Details_CorrespondentPurse {
            get {
                return ResourceManager.GetString("Transaction_Details_CorrespondentPurse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Created.
        /// </summary>
        public static string Transaction_Details_Created {
            get {
                return ResourceManager.GetString("Transaction_Details_Created", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Credit end period.
        /// </summary>
        public static string Transaction_Details_CreditEndPeriod {
            get {
                return ResourceManager.GetString("Transaction_Details_CreditEndPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Credit end remains.
        /// </summary>
        public static string Transaction_Details_CreditEndRemains {
            get {
                return ResourceManager.GetString("Transaction_Details_CreditEndRemains", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Credit period.
        /// </summary>
        public static string Transaction_Details_CreditPeriod {
            get {
                return ResourceManager.GetString("Transaction_Details_CreditPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;b&gt;{0}&lt;/b&gt; days by {1}.
        /// </summary>
        public static string Transaction_Details_DaysBy {
            get {
                return ResourceManager.GetString("Transaction_Details_DaysBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Debt returned amount.
        /// </summary>
        public static string Transaction_Details_DebtReturnedAmount {
            get {
                return ResourceManager.GetString("Transaction_Details_DebtReturnedAmount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        public static string Transaction_Details_Description {
            get {
                return ResourceManager.GetString("Transaction_Details_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you really want to return the transaction?.
        /// </summary>
        public static string Transaction_Details_DoYouReallyWantToReturn {
            get {
                return ResourceManager.GetString("Transaction_Details_DoYouReallyWantToReturn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finish now.
        /// </summary>
        public static string Transaction_Details_Finish {
            get {
                return ResourceManager.GetString("Transaction_Details_Finish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transaction History.
        /// </summary>
        public static string Transaction_Details_History {
            get {
                return ResourceManager.GetString("Transaction_Details_History", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Id.
        /// </summary>
        public static string Transaction_Details_Id {
            get {
                return ResourceManager.GetString("Transaction_Details_Id", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invoice.
        /// </summary>
        public static string Transaction_Details_Invoice {
            get {
                return ResourceManager.GetString("Transaction_Details_Invoice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Market good.
        /// </summary>
        public static string Transaction_Details_MarketGood {
            get {
                return ResourceManager.GetString("Transaction_Details_MarketGood", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to My Purse.
        /// </summary>
        public static string Transaction_Details_MyPurse {
            get {
                return ResourceManager.GetString("Transaction_Details_MyPurse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Payment Details.
        /// </summary>
        public static string Transaction_Details_PaymentDetails {
            get {
                return ResourceManager.GetString("Transaction_Details_PaymentDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Protection.
        /// </summary>
        public static string Transaction_Details_Protection {
            get {
                return ResourceManager.GetString("Transaction_Details_Protection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Protection Code.
        /// </summary>
        public static string Transaction_Details_ProtectionCode {
            get {
                return ResourceManager.GetString("Transaction_Details_ProtectionCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PDF receipt.
        /// </summary>
        public static string Transaction_Details_Receipt {
            get {
                return ResourceManager.GetString("Transaction_Details_Receipt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PDF receipt: view on site.
        /// </summary>
        public static string Transaction_Details_ReceiptViewOnSite {
            get {
                return ResourceManager.GetString("Transaction_Details_ReceiptViewOnSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reject.
        /// </summary>
        public static string Transaction_Details_RejectBtn {
            get {
                return ResourceManager.GetString("Transaction_Details_RejectBtn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rest to return.
        /// </summary>
        public static string Transaction_Details_Rest {
            get {
                return ResourceManager.GetString("Transaction_Details_Rest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Return.
        /// </summary>
        public static string Transaction_Details_Return {
            get {
                return ResourceManager.GetString("Transaction_Details_Return", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show invoice.
        /// </summary>
        public static string Transaction_Details_ShowInvoiceBtn {
            get {
                return ResourceManager.GetString("Transaction_Details_ShowInvoiceBtn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show payment.
        /// </summary>
        public static string Transaction_Details_ShowPaymentBtn {
            get {
                return ResourceManager.GetString("Transaction_Details_ShowPaymentBtn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show loan payment.
        /// </summary>
        public static string Transaction_Details_ShowPaymentByCreditsBtn {
            get {
                return ResourceManager.GetString("Transaction_Details_ShowPaymentByCreditsBtn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show service payment.
        /// </summary>
        public static string Transaction_Details_ShowPaymentByTelepayBtn {
            get {
                return ResourceManager.GetString("Transaction_Details_ShowPaymentByTelepayBtn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show purse.
        /// </summary>
        public static string Transaction_Details_ShowPurseBtn {
            get {
                return ResourceManager.GetString("Transaction_Details_ShowPurseBtn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to State.
        /// </summary>
        public static string Transaction_Details_State {
            get {
                return ResourceManager.GetString("Transaction_Details_State", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Till period end.
        /// </summary>
        public static string Transaction_Details_TillPeriodEnd {
            get {
                return ResourceManager.GetString("Transaction_Details_TillPeriodEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time.
        /// </summary>
        public static string Transaction_Details_Time {
            get {
                return ResourceManager.GetString("Transaction_Details_Time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transaction.
        /// </summary>
        public static string Transaction_Details_Title_Incoming {
            get {
                return ResourceManager.GetString("Transaction_Details_Title_Incoming", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WMT&lt;{0}&gt;.
        /// </summary>
        public static string Transaction_Details_Title_Outgoing {
            get {
                return ResourceManager.GetString("Transaction_Details_Title_Outgoing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updated.
        /// </summary>
        public static string Transaction_Details_Updated {
            get {
                return ResourceManager.GetString("Transaction_Details_Updated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WMT.
        /// </summary>
        public static string Transaction_Details_WmTransDetails {
            get {
                return ResourceManager.GetString("Transaction_Details_WmTransDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code.
        /// </summary>
        public static string Transaction_Finish_Code {
            get {
                return ResourceManager.GetString("Transaction_Finish_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incomplete transaction.
        /// </summary>
        public static string Transaction_Finish_Title {
            get {
                return ResourceManager.GetString("Transaction_Finish_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transaction has not yet been completed - code is required.
        /// </summary>
        public static string Transaction_Finish_TransactionCantBeFinished {
            get {
                return ResourceManager.GetString("Transaction_Finish_TransactionCantBeFinished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Return,.
        /// </summary>
        public static string Transaction_List_Return {
            get {
                return ResourceManager.GetString("Transaction_List_Return", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send,.
        /// </summary>
        public static string Transaction_List_Send {
            get {
                return ResourceManager.GetString("Transaction_List_Send", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send Back,.
        /// </summary>
        public static string Transaction_List_SendBack {
            get {
                return ResourceManager.GetString("Transaction_List_SendBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transactions.
        /// </summary>
        public static string Transaction_List_Title {
            get {
                return ResourceManager.GetString("Transaction_List_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transaction returned.
        /// </summary>
        public static string Transaction_Return_Success {
            get {
                return ResourceManager.GetString("Transaction_Return_Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to More sending an invoice for transaction&lt;/br&gt;,.
        /// </summary>
        public static string Transaction_stateInCompleted {
            get {
                return ResourceManager.GetString("Transaction_stateInCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Debt was not returned.&lt;br/&gt;.
        /// </summary>
        public static string Transaction_stateInCreditNotReturned {
            get {
                return ResourceManager.GetString("Transaction_stateInCreditNotReturned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Debt was returned fully.&lt;br/&gt;.
        /// </summary>
        public static string Transaction_stateInCreditReturnedFully {
            get {
                return ResourceManager.GetString("Transaction_stateInCreditReturnedFully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Debt was returned partially. {0} or {1}&lt;/br&gt;.
        /// </summary>
        public static string Transaction_stateInCreditReturnedPartially {
            get {
                return ResourceManager.GetString("Transaction_stateInCreditReturnedPartially", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Protection period is over,.
        /// </summary>
        public static string Transaction_stateInProtectedReturned {
            get {
                return ResourceManager.GetString("Transaction_stateInProtectedReturned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Protection code is being sent.&lt;br/&gt;.
        /// </summary>
        public static string Transaction_stateInProtectedWithCode {
            get {
                return ResourceManager.GetString("Transaction_stateInProtectedWithCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Protection period is over.&lt;br/&gt;.
        /// </summary>
        public static string Transaction_stateInProtectedWithTime {
            get {
                return ResourceManager.GetString("Transaction_stateInProtectedWithTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You sent&lt;/br&gt;,.
        /// </summary>
        public static string Transaction_stateOutCompleted {
            get {
                return ResourceManager.GetString("Transaction_stateOutCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your debt was not returned.&lt;br/&gt;.
        /// </summary>
        public static string Transaction_stateOutCreditNotReturned {
            get {
                return ResourceManager.GetString("Transaction_stateOutCreditNotReturned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your debt was returned fully.&lt;br/&gt;.
        /// </summary>
        public static string Transaction_stateOutCreditReturnedFully {
            get {
                return ResourceManager.GetString("Transaction_stateOutCreditReturnedFully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your debt was returned partially. {0} or {1}&lt;/br&gt;.
        /// </summary>
        public static string Transaction_stateOutCreditReturnedPartially {
            get {
                return ResourceManager.GetString("Transaction_stateOutCreditReturnedPartially", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The sum was returned,.
        /// </summary>
        public static string Transaction_stateOutProtectedReturned {
            get {
                return ResourceManager.GetString("Transaction_stateOutProtectedReturned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Protection code is being sent.&lt;br/&gt;.
        /// </summary>
        public static string Transaction_stateOutProtectedWithCode {
            get {
                return ResourceManager.GetString("Transaction_stateOutProtectedWithCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Protection period is over.&lt;br/&gt;.
        /// </summary>
        public static string Transaction_stateOutProtectedWithTime {
            get {
                return ResourceManager.GetString("Transaction_stateOutProtectedWithTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transactions list is empty.
        /// </summary>
        public static string Transactions_List_ListEmptyMessage {
            get {
                return ResourceManager.GetString("Transactions_List_ListEmptyMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Payments.
        /// </summary>
        public static string Transactions_PaymentsIndex_Title {
            get {
                return ResourceManager.GetString("Transactions_PaymentsIndex_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New version ready to install.
        /// </summary>
        public static string Updater_NewVersionReadyToInstall {
            get {
                return ResourceManager.GetString("Updater_NewVersionReadyToInstall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to App.
        /// </summary>
        public static string UserDevices_Details_App {
            get {
                return ResourceManager.GetString("UserDevices_Details_App", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Created.
        /// </summary>
        public static string UserDevices_Details_Created {
            get {
                return ResourceManager.GetString("UserDevices_Details_Created", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        public static string UserDevices_Details_Delete {
            get {
                return ResourceManager.GetString("UserDevices_Details_Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device name.
        /// </summary>
        public static string UserDevices_Details_DeviceName {
            get {
                return ResourceManager.GetString("UserDevices_Details_DeviceName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you really want to delete?.
        /// </summary>
        public static string UserDevices_Details_DoYouReallyWantToDelete {
            get {
                return ResourceManager.GetString("UserDevices_Details_DoYouReallyWantToDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP.
        /// </summary>
        public static string UserDevices_Details_Ip {
            get {
                return ResourceManager.GetString("UserDevices_Details_Ip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last visit.
        /// </summary>
        public static string UserDevices_Details_LastActive {
            get {
                return ResourceManager.GetString("UserDevices_Details_LastActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location.
        /// </summary>
        public static string UserDevices_Details_Location {
            get {
                return ResourceManager.GetString("UserDevices_Details_Location", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manufacturer.
        /// </summary>
        public static string UserDevices_Details_Manufacturer {
            get {
                return ResourceManager.GetString("UserDevices_Details_Manufacturer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device model.
        /// </summary>
        public static string UserDevices_Details_Model {
            get {
                return ResourceManager.GetString("UserDevices_Details_Model", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OS.
        /// </summary>
        public static string UserDevices_Details_Os {
            get {
                return ResourceManager.GetString("UserDevices_Details_Os", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This device is already connected.
        /// </summary>
        public static string UserDevices_Details_ThisDevice {
            get {
                return ResourceManager.GetString("UserDevices_Details_ThisDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device.
        /// </summary>
        public static string UserDevices_Details_Title {
            get {
                return ResourceManager.GetString("UserDevices_Details_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Devices List.
        /// </summary>
        public static string UserDevices_List_Title {
            get {
                return ResourceManager.GetString("UserDevices_List_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time is in the specified mobile device&apos;s time zone.
        /// </summary>
        public static string UserDevices_QrToken_QrComment {
            get {
                return ResourceManager.GetString("UserDevices_QrToken_QrComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Valid till.
        /// </summary>
        public static string UserDevices_QrToken_QrValidFor {
            get {
                return ResourceManager.GetString("UserDevices_QrToken_QrValidFor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your key.
        /// </summary>
        public static string UserDevices_QrToken_Title {
            get {
                return ResourceManager.GetString("UserDevices_QrToken_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot be more than purse balance.
        /// </summary>
        public static string Validation_Amount_CantBeMoreThanPurseBalance {
            get {
                return ResourceManager.GetString("Validation_Amount_CantBeMoreThanPurseBalance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Length must be at least {0} characters.
        /// </summary>
        public static string Validation_Comment_MinLength {
            get {
                return ResourceManager.GetString("Validation_Comment_MinLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Period - from 1 day up to 360 days.
        /// </summary>
        public static string Validation_CreditPeriod {
            get {
                return ResourceManager.GetString("Validation_CreditPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value is incorrect.
        /// </summary>
        public static string Validation_IncorrectValue {
            get {
                return ResourceManager.GetString("Validation_IncorrectValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invoice validity period - from 1 up to 120 days.
        /// </summary>
        public static string Validation_InvoiceValidity {
            get {
                return ResourceManager.GetString("Validation_InvoiceValidity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comment is too long.
        /// </summary>
        public static string Validation_Notes_TooLong {
            get {
                return ResourceManager.GetString("Validation_Notes_TooLong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value not equals expected.
        /// </summary>
        public static string Validation_ProtectionCode {
            get {
                return ResourceManager.GetString("Validation_ProtectionCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Period - from 1 up to 120 days.
        /// </summary>
        public static string Validation_ProtectionPeriod {
            get {
                return ResourceManager.GetString("Validation_ProtectionPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select a value from the list.
        /// </summary>
        public static string Validation_SelectValue {
            get {
                return ResourceManager.GetString("Validation_SelectValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You&apos;re calling. Accept a call?.
        /// </summary>
        public static string Video_Answer {
            get {
                return ResourceManager.GetString("Video_Answer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed.
        /// </summary>
        public static string Video_CallEnded {
            get {
                return ResourceManager.GetString("Video_CallEnded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Interlocutor is unavailable.
        /// </summary>
        public static string Video_CallError {
            get {
                return ResourceManager.GetString("Video_CallError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call was rejected.
        /// </summary>
        public static string Video_CallRejected {
            get {
                return ResourceManager.GetString("Video_CallRejected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conversation.
        /// </summary>
        public static string Video_CallRunning {
            get {
                return ResourceManager.GetString("Video_CallRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rejected.
        /// </summary>
        public static string Video_CallState_Rejected {
            get {
                return ResourceManager.GetString("Video_CallState_Rejected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incoming call.
        /// </summary>
        public static string Video_IncomingCall {
            get {
                return ResourceManager.GetString("Video_IncomingCall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An incoming video call is came from store operator.&lt;br/&gt;Please respond the call in several seconds.&lt;/br&gt;.
        /// </summary>
        public static string Video_IncomingCallIntro {
            get {
                return ResourceManager.GetString("Video_IncomingCallIntro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was no answer.
        /// </summary>
        public static string Video_NoAnswer {
            get {
                return ResourceManager.GetString("Video_NoAnswer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connecting to store operator...&lt;br/&gt;Organization of connection may take up to 60 seconds.&lt;br/&gt;When the store is connected we inform you in a separate window.&lt;/br&gt;.
        /// </summary>
        public static string Video_OutgoingCallIntro {
            get {
                return ResourceManager.GetString("Video_OutgoingCallIntro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opening of the camera and the microphone is required,so Chameleo need an&lt;br/&gt;access to the required device. Please, grant the permissions and try again.&lt;/br&gt;.
        /// </summary>
        public static string Video_PermissonsRequiredToMakeCalls {
            get {
                return ResourceManager.GetString("Video_PermissonsRequiredToMakeCalls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Interlocutor is currently unavailable.
        /// </summary>
        public static string Video_ReconnectFailed {
            get {
                return ResourceManager.GetString("Video_ReconnectFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reconnecting...
        /// </summary>
        public static string Video_Reconnecting {
            get {
                return ResourceManager.GetString("Video_Reconnecting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reject.
        /// </summary>
        public static string Video_Reject {
            get {
                return ResourceManager.GetString("Video_Reject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video conversation.
        /// </summary>
        public static string Video_Title {
            get {
                return ResourceManager.GetString("Video_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attention, error was occured.
        /// </summary>
        public static string ViewModelInitException_DefaultMessage {
            get {
                return ResourceManager.GetString("ViewModelInitException_DefaultMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting page.
        /// </summary>
        public static string WaitingPage_Title {
            get {
                return ResourceManager.GetString("WaitingPage_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sum for withdraw to card.
        /// </summary>
        public static string WithdrawToCard_Index_CardCurrency {
            get {
                return ResourceManager.GetString("WithdrawToCard_Index_CardCurrency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select currency.
        /// </summary>
        public static string WithdrawToCard_Index_CardCurrency_SelectorTitle {
            get {
                return ResourceManager.GetString("WithdrawToCard_Index_CardCurrency_SelectorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Withdraw to card.
        /// </summary>
        public static string WithdrawToCard_Index_Title {
            get {
                return ResourceManager.GetString("WithdrawToCard_Index_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cashback.
        /// </summary>
        public static string WmBonus_Campaign_Cashback {
            get {
                return ResourceManager.GetString("WmBonus_Campaign_Cashback", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If you have payed goods online, you can receive cashback.
        /// </summary>
        public static string WmBonus_Campaign_CashbackDescription {
            get {
                return ResourceManager.GetString("WmBonus_Campaign_CashbackDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Details.
        /// </summary>
        public static string WmBonus_Campaign_DetailsReferUrl {
            get {
                return ResourceManager.GetString("WmBonus_Campaign_DetailsReferUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To store.
        /// </summary>
        public static string WmBonus_Campaign_GoToStore {
            get {
                return ResourceManager.GetString("WmBonus_Campaign_GoToStore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Campaign.
        /// </summary>
        public static string WmBonus_Campaign_Title {
            get {
                return ResourceManager.GetString("WmBonus_Campaign_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Valid till.
        /// </summary>
        public static string WmBonus_Campaign_ValidTill {
            get {
                return ResourceManager.GetString("WmBonus_Campaign_ValidTill", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Up to.
        /// </summary>
        public static string WmBonus_List_Till {
            get {
                return ResourceManager.GetString("WmBonus_List_Till", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bonus Campaigns.
        /// </summary>
        public static string WmBonus_List_Title {
            get {
                return ResourceManager.GetString("WmBonus_List_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Amount.
        /// </summary>
        public static string WmDebt_Amount {
            get {
                return ResourceManager.GetString("WmDebt_Amount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Amount.
        /// </summary>
        public static string WmDebt_CorrDebtLines_Amount {
            get {
                return ResourceManager.GetString("WmDebt_CorrDebtLines_Amount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Details.
        /// </summary>
        public static string WmDebt_CorrDebtLines_Details {
            get {
                return ResourceManager.GetString("WmDebt_CorrDebtLines_Details", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Closed.
        /// </summary>
        public static string WmDebt_CorrDebtLines_NotOpen {
            get {
                return ResourceManager.GetString("WmDebt_CorrDebtLines_NotOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open credit line.
        /// </summary>
        public static string WmDebt_CorrDebtLines_OpenCreditLine {
            get {
                return ResourceManager.GetString("WmDebt_CorrDebtLines_OpenCreditLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Credit line to you.
        /// </summary>
        public static string WmDebt_CorrDebtLines_PartCorrToYou_Title {
            get {
                return ResourceManager.GetString("WmDebt_CorrDebtLines_PartCorrToYou_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Credit line by you.
        /// </summary>
        public static string WmDebt_CorrDebtLines_PartYouToCorr_Title {
            get {
                return ResourceManager.GetString("WmDebt_CorrDebtLines_PartYouToCorr_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rate, %.
        /// </summary>
        public static string WmDebt_CorrDebtLines_ReturnPercent {
            get {
                return ResourceManager.GetString("WmDebt_CorrDebtLines_ReturnPercent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Days.
        /// </summary>
        public static string WmDebt_CorrDebtLines_ReturnPeriod {
            get {
                return ResourceManager.GetString("WmDebt_CorrDebtLines_ReturnPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Repayment period.
        /// </summary>
        public static string WmDebt_CorrDebtLines_ReturnPeriodicity {
            get {
                return ResourceManager.GetString("WmDebt_CorrDebtLines_ReturnPeriodicity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to State.
        /// </summary>
        public static string WmDebt_CorrDebtLines_State {
            get {
                return ResourceManager.GetString("WmDebt_CorrDebtLines_State", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Credit.
        /// </summary>
        public static string WmDebt_CorrDebtLines_Title {
            get {
                return ResourceManager.GetString("WmDebt_CorrDebtLines_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Amount of the loan.
        /// </summary>
        public static string WmDebt_Credit_Amount {
            get {
                return ResourceManager.GetString("WmDebt_Credit_Amount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to At this time it must be repaid.
        /// </summary>
        public static string WmDebt_Credit_AmountMustBeReturnedForNow {
            get {
                return ResourceManager.GetString("WmDebt_Credit_AmountMustBeReturnedForNow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Left to pay off.
        /// </summary>
        public static string WmDebt_Credit_AmountRestToReturn {
            get {
                return ResourceManager.GetString("WmDebt_Credit_AmountRestToReturn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Amount to repay.
        /// </summary>
        public static string WmDebt_Credit_AmountToReturn {
            get {
                return ResourceManager.GetString("WmDebt_Credit_AmountToReturn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The borrower.
        /// </summary>
        public static string WmDebt_Credit_Borrower {
            get {
                return ResourceManager.GetString("WmDebt_Credit_Borrower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creation date.
        /// </summary>
        public static string WmDebt_Credit_CreateDate {
            get {
                return ResourceManager.GetString("WmDebt_Credit_CreateDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Credit.
        /// </summary>
        public static string WmDebt_Credit_Details_RootTitle {
            get {
                return ResourceManager.GetString("WmDebt_Credit_Details_RootTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Interest rate.
        /// </summary>
        public static string WmDebt_Credit_InterestRate {
            get {
                return ResourceManager.GetString("WmDebt_Credit_InterestRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The lender.
        /// </summary>
        public static string WmDebt_Credit_Lender {
            get {
                return ResourceManager.GetString("WmDebt_Credit_Lender", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Next repayment.
        /// </summary>
        public static string WmDebt_Credit_NextPayment {
            get {
                return ResourceManager.GetString("WmDebt_Credit_NextPayment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Past due.
        /// </summary>
        public static string WmDebt_Credit_Overdued {
            get {
                return ResourceManager.GetString("WmDebt_Credit_Overdued", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Repayment date.
        /// </summary>
        public static string WmDebt_Credit_RetDate {
            get {
                return ResourceManager.GetString("WmDebt_Credit_RetDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Repayment of the loan ahead of schedule.
        /// </summary>
        public static string WmDebt_Credit_ReturnBeforeTime {
            get {
                return ResourceManager.GetString("WmDebt_Credit_ReturnBeforeTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to repay the loan?.
        /// </summary>
        public static string WmDebt_Credit_ReturnBeforeTimeConfirm {
            get {
                return ResourceManager.GetString("WmDebt_Credit_ReturnBeforeTimeConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Repaid.
        /// </summary>
        public static string WmDebt_Credit_ReturnedAmount {
            get {
                return ResourceManager.GetString("WmDebt_Credit_ReturnedAmount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Repayment in full.
        /// </summary>
        public static string WmDebt_Credit_ReturnFully {
            get {
                return ResourceManager.GetString("WmDebt_Credit_ReturnFully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to repay the loan?.
        /// </summary>
        public static string WmDebt_Credit_ReturnFullyConfirm {
            get {
                return ResourceManager.GetString("WmDebt_Credit_ReturnFullyConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loan repayment was initiated.&lt;br/&gt;You will receive notification about repayment,.
        /// </summary>
        public static string WmDebt_Credit_ReturnInitiated {
            get {
                return ResourceManager.GetString("WmDebt_Credit_ReturnInitiated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Make a regular payment.
        /// </summary>
        public static string WmDebt_Credit_ReturnNext {
            get {
                return ResourceManager.GetString("WmDebt_Credit_ReturnNext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to make a regular payment?.
        /// </summary>
        public static string WmDebt_Credit_ReturnNextConfirm {
            get {
                return ResourceManager.GetString("WmDebt_Credit_ReturnNextConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Make a regular payment now.
        /// </summary>
        public static string WmDebt_Credit_ReturnNow {
            get {
                return ResourceManager.GetString("WmDebt_Credit_ReturnNow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The payment of the loan has been initiated.&lt;br/&gt;You will receive notification about repayment,.
        /// </summary>
        public static string WmDebt_Credit_ReturnNowConfirm {
            get {
                return ResourceManager.GetString("WmDebt_Credit_ReturnNowConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Repayment period.
        /// </summary>
        public static string WmDebt_Credit_ReturnPeriodicity {
            get {
                return ResourceManager.GetString("WmDebt_Credit_ReturnPeriodicity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to State.
        /// </summary>
        public static string WmDebt_Credit_State {
            get {
                return ResourceManager.GetString("WmDebt_Credit_State", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Credit.
        /// </summary>
        public static string WmDebt_Credit_Title {
            get {
                return ResourceManager.GetString("WmDebt_Credit_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Accept.
        /// </summary>
        public static string WmDebt_CreditLine_Accept {
            get {
                return ResourceManager.GetString("WmDebt_CreditLine_Accept", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Request confirmation.
        /// </summary>
        public static string WmDebt_CreditLine_Accept_Title {
            get {
                return ResourceManager.GetString("WmDebt_CreditLine_Accept_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to accept this loan application?.
        /// </summary>
        public static string WmDebt_CreditLine_AcceptConfirm {
            get {
                return ResourceManager.GetString("WmDebt_CreditLine_AcceptConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Accept credit line.
        /// </summary>
        public static string WmDebt_CreditLine_AcceptTrustLimit {
            get {
                return ResourceManager.GetString("WmDebt_CreditLine_AcceptTrustLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Credit line limit.
        /// </summary>
        public static string WmDebt_CreditLine_AmountMax {
            get {
                return ResourceManager.GetString("WmDebt_CreditLine_AmountMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Borrower.
        /// </summary>
        public static string WmDebt_CreditLine_Borrower {
            get {
                return ResourceManager.GetString("WmDebt_CreditLine_Borrower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creation date.
        /// </summary>
        public static string WmDebt_CreditLine_CreateDate {
            get {
                return ResourceManager.GetString("WmDebt_CreditLine_CreateDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        public static string WmDebt_CreditLine_Delete {
            get {
                return ResourceManager.GetString("WmDebt_CreditLine_Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open credit line.
        /// </summary>
        public static string WmDebt_CreditLine_Details_RootTitle {
            get {
                return ResourceManager.GetString("WmDebt_CreditLine_Details_RootTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete this credit line?.
        /// </summary>
        public static string WmDebt_CreditLine_DoYouReallyWantToDelete {
            get {
                return ResourceManager.GetString("WmDebt_CreditLine_DoYouReallyWantToDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to reject this credit line?.
        /// </summary>
        public static string WmDebt_CreditLine_DoYouReallyWantToReject {
            get {
                return ResourceManager.GetString("WmDebt_CreditLine_DoYouReallyWantToReject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Get loan.
        /// </summary>
        public static string WmDebt_CreditLine_GetALoan {
            get {
                return ResourceManager.GetString("WmDebt_CreditLine_GetALoan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creditor.
        /// </summary>
        public static string WmDebt_CreditLine_Lender {
            get {
                return ResourceManager.GetString("WmDebt_CreditLine_Lender", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No approved credit line.
        /// </summary>
        public static string WmDebt_CreditLine_NoCreditLine {
            get {
                return ResourceManager.GetString("WmDebt_CreditLine_NoCreditLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not enough money in Wallet {0}.
        /// </summary>
        public static string WmDebt_CreditLine_NotEnoughBalance {
            get {
                return ResourceManager.GetString("WmDebt_CreditLine_NotEnoughBalance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wallet.
        /// </summary>
        public static string WmDebt_CreditLine_Purse {
            get {
                return ResourceManager.GetString("WmDebt_CreditLine_Purse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reject.
        /// </summary>
        public static string WmDebt_CreditLine_Reject {
            get {
                return ResourceManager.GetString("WmDebt_CreditLine_Reject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rate, %.
        /// </summary>
        public static string WmDebt_CreditLine_ReturnPercent {
            get {
                return ResourceManager.GetString("WmDebt_CreditLine_ReturnPercent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to How much interest the borrower pays to the creditor for the loan;
        /// the interest is calculated annually..
        /// </summary>
        public static string WmDebt_CreditLine_ReturnPercent_Hint {
            get {
                return ResourceManager.GetString("WmDebt_CreditLine_ReturnPercent_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Days.
        /// </summary>
        public static string WmDebt_CreditLine_ReturnPeriod {
            get {
                return ResourceManager.GetString("WmDebt_CreditLine_ReturnPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Repayment period.
        /// </summary>
        public static string WmDebt_CreditLine_ReturnPeriodicity {
            get {
                return ResourceManager.GetString("WmDebt_CreditLine_ReturnPeriodicity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Credit line.
        /// </summary>
        public static string WmDebt_CreditLine_RootTitle {
            get {
                return ResourceManager.GetString("WmDebt_CreditLine_RootTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status.
        /// </summary>
        public static string WmDebt_CreditLine_State {
            get {
                return ResourceManager.GetString("WmDebt_CreditLine_State", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You get a loan.
        /// </summary>
        public static string WmDebt_CreditLine_TitleBorrow {
            get {
                return ResourceManager.GetString("WmDebt_CreditLine_TitleBorrow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You lend.
        /// </summary>
        public static string WmDebt_CreditLine_TitleLend {
            get {
                return ResourceManager.GetString("WmDebt_CreditLine_TitleLend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modification date.
        /// </summary>
        public static string WmDebt_CreditLine_UpdateDate {
            get {
                return ResourceManager.GetString("WmDebt_CreditLine_UpdateDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remains.
        /// </summary>
        public static string WmDebt_CreditLineLoans_Remains {
            get {
                return ResourceManager.GetString("WmDebt_CreditLineLoans_Remains", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed.
        /// </summary>
        public static string WmDebt_CreditLineLoans_ShowCompleted {
            get {
                return ResourceManager.GetString("WmDebt_CreditLineLoans_ShowCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only issued.
        /// </summary>
        public static string WmDebt_CreditLineLoans_ShowOnlyActive {
            get {
                return ResourceManager.GetString("WmDebt_CreditLineLoans_ShowOnlyActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loans across the credit line.
        /// </summary>
        public static string WmDebt_CreditLineLoans_Title {
            get {
                return ResourceManager.GetString("WmDebt_CreditLineLoans_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create.
        /// </summary>
        public static string WmDebt_CreditLines_Create {
            get {
                return ResourceManager.GetString("WmDebt_CreditLines_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Credit limit.
        /// </summary>
        public static string WmDebt_CreditLines_Create_Amount {
            get {
                return ResourceManager.GetString("WmDebt_CreditLines_Create_Amount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to From the wallet.
        /// </summary>
        public static string WmDebt_CreditLines_Create_FromPurse {
            get {
                return ResourceManager.GetString("WmDebt_CreditLines_Create_FromPurse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select credit line validity period (from 1 to 180 days).
        /// </summary>
        public static string WmDebt_CreditLines_Create_SelectDuration {
            get {
                return ResourceManager.GetString("WmDebt_CreditLines_Create_SelectDuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create credit line.
        /// </summary>
        public static string WmDebt_CreditLines_Create_Title {
            get {
                return ResourceManager.GetString("WmDebt_CreditLines_Create_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed.
        /// </summary>
        public static string WmDebt_CreditLines_ShowClosed {
            get {
                return ResourceManager.GetString("WmDebt_CreditLines_ShowClosed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only issued.
        /// </summary>
        public static string WmDebt_CreditLines_ShowOnlyActive {
            get {
                return ResourceManager.GetString("WmDebt_CreditLines_ShowOnlyActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Credit lines.
        /// </summary>
        public static string WmDebt_CreditLines_Title {
            get {
                return ResourceManager.GetString("WmDebt_CreditLines_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Take.
        /// </summary>
        public static string WmDebt_CreditLinesRoot_BorrowTitle {
            get {
                return ResourceManager.GetString("WmDebt_CreditLinesRoot_BorrowTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Give.
        /// </summary>
        public static string WmDebt_CreditLinesRoot_LendTitle {
            get {
                return ResourceManager.GetString("WmDebt_CreditLinesRoot_LendTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Credit lines.
        /// </summary>
        public static string WmDebt_CreditLinesRoot_Title {
            get {
                return ResourceManager.GetString("WmDebt_CreditLinesRoot_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loans.
        /// </summary>
        public static string WmDebt_Credits_Title {
            get {
                return ResourceManager.GetString("WmDebt_Credits_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Take.
        /// </summary>
        public static string WmDebt_CreditsRoot_BorrowTitle {
            get {
                return ResourceManager.GetString("WmDebt_CreditsRoot_BorrowTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Give.
        /// </summary>
        public static string WmDebt_CreditsRoot_LendTitle {
            get {
                return ResourceManager.GetString("WmDebt_CreditsRoot_LendTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Take loan.
        /// </summary>
        public static string WmDebt_CreditsRoot_TendersBorrowMenuTitle {
            get {
                return ResourceManager.GetString("WmDebt_CreditsRoot_TendersBorrowMenuTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Take loan.
        /// </summary>
        public static string WmDebt_CreditsRoot_TendersBorrowTitle {
            get {
                return ResourceManager.GetString("WmDebt_CreditsRoot_TendersBorrowTitle", resourceCulture);
            }
        }
    }
}
