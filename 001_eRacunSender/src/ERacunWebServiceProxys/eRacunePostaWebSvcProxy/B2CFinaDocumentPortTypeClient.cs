namespace eRacunSender.ERacunWebServiceProxys.eRacunePostaWebSvcProxy {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class B2CFinaDocumentPortTypeClient : System.ServiceModel.ClientBase<B2CFinaDocumentPortType>, B2CFinaDocumentPortType {
        
        public B2CFinaDocumentPortTypeClient() {
        }
        
        public B2CFinaDocumentPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public B2CFinaDocumentPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public B2CFinaDocumentPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public B2CFinaDocumentPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getInvoiceListResponse B2CFinaDocumentPortType.getInvoiceList(getInvoiceList request) {
            return base.Channel.getInvoiceList(request);
        }
        
        public GetInvoiceListAckMsg getInvoiceList(GetInvoiceListMsg GetInvoiceListMsg) {
            getInvoiceList inValue = new getInvoiceList();
            inValue.GetInvoiceListMsg = GetInvoiceListMsg;
            getInvoiceListResponse retVal = ((B2CFinaDocumentPortType)(this)).getInvoiceList(inValue);
            return retVal.GetInvoiceListAckMsg;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getInvoiceListResponse> B2CFinaDocumentPortType.getInvoiceListAsync(getInvoiceList request) {
            return base.Channel.getInvoiceListAsync(request);
        }
        
        public System.Threading.Tasks.Task<getInvoiceListResponse> getInvoiceListAsync(GetInvoiceListMsg GetInvoiceListMsg) {
            getInvoiceList inValue = new getInvoiceList();
            inValue.GetInvoiceListMsg = GetInvoiceListMsg;
            return ((B2CFinaDocumentPortType)(this)).getInvoiceListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        receiveMessageRequestSupplierResponse B2CFinaDocumentPortType.receiveMessageRequestSupplier(receiveMessageRequestSupplier request) {
            return base.Channel.receiveMessageRequestSupplier(request);
        }
        
        public ReceiveMessageRequestSupplierAckMsg receiveMessageRequestSupplier(ReceiveMessageRequestSupplierMsg ReceiveMessageRequestSupplierMsg) {
            receiveMessageRequestSupplier inValue = new receiveMessageRequestSupplier();
            inValue.ReceiveMessageRequestSupplierMsg = ReceiveMessageRequestSupplierMsg;
            receiveMessageRequestSupplierResponse retVal = ((B2CFinaDocumentPortType)(this)).receiveMessageRequestSupplier(inValue);
            return retVal.ReceiveMessageRequestSupplierAckMsg;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<receiveMessageRequestSupplierResponse> B2CFinaDocumentPortType.receiveMessageRequestSupplierAsync(receiveMessageRequestSupplier request) {
            return base.Channel.receiveMessageRequestSupplierAsync(request);
        }
        
        public System.Threading.Tasks.Task<receiveMessageRequestSupplierResponse> receiveMessageRequestSupplierAsync(ReceiveMessageRequestSupplierMsg ReceiveMessageRequestSupplierMsg) {
            receiveMessageRequestSupplier inValue = new receiveMessageRequestSupplier();
            inValue.ReceiveMessageRequestSupplierMsg = ReceiveMessageRequestSupplierMsg;
            return ((B2CFinaDocumentPortType)(this)).receiveMessageRequestSupplierAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getInvoiceDetailsResponse B2CFinaDocumentPortType.getInvoiceDetails(getInvoiceDetails request) {
            return base.Channel.getInvoiceDetails(request);
        }
        
        public GetInvoiceDetailsAckMsg getInvoiceDetails(GetInvoiceDetailsMsg GetInvoiceDetailsMsg) {
            getInvoiceDetails inValue = new getInvoiceDetails();
            inValue.GetInvoiceDetailsMsg = GetInvoiceDetailsMsg;
            getInvoiceDetailsResponse retVal = ((B2CFinaDocumentPortType)(this)).getInvoiceDetails(inValue);
            return retVal.GetInvoiceDetailsAckMsg;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getInvoiceDetailsResponse> B2CFinaDocumentPortType.getInvoiceDetailsAsync(getInvoiceDetails request) {
            return base.Channel.getInvoiceDetailsAsync(request);
        }
        
        public System.Threading.Tasks.Task<getInvoiceDetailsResponse> getInvoiceDetailsAsync(GetInvoiceDetailsMsg GetInvoiceDetailsMsg) {
            getInvoiceDetails inValue = new getInvoiceDetails();
            inValue.GetInvoiceDetailsMsg = GetInvoiceDetailsMsg;
            return ((B2CFinaDocumentPortType)(this)).getInvoiceDetailsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        sendDocumentHUBResponse B2CFinaDocumentPortType.sendDocumentHUB(sendDocumentHUB request) {
            return base.Channel.sendDocumentHUB(request);
        }
        
        public SendDocumentHUBAckMsg sendDocumentHUB(SendDocumentHUBMsg SendDocumentHUBMsg) {
            sendDocumentHUB inValue = new sendDocumentHUB();
            inValue.SendDocumentHUBMsg = SendDocumentHUBMsg;
            sendDocumentHUBResponse retVal = ((B2CFinaDocumentPortType)(this)).sendDocumentHUB(inValue);
            return retVal.SendDocumentHUBAckMsg;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<sendDocumentHUBResponse> B2CFinaDocumentPortType.sendDocumentHUBAsync(sendDocumentHUB request) {
            return base.Channel.sendDocumentHUBAsync(request);
        }
        
        public System.Threading.Tasks.Task<sendDocumentHUBResponse> sendDocumentHUBAsync(SendDocumentHUBMsg SendDocumentHUBMsg) {
            sendDocumentHUB inValue = new sendDocumentHUB();
            inValue.SendDocumentHUBMsg = SendDocumentHUBMsg;
            return ((B2CFinaDocumentPortType)(this)).sendDocumentHUBAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getB2GOutgoingInvoiceStatusResponse B2CFinaDocumentPortType.getB2GOutgoingInvoiceStatus(getB2GOutgoingInvoiceStatus request) {
            return base.Channel.getB2GOutgoingInvoiceStatus(request);
        }
        
        public GetB2GOutgoingInvoiceStatusAckMsg getB2GOutgoingInvoiceStatus(GetB2GOutgoingInvoiceStatusMsg GetB2GOutgoingInvoiceStatusMsg) {
            getB2GOutgoingInvoiceStatus inValue = new getB2GOutgoingInvoiceStatus();
            inValue.GetB2GOutgoingInvoiceStatusMsg = GetB2GOutgoingInvoiceStatusMsg;
            getB2GOutgoingInvoiceStatusResponse retVal = ((B2CFinaDocumentPortType)(this)).getB2GOutgoingInvoiceStatus(inValue);
            return retVal.GetB2GOutgoingInvoiceStatusAckMsg;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getB2GOutgoingInvoiceStatusResponse> B2CFinaDocumentPortType.getB2GOutgoingInvoiceStatusAsync(getB2GOutgoingInvoiceStatus request) {
            return base.Channel.getB2GOutgoingInvoiceStatusAsync(request);
        }
        
        public System.Threading.Tasks.Task<getB2GOutgoingInvoiceStatusResponse> getB2GOutgoingInvoiceStatusAsync(GetB2GOutgoingInvoiceStatusMsg GetB2GOutgoingInvoiceStatusMsg) {
            getB2GOutgoingInvoiceStatus inValue = new getB2GOutgoingInvoiceStatus();
            inValue.GetB2GOutgoingInvoiceStatusMsg = GetB2GOutgoingInvoiceStatusMsg;
            return ((B2CFinaDocumentPortType)(this)).getB2GOutgoingInvoiceStatusAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        receiveUserRegistrationSupplierResponse B2CFinaDocumentPortType.receiveUserRegistrationSupplier(receiveUserRegistrationSupplier request) {
            return base.Channel.receiveUserRegistrationSupplier(request);
        }
        
        public ReceiveUserRegistrationSupplierAckMsg receiveUserRegistrationSupplier(ReceiveUserRegistrationSupplierMsg ReceiveUserRegistrationSupplierMsg) {
            receiveUserRegistrationSupplier inValue = new receiveUserRegistrationSupplier();
            inValue.ReceiveUserRegistrationSupplierMsg = ReceiveUserRegistrationSupplierMsg;
            receiveUserRegistrationSupplierResponse retVal = ((B2CFinaDocumentPortType)(this)).receiveUserRegistrationSupplier(inValue);
            return retVal.ReceiveUserRegistrationSupplierAckMsg;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<receiveUserRegistrationSupplierResponse> B2CFinaDocumentPortType.receiveUserRegistrationSupplierAsync(receiveUserRegistrationSupplier request) {
            return base.Channel.receiveUserRegistrationSupplierAsync(request);
        }
        
        public System.Threading.Tasks.Task<receiveUserRegistrationSupplierResponse> receiveUserRegistrationSupplierAsync(ReceiveUserRegistrationSupplierMsg ReceiveUserRegistrationSupplierMsg) {
            receiveUserRegistrationSupplier inValue = new receiveUserRegistrationSupplier();
            inValue.ReceiveUserRegistrationSupplierMsg = ReceiveUserRegistrationSupplierMsg;
            return ((B2CFinaDocumentPortType)(this)).receiveUserRegistrationSupplierAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        sendDocumentResponse B2CFinaDocumentPortType.sendDocument(sendDocument request) {
            return base.Channel.sendDocument(request);
        }
        
        public SendDocumentAckMsg sendDocument(SendDocumentMsg SendDocumentMsg) {
            sendDocument inValue = new sendDocument();
            inValue.SendDocumentMsg = SendDocumentMsg;
            sendDocumentResponse retVal = ((B2CFinaDocumentPortType)(this)).sendDocument(inValue);
            return retVal.SendDocumentAckMsg;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<sendDocumentResponse> B2CFinaDocumentPortType.sendDocumentAsync(sendDocument request) {
            return base.Channel.sendDocumentAsync(request);
        }
        
        public System.Threading.Tasks.Task<sendDocumentResponse> sendDocumentAsync(SendDocumentMsg SendDocumentMsg) {
            sendDocument inValue = new sendDocument();
            inValue.SendDocumentMsg = SendDocumentMsg;
            return ((B2CFinaDocumentPortType)(this)).sendDocumentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        receiveUtilityRegistrationStatusResponse B2CFinaDocumentPortType.receiveUtilityRegistrationStatus(receiveUtilityRegistrationStatus request) {
            return base.Channel.receiveUtilityRegistrationStatus(request);
        }
        
        public ReceiveUtilityRegistrationStatusAckMsg receiveUtilityRegistrationStatus(ReceiveUtilityRegistrationStatusMsg ReceiveUtilityRegistrationStatusMsg) {
            receiveUtilityRegistrationStatus inValue = new receiveUtilityRegistrationStatus();
            inValue.ReceiveUtilityRegistrationStatusMsg = ReceiveUtilityRegistrationStatusMsg;
            receiveUtilityRegistrationStatusResponse retVal = ((B2CFinaDocumentPortType)(this)).receiveUtilityRegistrationStatus(inValue);
            return retVal.ReceiveUtilityRegistrationStatusAckMsg;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<receiveUtilityRegistrationStatusResponse> B2CFinaDocumentPortType.receiveUtilityRegistrationStatusAsync(receiveUtilityRegistrationStatus request) {
            return base.Channel.receiveUtilityRegistrationStatusAsync(request);
        }
        
        public System.Threading.Tasks.Task<receiveUtilityRegistrationStatusResponse> receiveUtilityRegistrationStatusAsync(ReceiveUtilityRegistrationStatusMsg ReceiveUtilityRegistrationStatusMsg) {
            receiveUtilityRegistrationStatus inValue = new receiveUtilityRegistrationStatus();
            inValue.ReceiveUtilityRegistrationStatusMsg = ReceiveUtilityRegistrationStatusMsg;
            return ((B2CFinaDocumentPortType)(this)).receiveUtilityRegistrationStatusAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        sendBoxLetterHUBResponse B2CFinaDocumentPortType.sendBoxLetterHUB(sendBoxLetterHUB request) {
            return base.Channel.sendBoxLetterHUB(request);
        }
        
        public SendBoxLetterHUBAckMsg sendBoxLetterHUB(SendBoxLetterHUBMsg SendBoxLetterHUBMsg) {
            sendBoxLetterHUB inValue = new sendBoxLetterHUB();
            inValue.SendBoxLetterHUBMsg = SendBoxLetterHUBMsg;
            sendBoxLetterHUBResponse retVal = ((B2CFinaDocumentPortType)(this)).sendBoxLetterHUB(inValue);
            return retVal.SendBoxLetterHUBAckMsg;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<sendBoxLetterHUBResponse> B2CFinaDocumentPortType.sendBoxLetterHUBAsync(sendBoxLetterHUB request) {
            return base.Channel.sendBoxLetterHUBAsync(request);
        }
        
        public System.Threading.Tasks.Task<sendBoxLetterHUBResponse> sendBoxLetterHUBAsync(SendBoxLetterHUBMsg SendBoxLetterHUBMsg) {
            sendBoxLetterHUB inValue = new sendBoxLetterHUB();
            inValue.SendBoxLetterHUBMsg = SendBoxLetterHUBMsg;
            return ((B2CFinaDocumentPortType)(this)).sendBoxLetterHUBAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        sendLetterResponse B2CFinaDocumentPortType.sendLetter(sendLetter request) {
            return base.Channel.sendLetter(request);
        }
        
        public SendLetterAckMsg sendLetter(SendLetterMsg SendLetterMsg) {
            sendLetter inValue = new sendLetter();
            inValue.SendLetterMsg = SendLetterMsg;
            sendLetterResponse retVal = ((B2CFinaDocumentPortType)(this)).sendLetter(inValue);
            return retVal.SendLetterAckMsg;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<sendLetterResponse> B2CFinaDocumentPortType.sendLetterAsync(sendLetter request) {
            return base.Channel.sendLetterAsync(request);
        }
        
        public System.Threading.Tasks.Task<sendLetterResponse> sendLetterAsync(SendLetterMsg SendLetterMsg) {
            sendLetter inValue = new sendLetter();
            inValue.SendLetterMsg = SendLetterMsg;
            return ((B2CFinaDocumentPortType)(this)).sendLetterAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        sendB2GOutgoingInvoiceResponse B2CFinaDocumentPortType.sendB2GOutgoingInvoice(sendB2GOutgoingInvoice request) {
            return base.Channel.sendB2GOutgoingInvoice(request);
        }
        
        public SendB2GOutgoingInvoiceAckMsg sendB2GOutgoingInvoice(SendB2GOutgoingInvoiceMsg SendB2GOutgoingInvoiceMsg) {
            sendB2GOutgoingInvoice inValue = new sendB2GOutgoingInvoice();
            inValue.SendB2GOutgoingInvoiceMsg = SendB2GOutgoingInvoiceMsg;
            sendB2GOutgoingInvoiceResponse retVal = ((B2CFinaDocumentPortType)(this)).sendB2GOutgoingInvoice(inValue);
            return retVal.SendB2GOutgoingInvoiceAckMsg;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<sendB2GOutgoingInvoiceResponse> B2CFinaDocumentPortType.sendB2GOutgoingInvoiceAsync(sendB2GOutgoingInvoice request) {
            return base.Channel.sendB2GOutgoingInvoiceAsync(request);
        }
        
        public System.Threading.Tasks.Task<sendB2GOutgoingInvoiceResponse> sendB2GOutgoingInvoiceAsync(SendB2GOutgoingInvoiceMsg SendB2GOutgoingInvoiceMsg) {
            sendB2GOutgoingInvoice inValue = new sendB2GOutgoingInvoice();
            inValue.SendB2GOutgoingInvoiceMsg = SendB2GOutgoingInvoiceMsg;
            return ((B2CFinaDocumentPortType)(this)).sendB2GOutgoingInvoiceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        sendAccountingDocumentResponse B2CFinaDocumentPortType.sendAccountingDocument(sendAccountingDocument request) {
            return base.Channel.sendAccountingDocument(request);
        }
        
        public SendAccountingDocumentAckMsg sendAccountingDocument(SendAccountingDocumentMsg SendAccountingDocumentMsg) {
            sendAccountingDocument inValue = new sendAccountingDocument();
            inValue.SendAccountingDocumentMsg = SendAccountingDocumentMsg;
            sendAccountingDocumentResponse retVal = ((B2CFinaDocumentPortType)(this)).sendAccountingDocument(inValue);
            return retVal.SendAccountingDocumentAckMsg;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<sendAccountingDocumentResponse> B2CFinaDocumentPortType.sendAccountingDocumentAsync(sendAccountingDocument request) {
            return base.Channel.sendAccountingDocumentAsync(request);
        }
        
        public System.Threading.Tasks.Task<sendAccountingDocumentResponse> sendAccountingDocumentAsync(SendAccountingDocumentMsg SendAccountingDocumentMsg) {
            sendAccountingDocument inValue = new sendAccountingDocument();
            inValue.SendAccountingDocumentMsg = SendAccountingDocumentMsg;
            return ((B2CFinaDocumentPortType)(this)).sendAccountingDocumentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getDocumentProcessingListResponse B2CFinaDocumentPortType.getDocumentProcessingList(getDocumentProcessingList request) {
            return base.Channel.getDocumentProcessingList(request);
        }
        
        public GetDocumentProcessingListAckMsg getDocumentProcessingList(GetDocumentProcessingListMsg GetDocumentProcessingListMsg) {
            getDocumentProcessingList inValue = new getDocumentProcessingList();
            inValue.GetDocumentProcessingListMsg = GetDocumentProcessingListMsg;
            getDocumentProcessingListResponse retVal = ((B2CFinaDocumentPortType)(this)).getDocumentProcessingList(inValue);
            return retVal.GetDocumentProcessingListAckMsg;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getDocumentProcessingListResponse> B2CFinaDocumentPortType.getDocumentProcessingListAsync(getDocumentProcessingList request) {
            return base.Channel.getDocumentProcessingListAsync(request);
        }
        
        public System.Threading.Tasks.Task<getDocumentProcessingListResponse> getDocumentProcessingListAsync(GetDocumentProcessingListMsg GetDocumentProcessingListMsg) {
            getDocumentProcessingList inValue = new getDocumentProcessingList();
            inValue.GetDocumentProcessingListMsg = GetDocumentProcessingListMsg;
            return ((B2CFinaDocumentPortType)(this)).getDocumentProcessingListAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getDocumentStatusListResponse B2CFinaDocumentPortType.getDocumentStatusList(getDocumentStatusList request) {
            return base.Channel.getDocumentStatusList(request);
        }
        public GetDocumentStatusListAckMsg getDocumentStatusList(GetDocumentStatusListMsg GetDocumentStatusListMsg) {
            getDocumentStatusList inValue = new getDocumentStatusList();
            inValue.GetDocumentStatusListMsg = GetDocumentStatusListMsg;
            getDocumentStatusListResponse retVal = ((B2CFinaDocumentPortType)(this)).getDocumentStatusList(inValue);
            return retVal.GetDocumentStatusListAckMsg;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getDocumentStatusListResponse> B2CFinaDocumentPortType.getDocumentStatusListAsync(getDocumentStatusList request) {
            return base.Channel.getDocumentStatusListAsync(request);
        }
        public System.Threading.Tasks.Task<getDocumentStatusListResponse> getDocumentStatusListAsync(GetDocumentStatusListMsg GetDocumentStatusListMsg) {
            getDocumentStatusList inValue = new getDocumentStatusList();
            inValue.GetDocumentStatusListMsg = GetDocumentStatusListMsg;
            return ((B2CFinaDocumentPortType)(this)).getDocumentStatusListAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        changeB2GIncomingInvoiceStatusResponse B2CFinaDocumentPortType.changeB2GIncomingInvoiceStatus(changeB2GIncomingInvoiceStatus request) {
            return base.Channel.changeB2GIncomingInvoiceStatus(request);
        }
        public ChangeB2GIncomingInvoiceStatusAckMsg changeB2GIncomingInvoiceStatus(ChangeB2GIncomingInvoiceStatusMsg ChangeB2GIncomingInvoiceStatusMsg) {
            changeB2GIncomingInvoiceStatus inValue = new changeB2GIncomingInvoiceStatus();
            inValue.ChangeB2GIncomingInvoiceStatusMsg = ChangeB2GIncomingInvoiceStatusMsg;
            changeB2GIncomingInvoiceStatusResponse retVal = ((B2CFinaDocumentPortType)(this)).changeB2GIncomingInvoiceStatus(inValue);
            return retVal.ChangeB2GIncomingInvoiceStatusAckMsg;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<changeB2GIncomingInvoiceStatusResponse> B2CFinaDocumentPortType.changeB2GIncomingInvoiceStatusAsync(changeB2GIncomingInvoiceStatus request) {
            return base.Channel.changeB2GIncomingInvoiceStatusAsync(request);
        }
        public System.Threading.Tasks.Task<changeB2GIncomingInvoiceStatusResponse> changeB2GIncomingInvoiceStatusAsync(ChangeB2GIncomingInvoiceStatusMsg ChangeB2GIncomingInvoiceStatusMsg) {
            changeB2GIncomingInvoiceStatus inValue = new changeB2GIncomingInvoiceStatus();
            inValue.ChangeB2GIncomingInvoiceStatusMsg = ChangeB2GIncomingInvoiceStatusMsg;
            return ((B2CFinaDocumentPortType)(this)).changeB2GIncomingInvoiceStatusAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getUtilityRegistrationListResponse B2CFinaDocumentPortType.getUtilityRegistrationList(getUtilityRegistrationList request) {
            return base.Channel.getUtilityRegistrationList(request);
        }
        public GetUtilityRegistrationListAckMsg getUtilityRegistrationList(GetUtilityRegistrationListMsg GetUtilityRegistrationListMsg) {
            getUtilityRegistrationList inValue = new getUtilityRegistrationList();
            inValue.GetUtilityRegistrationListMsg = GetUtilityRegistrationListMsg;
            getUtilityRegistrationListResponse retVal = ((B2CFinaDocumentPortType)(this)).getUtilityRegistrationList(inValue);
            return retVal.GetUtilityRegistrationListAckMsg;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getUtilityRegistrationListResponse> B2CFinaDocumentPortType.getUtilityRegistrationListAsync(getUtilityRegistrationList request) {
            return base.Channel.getUtilityRegistrationListAsync(request);
        }
        public System.Threading.Tasks.Task<getUtilityRegistrationListResponse> getUtilityRegistrationListAsync(GetUtilityRegistrationListMsg GetUtilityRegistrationListMsg) {
            getUtilityRegistrationList inValue = new getUtilityRegistrationList();
            inValue.GetUtilityRegistrationListMsg = GetUtilityRegistrationListMsg;
            return ((B2CFinaDocumentPortType)(this)).getUtilityRegistrationListAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        sendAccountingDocumentHUBResponse B2CFinaDocumentPortType.sendAccountingDocumentHUB(sendAccountingDocumentHUB request) {
            return base.Channel.sendAccountingDocumentHUB(request);
        }
        
        public SendAccountingDocumentHUBAckMsg sendAccountingDocumentHUB(SendAccountingDocumentHUBMsg SendAccountingDocumentHUBMsg) {
            sendAccountingDocumentHUB inValue = new sendAccountingDocumentHUB();
            inValue.SendAccountingDocumentHUBMsg = SendAccountingDocumentHUBMsg;
            sendAccountingDocumentHUBResponse retVal = ((B2CFinaDocumentPortType)(this)).sendAccountingDocumentHUB(inValue);
            return retVal.SendAccountingDocumentHUBAckMsg;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<sendAccountingDocumentHUBResponse> B2CFinaDocumentPortType.sendAccountingDocumentHUBAsync(sendAccountingDocumentHUB request) {
            return base.Channel.sendAccountingDocumentHUBAsync(request);
        }
        
        public System.Threading.Tasks.Task<sendAccountingDocumentHUBResponse> sendAccountingDocumentHUBAsync(SendAccountingDocumentHUBMsg SendAccountingDocumentHUBMsg) {
            sendAccountingDocumentHUB inValue = new sendAccountingDocumentHUB();
            inValue.SendAccountingDocumentHUBMsg = SendAccountingDocumentHUBMsg;
            return ((B2CFinaDocumentPortType)(this)).sendAccountingDocumentHUBAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        sendBoxLetterResponse B2CFinaDocumentPortType.sendBoxLetter(sendBoxLetter request) {
            return base.Channel.sendBoxLetter(request);
        }
        
        public SendBoxLetterAckMsg sendBoxLetter(SendBoxLetterMsg SendBoxLetterMsg) {
            sendBoxLetter inValue = new sendBoxLetter();
            inValue.SendBoxLetterMsg = SendBoxLetterMsg;
            sendBoxLetterResponse retVal = ((B2CFinaDocumentPortType)(this)).sendBoxLetter(inValue);
            return retVal.SendBoxLetterAckMsg;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<sendBoxLetterResponse> B2CFinaDocumentPortType.sendBoxLetterAsync(sendBoxLetter request) {
            return base.Channel.sendBoxLetterAsync(request);
        }
        
        public System.Threading.Tasks.Task<sendBoxLetterResponse> sendBoxLetterAsync(SendBoxLetterMsg SendBoxLetterMsg) {
            sendBoxLetter inValue = new sendBoxLetter();
            inValue.SendBoxLetterMsg = SendBoxLetterMsg;
            return ((B2CFinaDocumentPortType)(this)).sendBoxLetterAsync(inValue);
        }
    }
}
