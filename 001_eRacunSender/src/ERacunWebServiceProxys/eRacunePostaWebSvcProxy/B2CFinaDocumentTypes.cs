using System;

namespace eRacunSender.ERacunWebServiceProxys.eRacunePostaWebSvcProxy
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fina.hr/eracun/boxwebservicecomponents")]
    public partial class HeaderSupplierType
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string MessageID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string SupplierID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string MessageType { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fina.hr/eracun/boxwebservicecomponents")]
    public partial class HeaderBuyerType
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string MessageID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string BuyerID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string MessageType { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fina.hr/eracun/boxwebservicecomponents")]
    public partial class MessageAckType
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string AckStatus { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public short AckStatusCode { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string AckStatusText { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fina.hr/eracun/boxwebservicecomponents")]
    public partial class PagingType
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0, DataType="integer")]
        public string PageStart { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1, DataType="integer")]
        public string PageCount { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2, DataType="integer")]
        public string TotalRowCount { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fina.hr/eracun/boxwebservicecomponents")]
    public partial class FilterType
    {
        [System.Xml.Serialization.XmlElementAttribute("DateRange", typeof(DateRangeType), Order=0)]
        public object[] Items { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool AlreadyFetched { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string DocumentTypeCode { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fina.hr/eracun/boxwebservicecomponents")]
    public partial class DateRangeType
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DateTime From { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public DateTime To { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fina.hr/eracun/boxwebservicecomponents")]
    public partial class DocumentStatusType
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string StatusCode { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string StatusText { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Note { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getInvoiceList
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/GetInvoiceList/v0.1", Order=0)]
        public GetInvoiceListMsg GetInvoiceListMsg;

        public getInvoiceList()
        {
        }

        public getInvoiceList(GetInvoiceListMsg GetInvoiceListMsg)
        {
            this.GetInvoiceListMsg = GetInvoiceListMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getInvoiceListResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/GetInvoiceList/v0.1", Order=0)]
        public GetInvoiceListAckMsg GetInvoiceListAckMsg;

        public getInvoiceListResponse()
        {
        }

        public getInvoiceListResponse(GetInvoiceListAckMsg GetInvoiceListAckMsg)
        {
            this.GetInvoiceListAckMsg = GetInvoiceListAckMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/GetInvoiceList/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/GetInvoiceList/v0.1", IsNullable=false)]
    public partial class GetInvoiceListMsg
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Namespace="http://fina.hr/eracun/boxwebservicecomponents")]
        public HeaderBuyerType HeaderBuyer { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public GetInvoiceListMsgData Data { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/GetInvoiceList/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/GetInvoiceList/v0.1", IsNullable=false)]
    public partial class GetInvoiceListAckMsg
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Namespace="http://fina.hr/eracun/boxwebservicecomponents")]
        public MessageAckType MessageAck { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public GetInvoiceListAckMsgInvoiceList InvoiceList { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class receiveMessageRequestSupplier
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/ReceiveMessageRequestSupplier/v0.1", Order=0)]
        public ReceiveMessageRequestSupplierMsg ReceiveMessageRequestSupplierMsg;

        public receiveMessageRequestSupplier()
        {
        }

        public receiveMessageRequestSupplier(ReceiveMessageRequestSupplierMsg ReceiveMessageRequestSupplierMsg)
        {
            this.ReceiveMessageRequestSupplierMsg = ReceiveMessageRequestSupplierMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class receiveMessageRequestSupplierResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/ReceiveMessageRequestSupplier/v0.1", Order=0)]
        public ReceiveMessageRequestSupplierAckMsg ReceiveMessageRequestSupplierAckMsg;

        public receiveMessageRequestSupplierResponse()
        {
        }

        public receiveMessageRequestSupplierResponse(ReceiveMessageRequestSupplierAckMsg ReceiveMessageRequestSupplierAckMsg)
        {
            this.ReceiveMessageRequestSupplierAckMsg = ReceiveMessageRequestSupplierAckMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/ReceiveMessageRequestSupplier/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/ReceiveMessageRequestSupplier/v0.1", IsNullable=false)]
    public partial class ReceiveMessageRequestSupplierMsg
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/ReceiveMessageRequestSupplier/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/ReceiveMessageRequestSupplier/v0.1", IsNullable=false)]
    public partial class ReceiveMessageRequestSupplierAckMsg
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getInvoiceDetails
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/GetInvoiceDetails/v0.1", Order=0)]
        public GetInvoiceDetailsMsg GetInvoiceDetailsMsg;

        public getInvoiceDetails()
        {
        }

        public getInvoiceDetails(GetInvoiceDetailsMsg GetInvoiceDetailsMsg)
        {
            this.GetInvoiceDetailsMsg = GetInvoiceDetailsMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getInvoiceDetailsResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/GetInvoiceDetails/v0.1", Order=0)]
        public GetInvoiceDetailsAckMsg GetInvoiceDetailsAckMsg;

        public getInvoiceDetailsResponse()
        {
        }

        public getInvoiceDetailsResponse(GetInvoiceDetailsAckMsg GetInvoiceDetailsAckMsg)
        {
            this.GetInvoiceDetailsAckMsg = GetInvoiceDetailsAckMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/GetInvoiceDetails/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/GetInvoiceDetails/v0.1", IsNullable=false)]
    public partial class GetInvoiceDetailsMsg
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/GetInvoiceDetails/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/GetInvoiceDetails/v0.1", IsNullable=false)]
    public partial class GetInvoiceDetailsAckMsg
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class sendDocumentHUB
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/SendDocumentHUB/v0.1", Order=0)]
        public SendDocumentHUBMsg SendDocumentHUBMsg;

        public sendDocumentHUB()
        {
        }

        public sendDocumentHUB(SendDocumentHUBMsg SendDocumentHUBMsg)
        {
            this.SendDocumentHUBMsg = SendDocumentHUBMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class sendDocumentHUBResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/SendDocumentHUB/v0.1", Order=0)]
        public SendDocumentHUBAckMsg SendDocumentHUBAckMsg;

        public sendDocumentHUBResponse()
        {
        }

        public sendDocumentHUBResponse(SendDocumentHUBAckMsg SendDocumentHUBAckMsg)
        {
            this.SendDocumentHUBAckMsg = SendDocumentHUBAckMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/SendDocumentHUB/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/SendDocumentHUB/v0.1", IsNullable=false)]
    public partial class SendDocumentHUBMsg
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/SendDocumentHUB/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/SendDocumentHUB/v0.1", IsNullable=false)]
    public partial class SendDocumentHUBAckMsg
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getB2GOutgoingInvoiceStatus
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/GetB2GOutgoingInvoiceStatus/v0.1", Order=0)]
        public GetB2GOutgoingInvoiceStatusMsg GetB2GOutgoingInvoiceStatusMsg;

        public getB2GOutgoingInvoiceStatus()
        {
        }

        public getB2GOutgoingInvoiceStatus(GetB2GOutgoingInvoiceStatusMsg GetB2GOutgoingInvoiceStatusMsg)
        {
            this.GetB2GOutgoingInvoiceStatusMsg = GetB2GOutgoingInvoiceStatusMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getB2GOutgoingInvoiceStatusResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/GetB2GOutgoingInvoiceStatus/v0.1", Order=0)]
        public GetB2GOutgoingInvoiceStatusAckMsg GetB2GOutgoingInvoiceStatusAckMsg;

        public getB2GOutgoingInvoiceStatusResponse()
        {
        }

        public getB2GOutgoingInvoiceStatusResponse(GetB2GOutgoingInvoiceStatusAckMsg GetB2GOutgoingInvoiceStatusAckMsg)
        {
            this.GetB2GOutgoingInvoiceStatusAckMsg = GetB2GOutgoingInvoiceStatusAckMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/GetB2GOutgoingInvoiceStatus/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/GetB2GOutgoingInvoiceStatus/v0.1", IsNullable=false)]
    public partial class GetB2GOutgoingInvoiceStatusMsg
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Namespace="http://fina.hr/eracun/boxwebservicecomponents")]
        public HeaderSupplierType HeaderSupplier { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public GetB2GOutgoingInvoiceStatusMsgData Data { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/GetB2GOutgoingInvoiceStatus/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/GetB2GOutgoingInvoiceStatus/v0.1", IsNullable=false)]
    public partial class GetB2GOutgoingInvoiceStatusAckMsg
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Namespace="http://fina.hr/eracun/boxwebservicecomponents")]
        public MessageAckType MessageAck { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public GetB2GOutgoingInvoiceStatusAckMsgB2GOutgoingInvoiceStatus B2GOutgoingInvoiceStatus { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class receiveUserRegistrationSupplier
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/ReceiveUserRegistrationSupplier/v0.1", Order=0)]
        public ReceiveUserRegistrationSupplierMsg ReceiveUserRegistrationSupplierMsg;

        public receiveUserRegistrationSupplier()
        {
        }

        public receiveUserRegistrationSupplier(ReceiveUserRegistrationSupplierMsg ReceiveUserRegistrationSupplierMsg)
        {
            this.ReceiveUserRegistrationSupplierMsg = ReceiveUserRegistrationSupplierMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class receiveUserRegistrationSupplierResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/ReceiveUserRegistrationSupplier/v0.1", Order=0)]
        public ReceiveUserRegistrationSupplierAckMsg ReceiveUserRegistrationSupplierAckMsg;

        public receiveUserRegistrationSupplierResponse()
        {
        }

        public receiveUserRegistrationSupplierResponse(ReceiveUserRegistrationSupplierAckMsg ReceiveUserRegistrationSupplierAckMsg)
        {
            this.ReceiveUserRegistrationSupplierAckMsg = ReceiveUserRegistrationSupplierAckMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/ReceiveUserRegistrationSupplier/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/ReceiveUserRegistrationSupplier/v0.1", IsNullable=false)]
    public partial class ReceiveUserRegistrationSupplierMsg
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/ReceiveUserRegistrationSupplier/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/ReceiveUserRegistrationSupplier/v0.1", IsNullable=false)]
    public partial class ReceiveUserRegistrationSupplierAckMsg
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class sendDocument
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/SendDocument/v0.1", Order=0)]
        public SendDocumentMsg SendDocumentMsg;

        public sendDocument()
        {
        }

        public sendDocument(SendDocumentMsg SendDocumentMsg)
        {
            this.SendDocumentMsg = SendDocumentMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class sendDocumentResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/SendDocument/v0.1", Order=0)]
        public SendDocumentAckMsg SendDocumentAckMsg;

        public sendDocumentResponse()
        {
        }

        public sendDocumentResponse(SendDocumentAckMsg SendDocumentAckMsg)
        {
            this.SendDocumentAckMsg = SendDocumentAckMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/SendDocument/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/SendDocument/v0.1", IsNullable=false)]
    public partial class SendDocumentMsg
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/SendDocument/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/SendDocument/v0.1", IsNullable=false)]
    public partial class SendDocumentAckMsg
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class receiveUtilityRegistrationStatus
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/ReceiveUtilityRegistrationStatus/v0.1", Order=0)]
        public ReceiveUtilityRegistrationStatusMsg ReceiveUtilityRegistrationStatusMsg;

        public receiveUtilityRegistrationStatus()
        {
        }

        public receiveUtilityRegistrationStatus(ReceiveUtilityRegistrationStatusMsg ReceiveUtilityRegistrationStatusMsg)
        {
            this.ReceiveUtilityRegistrationStatusMsg = ReceiveUtilityRegistrationStatusMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class receiveUtilityRegistrationStatusResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/ReceiveUtilityRegistrationStatus/v0.1", Order=0)]
        public ReceiveUtilityRegistrationStatusAckMsg ReceiveUtilityRegistrationStatusAckMsg;

        public receiveUtilityRegistrationStatusResponse()
        {
        }

        public receiveUtilityRegistrationStatusResponse(ReceiveUtilityRegistrationStatusAckMsg ReceiveUtilityRegistrationStatusAckMsg)
        {
            this.ReceiveUtilityRegistrationStatusAckMsg = ReceiveUtilityRegistrationStatusAckMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/ReceiveUtilityRegistrationStatus/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/ReceiveUtilityRegistrationStatus/v0.1", IsNullable=false)]
    public partial class ReceiveUtilityRegistrationStatusMsg
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/ReceiveUtilityRegistrationStatus/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/ReceiveUtilityRegistrationStatus/v0.1", IsNullable=false)]
    public partial class ReceiveUtilityRegistrationStatusAckMsg
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class sendBoxLetterHUB
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/SendBoxLetterHUB/v0.1", Order=0)]
        public SendBoxLetterHUBMsg SendBoxLetterHUBMsg;

        public sendBoxLetterHUB()
        {
        }

        public sendBoxLetterHUB(SendBoxLetterHUBMsg SendBoxLetterHUBMsg)
        {
            this.SendBoxLetterHUBMsg = SendBoxLetterHUBMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class sendBoxLetterHUBResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/SendBoxLetterHUB/v0.1", Order=0)]
        public SendBoxLetterHUBAckMsg SendBoxLetterHUBAckMsg;

        public sendBoxLetterHUBResponse()
        {
        }

        public sendBoxLetterHUBResponse(SendBoxLetterHUBAckMsg SendBoxLetterHUBAckMsg)
        {
            this.SendBoxLetterHUBAckMsg = SendBoxLetterHUBAckMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/SendBoxLetterHUB/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/SendBoxLetterHUB/v0.1", IsNullable=false)]
    public partial class SendBoxLetterHUBMsg
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/SendBoxLetterHUB/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/SendBoxLetterHUB/v0.1", IsNullable=false)]
    public partial class SendBoxLetterHUBAckMsg
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class sendLetter
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/SendLetter/v0.1", Order=0)]
        public SendLetterMsg SendLetterMsg;

        public sendLetter()
        {
        }

        public sendLetter(SendLetterMsg SendLetterMsg)
        {
            this.SendLetterMsg = SendLetterMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class sendLetterResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/SendLetter/v0.1", Order=0)]
        public SendLetterAckMsg SendLetterAckMsg;

        public sendLetterResponse()
        {
        }

        public sendLetterResponse(SendLetterAckMsg SendLetterAckMsg)
        {
            this.SendLetterAckMsg = SendLetterAckMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/SendLetter/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/SendLetter/v0.1", IsNullable=false)]
    public partial class SendLetterMsg
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/SendLetter/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/SendLetter/v0.1", IsNullable=false)]
    public partial class SendLetterAckMsg
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class sendB2GOutgoingInvoice
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/SendB2GOutgoingInvoice/v0.1", Order=0)]
        public SendB2GOutgoingInvoiceMsg SendB2GOutgoingInvoiceMsg;

        public sendB2GOutgoingInvoice()
        {
        }

        public sendB2GOutgoingInvoice(SendB2GOutgoingInvoiceMsg SendB2GOutgoingInvoiceMsg)
        {
            this.SendB2GOutgoingInvoiceMsg = SendB2GOutgoingInvoiceMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class sendB2GOutgoingInvoiceResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/SendB2GOutgoingInvoice/v0.1", Order=0)]
        public SendB2GOutgoingInvoiceAckMsg SendB2GOutgoingInvoiceAckMsg;

        public sendB2GOutgoingInvoiceResponse()
        {
        }

        public sendB2GOutgoingInvoiceResponse(SendB2GOutgoingInvoiceAckMsg SendB2GOutgoingInvoiceAckMsg)
        {
            this.SendB2GOutgoingInvoiceAckMsg = SendB2GOutgoingInvoiceAckMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/SendB2GOutgoingInvoice/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/SendB2GOutgoingInvoice/v0.1", IsNullable=false)]
    public partial class SendB2GOutgoingInvoiceMsg
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Namespace="http://fina.hr/eracun/boxwebservicecomponents")]
        public HeaderSupplierType HeaderSupplier { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public SendB2GOutgoingInvoiceMsgData Data { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/SendB2GOutgoingInvoice/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/SendB2GOutgoingInvoice/v0.1", IsNullable=false)]
    public partial class SendB2GOutgoingInvoiceAckMsg
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Namespace="http://fina.hr/eracun/boxwebservicecomponents")]
        public MessageAckType MessageAck { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class sendAccountingDocument
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/SendAccountingDocument/v0.1", Order=0)]
        public SendAccountingDocumentMsg SendAccountingDocumentMsg;

        public sendAccountingDocument()
        {
        }

        public sendAccountingDocument(SendAccountingDocumentMsg SendAccountingDocumentMsg)
        {
            this.SendAccountingDocumentMsg = SendAccountingDocumentMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class sendAccountingDocumentResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/SendAccountingDocument/v0.1", Order=0)]
        public SendAccountingDocumentAckMsg SendAccountingDocumentAckMsg;

        public sendAccountingDocumentResponse()
        {
        }

        public sendAccountingDocumentResponse(SendAccountingDocumentAckMsg SendAccountingDocumentAckMsg)
        {
            this.SendAccountingDocumentAckMsg = SendAccountingDocumentAckMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/SendAccountingDocument/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/SendAccountingDocument/v0.1", IsNullable=false)]
    public partial class SendAccountingDocumentMsg
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/SendAccountingDocument/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/SendAccountingDocument/v0.1", IsNullable=false)]
    public partial class SendAccountingDocumentAckMsg
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getDocumentProcessingList
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/GetDocumentProcessingList/v0.1", Order=0)]
        public GetDocumentProcessingListMsg GetDocumentProcessingListMsg;

        public getDocumentProcessingList()
        {
        }

        public getDocumentProcessingList(GetDocumentProcessingListMsg GetDocumentProcessingListMsg)
        {
            this.GetDocumentProcessingListMsg = GetDocumentProcessingListMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getDocumentProcessingListResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/GetDocumentProcessingList/v0.1", Order=0)]
        public GetDocumentProcessingListAckMsg GetDocumentProcessingListAckMsg;

        public getDocumentProcessingListResponse()
        {
        }

        public getDocumentProcessingListResponse(GetDocumentProcessingListAckMsg GetDocumentProcessingListAckMsg)
        {
            this.GetDocumentProcessingListAckMsg = GetDocumentProcessingListAckMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/GetDocumentProcessingList/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/GetDocumentProcessingList/v0.1", IsNullable=false)]
    public partial class GetDocumentProcessingListMsg
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/GetDocumentProcessingList/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/GetDocumentProcessingList/v0.1", IsNullable=false)]
    public partial class GetDocumentProcessingListAckMsg
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getDocumentStatusList
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/GetDocumentStatusList/v0.1", Order=0)]
        public GetDocumentStatusListMsg GetDocumentStatusListMsg;

        public getDocumentStatusList()
        {
        }

        public getDocumentStatusList(GetDocumentStatusListMsg GetDocumentStatusListMsg)
        {
            this.GetDocumentStatusListMsg = GetDocumentStatusListMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getDocumentStatusListResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/GetDocumentStatusList/v0.1", Order=0)]
        public GetDocumentStatusListAckMsg GetDocumentStatusListAckMsg;

        public getDocumentStatusListResponse()
        {
        }

        public getDocumentStatusListResponse(GetDocumentStatusListAckMsg GetDocumentStatusListAckMsg)
        {
            this.GetDocumentStatusListAckMsg = GetDocumentStatusListAckMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/GetDocumentStatusList/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/GetDocumentStatusList/v0.1", IsNullable=false)]
    public partial class GetDocumentStatusListMsg
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/GetDocumentStatusList/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/GetDocumentStatusList/v0.1", IsNullable=false)]
    public partial class GetDocumentStatusListAckMsg
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class changeB2GIncomingInvoiceStatus
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/ChangeB2GIncomingInvoiceStatus/v0.1", Order=0)]
        public ChangeB2GIncomingInvoiceStatusMsg ChangeB2GIncomingInvoiceStatusMsg;

        public changeB2GIncomingInvoiceStatus()
        {
        }

        public changeB2GIncomingInvoiceStatus(ChangeB2GIncomingInvoiceStatusMsg ChangeB2GIncomingInvoiceStatusMsg)
        {
            this.ChangeB2GIncomingInvoiceStatusMsg = ChangeB2GIncomingInvoiceStatusMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class changeB2GIncomingInvoiceStatusResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/ChangeB2GIncomingInvoiceStatus/v0.1", Order=0)]
        public ChangeB2GIncomingInvoiceStatusAckMsg ChangeB2GIncomingInvoiceStatusAckMsg;

        public changeB2GIncomingInvoiceStatusResponse()
        {
        }

        public changeB2GIncomingInvoiceStatusResponse(ChangeB2GIncomingInvoiceStatusAckMsg ChangeB2GIncomingInvoiceStatusAckMsg)
        {
            this.ChangeB2GIncomingInvoiceStatusAckMsg = ChangeB2GIncomingInvoiceStatusAckMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/ChangeB2GIncomingInvoiceStatus/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/ChangeB2GIncomingInvoiceStatus/v0.1", IsNullable=false)]
    public partial class ChangeB2GIncomingInvoiceStatusMsg
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/ChangeB2GIncomingInvoiceStatus/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/ChangeB2GIncomingInvoiceStatus/v0.1", IsNullable=false)]
    public partial class ChangeB2GIncomingInvoiceStatusAckMsg
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getUtilityRegistrationList
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/GetUtilityRegistrationList/v0.1", Order=0)]
        public GetUtilityRegistrationListMsg GetUtilityRegistrationListMsg;

        public getUtilityRegistrationList()
        {
        }

        public getUtilityRegistrationList(GetUtilityRegistrationListMsg GetUtilityRegistrationListMsg)
        {
            this.GetUtilityRegistrationListMsg = GetUtilityRegistrationListMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getUtilityRegistrationListResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/GetUtilityRegistrationList/v0.1", Order=0)]
        public GetUtilityRegistrationListAckMsg GetUtilityRegistrationListAckMsg;

        public getUtilityRegistrationListResponse()
        {
        }

        public getUtilityRegistrationListResponse(GetUtilityRegistrationListAckMsg GetUtilityRegistrationListAckMsg)
        {
            this.GetUtilityRegistrationListAckMsg = GetUtilityRegistrationListAckMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/GetUtilityRegistrationList/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/GetUtilityRegistrationList/v0.1", IsNullable=false)]
    public partial class GetUtilityRegistrationListMsg
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/GetUtilityRegistrationList/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/GetUtilityRegistrationList/v0.1", IsNullable=false)]
    public partial class GetUtilityRegistrationListAckMsg
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class sendAccountingDocumentHUB
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/SendAccountingDocumentHUB/v0.1", Order=0)]
        public SendAccountingDocumentHUBMsg SendAccountingDocumentHUBMsg;

        public sendAccountingDocumentHUB()
        {
        }

        public sendAccountingDocumentHUB(SendAccountingDocumentHUBMsg SendAccountingDocumentHUBMsg)
        {
            this.SendAccountingDocumentHUBMsg = SendAccountingDocumentHUBMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class sendAccountingDocumentHUBResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/SendAccountingDocumentHUB/v0.1", Order=0)]
        public SendAccountingDocumentHUBAckMsg SendAccountingDocumentHUBAckMsg;

        public sendAccountingDocumentHUBResponse()
        {
        }

        public sendAccountingDocumentHUBResponse(SendAccountingDocumentHUBAckMsg SendAccountingDocumentHUBAckMsg)
        {
            this.SendAccountingDocumentHUBAckMsg = SendAccountingDocumentHUBAckMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/SendAccountingDocumentHUB/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/SendAccountingDocumentHUB/v0.1", IsNullable=false)]
    public partial class SendAccountingDocumentHUBMsg
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/SendAccountingDocumentHUB/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/SendAccountingDocumentHUB/v0.1", IsNullable=false)]
    public partial class SendAccountingDocumentHUBAckMsg
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class sendBoxLetter
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/SendBoxLetter/v0.1", Order=0)]
        public SendBoxLetterMsg SendBoxLetterMsg;

        public sendBoxLetter()
        {
        }

        public sendBoxLetter(SendBoxLetterMsg SendBoxLetterMsg)
        {
            this.SendBoxLetterMsg = SendBoxLetterMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class sendBoxLetterResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fina.hr/ebox/ws/SendBoxLetter/v0.1", Order=0)]
        public SendBoxLetterAckMsg SendBoxLetterAckMsg;

        public sendBoxLetterResponse()
        {
        }

        public sendBoxLetterResponse(SendBoxLetterAckMsg SendBoxLetterAckMsg)
        {
            this.SendBoxLetterAckMsg = SendBoxLetterAckMsg;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/SendBoxLetter/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/SendBoxLetter/v0.1", IsNullable=false)]
    public partial class SendBoxLetterMsg
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/SendBoxLetter/v0.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://fina.hr/ebox/ws/SendBoxLetter/v0.1", IsNullable=false)]
    public partial class SendBoxLetterAckMsg
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/GetB2GOutgoingInvoiceStatus/v0.1")]
    public partial class GetB2GOutgoingInvoiceStatusMsgData
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public GetB2GOutgoingInvoiceStatusMsgDataB2GOutgoingInvoiceStatus B2GOutgoingInvoiceStatus { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/GetB2GOutgoingInvoiceStatus/v0.1")]
    public partial class GetB2GOutgoingInvoiceStatusMsgDataB2GOutgoingInvoiceStatus
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SupplierInvoiceID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1, DataType="gYear")]
        public string InvoiceYear { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/GetB2GOutgoingInvoiceStatus/v0.1")]
    public partial class GetB2GOutgoingInvoiceStatusAckMsgB2GOutgoingInvoiceStatus
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string InvoiceID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string SupplierID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string SupplierInvoiceID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public DateTime InvoiceTimestamp { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=4, Namespace="http://fina.hr/eracun/boxwebservicecomponents")]
        public DocumentStatusType[] DocumentStatus { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/GetInvoiceList/v0.1")]
    public partial class GetInvoiceListMsgData
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public GetInvoiceListMsgDataInvoiceList InvoiceList { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/GetInvoiceList/v0.1")]
    public partial class GetInvoiceListMsgDataInvoiceList
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Namespace="http://fina.hr/eracun/boxwebservicecomponents")]
        public PagingType Paging { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1, Namespace="http://fina.hr/eracun/boxwebservicecomponents")]
        public FilterType Filter { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/GetInvoiceList/v0.1")]
    public partial class GetInvoiceListAckMsgInvoiceList
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Namespace="http://fina.hr/eracun/boxwebservicecomponents")]
        public PagingType Paging { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/SendB2GOutgoingInvoice/v0.1")]
    public partial class SendB2GOutgoingInvoiceMsgData
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SendB2GOutgoingInvoiceMsgDataB2GOutgoingInvoiceEnvelope B2GOutgoingInvoiceEnvelope { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/ebox/ws/SendB2GOutgoingInvoice/v0.1")]
    public partial class SendB2GOutgoingInvoiceMsgDataB2GOutgoingInvoiceEnvelope
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string XMLStandard { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string SpecificationIdentifier { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string SupplierInvoiceID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string BuyerID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string AdditionalBuyerID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=5, DataType="base64Binary")]
        public byte[] InvoiceEnvelope { get; set; }
    }
}
