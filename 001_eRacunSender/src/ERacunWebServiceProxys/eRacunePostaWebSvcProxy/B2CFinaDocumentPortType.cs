using System;
using System.ServiceModel;

namespace eRacunSender.ERacunWebServiceProxys.eRacunePostaWebSvcProxy
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace = "http://fina.hr/ebox/ws/v0.1",
    ConfigurationName = "B2CFinaDocumentPortType")]
    public interface B2CFinaDocumentPortType
    {
        // CODEGEN: Parameter 'getInvoiceListResponse' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlArrayItemAttribute'.
        [OperationContractAttribute(Action = "urn:#getInvoiceList", ReplyAction = "*")]
        [XmlSerializerFormatAttribute()]
        getInvoiceListResponse getInvoiceList(getInvoiceList request);

        [OperationContractAttribute(Action = "urn:#getInvoiceList", ReplyAction = "*")]
        System.Threading.Tasks.Task<getInvoiceListResponse> getInvoiceListAsync(getInvoiceList request);

        // CODEGEN: Parameter 'receiveMessageRequestSupplierResponse' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlArrayItemAttribute'.
        [OperationContractAttribute(Action = "urn:#receiveMessageRequestSupplier", ReplyAction = "*")]
        [XmlSerializerFormatAttribute()]
        receiveMessageRequestSupplierResponse receiveMessageRequestSupplier(receiveMessageRequestSupplier request);

        [OperationContractAttribute(Action = "urn:#receiveMessageRequestSupplier", ReplyAction = "*")]
        System.Threading.Tasks.Task<receiveMessageRequestSupplierResponse> receiveMessageRequestSupplierAsync(receiveMessageRequestSupplier request);

        // CODEGEN: Parameter 'getInvoiceDetailsResponse' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlArrayItemAttribute'.
        [OperationContractAttribute(Action = "urn:#getInvoiceDetails", ReplyAction = "*")]
        [XmlSerializerFormatAttribute()]
        getInvoiceDetailsResponse getInvoiceDetails(getInvoiceDetails request);

        [OperationContractAttribute(Action = "urn:#getInvoiceDetails", ReplyAction = "*")]
        System.Threading.Tasks.Task<getInvoiceDetailsResponse> getInvoiceDetailsAsync(getInvoiceDetails request);

        // CODEGEN: Parameter 'sendDocumentHUBResponse' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlArrayItemAttribute'.
        [OperationContractAttribute(Action = "urn:#sendDocumentHUB", ReplyAction = "*")]
        [XmlSerializerFormatAttribute()]
        sendDocumentHUBResponse sendDocumentHUB(sendDocumentHUB request);

        [OperationContractAttribute(Action = "urn:#sendDocumentHUB", ReplyAction = "*")]
        System.Threading.Tasks.Task<sendDocumentHUBResponse> sendDocumentHUBAsync(sendDocumentHUB request);

        // CODEGEN: Parameter 'getB2GOutgoingInvoiceStatusResponse' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlArrayItemAttribute'.
        [OperationContractAttribute(Action = "urn:#getB2GOutgoingInvoiceStatus", ReplyAction = "*")]
        [XmlSerializerFormatAttribute()]
        getB2GOutgoingInvoiceStatusResponse getB2GOutgoingInvoiceStatus(getB2GOutgoingInvoiceStatus request);

        [OperationContractAttribute(Action = "urn:#getB2GOutgoingInvoiceStatus", ReplyAction = "*")]
        System.Threading.Tasks.Task<getB2GOutgoingInvoiceStatusResponse> getB2GOutgoingInvoiceStatusAsync(getB2GOutgoingInvoiceStatus request);

        // CODEGEN: Parameter 'receiveUserRegistrationSupplierResponse' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlArrayItemAttribute'.
        [OperationContractAttribute(Action = "urn:#receiveUserRegistrationSupplier", ReplyAction = "*")]
        [XmlSerializerFormatAttribute()]
        receiveUserRegistrationSupplierResponse receiveUserRegistrationSupplier(receiveUserRegistrationSupplier request);

        [OperationContractAttribute(Action = "urn:#receiveUserRegistrationSupplier", ReplyAction = "*")]
        System.Threading.Tasks.Task<receiveUserRegistrationSupplierResponse> receiveUserRegistrationSupplierAsync(receiveUserRegistrationSupplier request);

        // CODEGEN: Parameter 'sendDocumentResponse' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlArrayItemAttribute'.
        [OperationContractAttribute(Action = "urn:#sendDocument", ReplyAction = "*")]
        [XmlSerializerFormatAttribute()]
        sendDocumentResponse sendDocument(sendDocument request);

        [OperationContractAttribute(Action = "urn:#sendDocument", ReplyAction = "*")]
        System.Threading.Tasks.Task<sendDocumentResponse> sendDocumentAsync(sendDocument request);

        // CODEGEN: Parameter 'receiveUtilityRegistrationStatusResponse' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlArrayItemAttribute'.
        [OperationContractAttribute(Action = "urn:#receiveUtilityRegistrationStatus", ReplyAction = "*")]
        [XmlSerializerFormatAttribute()]
        receiveUtilityRegistrationStatusResponse receiveUtilityRegistrationStatus(receiveUtilityRegistrationStatus request);

        [OperationContractAttribute(Action = "urn:#receiveUtilityRegistrationStatus", ReplyAction = "*")]
        System.Threading.Tasks.Task<receiveUtilityRegistrationStatusResponse> receiveUtilityRegistrationStatusAsync(receiveUtilityRegistrationStatus request);

        // CODEGEN: Parameter 'sendBoxLetterHUBResponse' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlArrayItemAttribute'.
        [OperationContractAttribute(Action = "urn:#sendBoxLetterHUB", ReplyAction = "*")]
        [XmlSerializerFormatAttribute()]
        sendBoxLetterHUBResponse sendBoxLetterHUB(sendBoxLetterHUB request);

        [OperationContractAttribute(Action = "urn:#sendBoxLetterHUB", ReplyAction = "*")]
        System.Threading.Tasks.Task<sendBoxLetterHUBResponse> sendBoxLetterHUBAsync(sendBoxLetterHUB request);

        // CODEGEN: Parameter 'sendLetterResponse' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlArrayItemAttribute'.
        [OperationContractAttribute(Action = "urn:#sendLetter", ReplyAction = "*")]
        [XmlSerializerFormatAttribute()]
        sendLetterResponse sendLetter(sendLetter request);

        [OperationContractAttribute(Action = "urn:#sendLetter", ReplyAction = "*")]
        System.Threading.Tasks.Task<sendLetterResponse> sendLetterAsync(sendLetter request);

        // CODEGEN: Parameter 'sendB2GOutgoingInvoiceResponse' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlArrayItemAttribute'.
        [OperationContractAttribute(Action = "urn:#sendB2GOutgoingInvoice", ReplyAction = "*")]
        [XmlSerializerFormatAttribute()]
        sendB2GOutgoingInvoiceResponse sendB2GOutgoingInvoice(sendB2GOutgoingInvoice request);

        [OperationContractAttribute(Action = "urn:#sendB2GOutgoingInvoice", ReplyAction = "*")]
        System.Threading.Tasks.Task<sendB2GOutgoingInvoiceResponse> sendB2GOutgoingInvoiceAsync(sendB2GOutgoingInvoice request);

        // CODEGEN: Parameter 'sendAccountingDocumentResponse' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlArrayItemAttribute'.
        [OperationContractAttribute(Action = "urn:#sendAccountingDocument", ReplyAction = "*")]
        [XmlSerializerFormatAttribute()]
        sendAccountingDocumentResponse sendAccountingDocument(sendAccountingDocument request);

        [OperationContractAttribute(Action = "urn:#sendAccountingDocument", ReplyAction = "*")]
        System.Threading.Tasks.Task<sendAccountingDocumentResponse> sendAccountingDocumentAsync(sendAccountingDocument request);

        // CODEGEN: Parameter 'getDocumentProcessingListResponse' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlArrayItemAttribute'.
        [OperationContractAttribute(Action = "urn:#getDocumentProcessingList", ReplyAction = "*")]
        [XmlSerializerFormatAttribute()]
        getDocumentProcessingListResponse getDocumentProcessingList(getDocumentProcessingList request);

        [OperationContractAttribute(Action = "urn:#getDocumentProcessingList", ReplyAction = "*")]
        System.Threading.Tasks.Task<getDocumentProcessingListResponse> getDocumentProcessingListAsync(getDocumentProcessingList request);

        // CODEGEN: Parameter 'getDocumentStatusListResponse' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlArrayItemAttribute'.
        [OperationContractAttribute(Action = "urn:#getDocumentStatusList", ReplyAction = "*")]
        [XmlSerializerFormatAttribute()]
        getDocumentStatusListResponse getDocumentStatusList(getDocumentStatusList request);

        [OperationContractAttribute(Action = "urn:#getDocumentStatusList", ReplyAction = "*")]
        System.Threading.Tasks.Task<getDocumentStatusListResponse> getDocumentStatusListAsync(getDocumentStatusList request);

        // CODEGEN: Parameter 'changeB2GIncomingInvoiceStatusResponse' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlArrayItemAttribute'.
        [OperationContractAttribute(Action = "urn:#changeB2GIncomingInvoiceStatus", ReplyAction = "*")]
        [XmlSerializerFormatAttribute()]
        changeB2GIncomingInvoiceStatusResponse changeB2GIncomingInvoiceStatus(changeB2GIncomingInvoiceStatus request);

        [OperationContractAttribute(Action = "urn:#changeB2GIncomingInvoiceStatus", ReplyAction = "*")]
        System.Threading.Tasks.Task<changeB2GIncomingInvoiceStatusResponse> changeB2GIncomingInvoiceStatusAsync(changeB2GIncomingInvoiceStatus request);

        // CODEGEN: Parameter 'getUtilityRegistrationListResponse' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlArrayItemAttribute'.
        [OperationContractAttribute(Action = "urn:#getUtilityRegistrationList", ReplyAction = "*")]
        [XmlSerializerFormatAttribute()]
        getUtilityRegistrationListResponse getUtilityRegistrationList(getUtilityRegistrationList request);

        [OperationContractAttribute(Action = "urn:#getUtilityRegistrationList", ReplyAction = "*")]
        System.Threading.Tasks.Task<getUtilityRegistrationListResponse> getUtilityRegistrationListAsync(getUtilityRegistrationList request);

        // CODEGEN: Parameter 'sendAccountingDocumentHUBResponse' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlArrayItemAttribute'.
        [OperationContractAttribute(Action = "urn:#sendAccountingDocumentHUB", ReplyAction = "*")]
        [XmlSerializerFormatAttribute()]
        sendAccountingDocumentHUBResponse sendAccountingDocumentHUB(sendAccountingDocumentHUB request);

        [OperationContractAttribute(Action = "urn:#sendAccountingDocumentHUB", ReplyAction = "*")]
        System.Threading.Tasks.Task<sendAccountingDocumentHUBResponse> sendAccountingDocumentHUBAsync(sendAccountingDocumentHUB request);

        // CODEGEN: Parameter 'sendBoxLetterResponse' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlArrayItemAttribute'.
        [OperationContractAttribute(Action = "urn:#sendBoxLetter", ReplyAction = "*")]
        [XmlSerializerFormatAttribute()]
        sendBoxLetterResponse sendBoxLetter(sendBoxLetter request);

        [OperationContractAttribute(Action = "urn:#sendBoxLetter", ReplyAction = "*")]
        System.Threading.Tasks.Task<sendBoxLetterResponse> sendBoxLetterAsync(sendBoxLetter request);
    }
}
