namespace Zalmezo.Connector.Service.ApplicationResponse20 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#", IncludeInSchema=false)]
    public enum ItemsChoiceType2 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("##any:")]
        Item,
        
        /// <remarks/>
        KeyName,
        
        /// <remarks/>
        KeyValue,
        
        /// <remarks/>
        MgmtData,
        
        /// <remarks/>
        PGPData,
        
        /// <remarks/>
        RetrievalMethod,
        
        /// <remarks/>
        SPKIData,
        
        /// <remarks/>
        X509Data,
    }
}

namespace Zalmezo.Connector.Service.ZalmezoServiceInterface {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public enum ArchiveInvoiceRequestARCHIVEValue {
        
        /// <remarks/>
        ARCHIVE,
        
        /// <remarks/>
        DEARCHIVE,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ZalmezoServiceInterface.EFaturaZALMEZOPort")]
    public interface EFaturaZALMEZOPort {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="LoginRequest", ReplyAction="LoginResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(REQUEST_ERRORType), Action="LoginRequest", Name="RequestFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(REQUEST))]
        ZALMEZO_LoginResponseMessage Login(ZALMEZO_LoginRequestMessage request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="LogoutRequest", ReplyAction="LogoutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(REQUEST_ERRORType), Action="LogoutRequest", Name="RequestFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(REQUEST))]
        ZALMEZO_LogoutResponseMessage Logout(ZALMEZO_LogoutRequestMessage request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="LoadInvoiceRequest", ReplyAction="LoadInvoiceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(REQUEST_ERRORType), Action="LoadInvoiceRequest", Name="RequestFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(REQUEST))]
        ZALMEZO_LoadInvoiceResponseMessage LoadInvoice(ZALMEZO_LoadInvoiceRequestMessage request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="SendInvoiceRequest", ReplyAction="SendInvoiceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(REQUEST_ERRORType), Action="SendInvoiceRequest", Name="RequestFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(REQUEST))]
        ZALMEZO_SendInvoiceResponseMessage SendInvoice(ZALMEZO_SendInvoiceRequestMessage request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="GetInvoiceRequest", ReplyAction="GetInvoiceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(REQUEST_ERRORType), Action="GetInvoiceRequest", Name="RequestFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(REQUEST))]
        ZALMEZO_GetInvoiceResponse GetInvoice(ZALMEZO_GetInvoiceRequestMessage request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="MarkInvoiceRequest", ReplyAction="MarkInvoiceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(REQUEST_ERRORType), Action="MarkInvoiceRequest", Name="RequestFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(REQUEST))]
        ZALMEZO_MarkInvoiceResponseMessage MarkInvoice(ZALMEZO_MarkInvoiceRequestMessage request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="GetUserListRequest", ReplyAction="GetUserListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(REQUEST_ERRORType), Action="GetUserListRequest", Name="RequestFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(REQUEST))]
        ZALMEZO_GetUserListResponseMessage GetUserList(ZALMEZO_GetUserListRequestMessage request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="GetUserListBinaryRequest", ReplyAction="GetUserListBinaryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(REQUEST_ERRORType), Action="GetUserListBinaryRequest", Name="RequestFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(REQUEST))]
        ZALMEZO_GetUserListBinaryResponseMessage GetUserListBinary(ZALMEZO_GetUserListBinaryRequestMessage request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="CheckUserRequest", ReplyAction="CheckUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(REQUEST_ERRORType), Action="CheckUserRequest", Name="RequestFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(REQUEST))]
        ZALMEZO_CheckUserResponse CheckUser(ZALMEZO_CheckUserRequestMessage request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="GetInvoiceStatusRequest", ReplyAction="GetInvoiceStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(REQUEST_ERRORType), Action="GetInvoiceStatusRequest", Name="RequestFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(REQUEST))]
        ZALMEZO_GetInvoiceStatusResponseMessage GetInvoiceStatus(ZALMEZO_GetInvoiceStatusRequestMessage request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="PrepareInvoiceResponseRequest", ReplyAction="PrepareInvoiceResponseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(REQUEST_ERRORType), Action="PrepareInvoiceResponseRequest", Name="RequestFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(REQUEST))]
        ZALMEZO_PrepareInvoiceResponseResponse PrepareInvoiceResponse(ZALMEZO_PrepareInvoiceResponseRequestMessage request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="SendInvoiceResponseRequest", ReplyAction="SendInvoiceResponseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(REQUEST_ERRORType), Action="SendInvoiceResponseRequest", Name="RequestFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(REQUEST))]
        ZALMEZO_SendInvoiceResponseResponseMessage SendInvoiceResponse(ZALMEZO_SendInvoiceResponseRequestMessage request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="SendInvoiceResponseWithServerSignRequest", ReplyAction="SendInvoiceResponseWithServerSignResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(REQUEST_ERRORType), Action="SendInvoiceResponseWithServerSignRequest", Name="RequestFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(REQUEST))]
        ZALMEZO_SendInvoiceResponseWithServerSignResponseMessage SendInvoiceResponseWithServerSign(ZALMEZO_SendInvoiceResponseWithServerSignRequestMessage request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="GetEnvelopeRequest", ReplyAction="GetEnvelopeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(REQUEST_ERRORType), Action="GetEnvelopeRequest", Name="RequestFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(REQUEST))]
        ZALMEZO_GetEnvelopeResponse GetEnvelope(ZALMEZO_GetEnvelopeRequestMessage request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="MarkEnvelopeRequest", ReplyAction="MarkEnvelopeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(REQUEST_ERRORType), Action="MarkEnvelopeRequest", Name="RequestFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(REQUEST))]
        ZALMEZO_MarkEnvelopeResponseMessage MarkEnvelope(ZALMEZO_MarkEnvelopeRequestMessage request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="GetEnvelopeStatusRequest", ReplyAction="GetEnvelopeStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(REQUEST_ERRORType), Action="GetEnvelopeStatusRequest", Name="RequestFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(REQUEST))]
        ZALMEZO_GetEnvelopeStatusResponse GetEnvelopeStatus(ZALMEZO_GetEnvelopeStatusRequestMessage request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="getApplicationResponseRequest", ReplyAction="getApplicationResponseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(REQUEST_ERRORType), Action="getApplicationResponseRequest", Name="RequestFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(REQUEST))]
        getApplicationResponseResponse getApplicationResponse(getApplicationResponseRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="CancelInvoiceRequest", ReplyAction="CancelInvoiceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(REQUEST_ERRORType), Action="CancelInvoiceRequest", Name="RequestFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(REQUEST))]
        ZALMEZO_CancelInvoiceResponseMessage CancelInvoice(ZALMEZO_CancelInvoiceRequestMessage request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="GetSessionInfoRequest", ReplyAction="GetSessionInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(REQUEST_ERRORType), Action="GetSessionInfoRequest", Name="RequestFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(REQUEST))]
        ZALMEZO_GetSessionInfoResponseMessage GetSessionInfo(ZALMEZO_GetSessionInfoRequestMessage request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="EmailInvoiceRequest", ReplyAction="EmailInvoiceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(REQUEST_ERRORType), Action="EmailInvoiceRequest", Name="RequestFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(REQUEST))]
        ZALMEZO_EmailInvoiceResponseMessage EmailInvoice(ZALMEZO_EmailInvoiceRequestMessage request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="ArchiveInvoiceRequest", ReplyAction="ArchiveInvoiceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(REQUEST_ERRORType), Action="ArchiveInvoiceRequest", Name="RequestFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(REQUEST))]
        ZALMEZO_ArchiveInvoiceResponseMessage ArchiveInvoice(ZALMEZO_ArchiveInvoiceRequestMessage request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="CheckCounterRequest", ReplyAction="CheckCounterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(REQUEST_ERRORType), Action="CheckCounterRequest", Name="RequestFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(REQUEST))]
        ZALMEZO_CheckCounterResponse CheckCounter(ZALMEZO_CheckCounterRequestMessage request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="GetInvoiceSerialRequest", ReplyAction="GetInvoiceSerialResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(REQUEST_ERRORType), Action="GetInvoiceSerialRequest", Name="RequestFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(REQUEST))]
        ZALMEZO_GetInvoiceSerialResponseMessage GetInvoiceSerial(ZALMEZO_GetInvoiceSerialRequestMessage request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="GetInvoiceResponseDateRequest", ReplyAction="GetInvoiceResponseDateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(REQUEST_ERRORType), Action="GetInvoiceResponseDateRequest", Name="RequestFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(REQUEST))]
        ZALMEZO_GetInvoiceResponseDateResponseMessage GetInvoiceResponseDate(ZALMEZO_GetInvoiceResponseDateRequestMessage request);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public enum GetUserListBinaryRequestTYPE {
        
        /// <remarks/>
        CSV,
        
        /// <remarks/>
        XML,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum INVOICE_CONTENT_TYPE {
        
        /// <remarks/>
        XML,
        
        /// <remarks/>
        PDF,
        
        /// <remarks/>
        ALL,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public enum MarkEnvelopeRequestMARKValue {
        
        /// <remarks/>
        READ,
        
        /// <remarks/>
        UNREAD,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public enum MarkInvoiceRequestMARKValue {
        
        /// <remarks/>
        READ,
        
        /// <remarks/>
        UNREAD,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum SIGNTYPE {
        
        /// <remarks/>
        HSM_CUSTOMER,
        
        /// <remarks/>
        HSM_ENTEGRATOR,
        
        /// <remarks/>
        HSM_CLIENT_SIGNED,
        
        /// <remarks/>
        TOKEN_CUSTOMER,
        
        /// <remarks/>
        TOKEN_ENTEGRATOR,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum USERCONTENTTYPE {
        
        /// <remarks/>
        PROCESSUSER,
        
        /// <remarks/>
        CANCELUSER,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum USERTYPE {
        
        /// <remarks/>
        USER,
        
        /// <remarks/>
        ARCHIVE,
        
        /// <remarks/>
        EARCHIVE,
    }
}

namespace Zalmezo.Connector.Service.Ubltr {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#", IncludeInSchema=false)]
    public enum ItemsChoiceType2 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("##any:")]
        Item,
        
        /// <remarks/>
        KeyName,
        
        /// <remarks/>
        KeyValue,
        
        /// <remarks/>
        MgmtData,
        
        /// <remarks/>
        PGPData,
        
        /// <remarks/>
        RetrievalMethod,
        
        /// <remarks/>
        SPKIData,
        
        /// <remarks/>
        X509Data,
    }
}
