namespace Zalmezo.Connector.Service.ZalmezoServiceInterface {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class EFaturaZALMEZOPortClient : System.ServiceModel.ClientBase<EFaturaZALMEZOPort>, EFaturaZALMEZOPort {
        
        public EFaturaZALMEZOPortClient() {
        }
        
        public EFaturaZALMEZOPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public EFaturaZALMEZOPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EFaturaZALMEZOPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EFaturaZALMEZOPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALMEZO_LoginResponseMessage EFaturaZALMEZOPort.Login(ZALMEZO_LoginRequestMessage request) {
            return base.Channel.Login(request);
        }
        
        public LoginResponse Login(LoginRequest LoginRequest) {
            ZALMEZO_LoginRequestMessage inValue = new ZALMEZO_LoginRequestMessage();
            inValue.LoginRequest = LoginRequest;
            ZALMEZO_LoginResponseMessage retVal = ((EFaturaZALMEZOPort)(this)).Login(inValue);
            return retVal.LoginResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALMEZO_LogoutResponseMessage EFaturaZALMEZOPort.Logout(ZALMEZO_LogoutRequestMessage request) {
            return base.Channel.Logout(request);
        }
        
        public LogoutResponse Logout(LogoutRequest LogoutRequest) {
            ZALMEZO_LogoutRequestMessage inValue = new ZALMEZO_LogoutRequestMessage();
            inValue.LogoutRequest = LogoutRequest;
            ZALMEZO_LogoutResponseMessage retVal = ((EFaturaZALMEZOPort)(this)).Logout(inValue);
            return retVal.LogoutResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALMEZO_LoadInvoiceResponseMessage EFaturaZALMEZOPort.LoadInvoice(ZALMEZO_LoadInvoiceRequestMessage request) {
            return base.Channel.LoadInvoice(request);
        }
        
        public LoadInvoiceResponse LoadInvoice(LoadInvoiceRequest LoadInvoiceRequest) {
            ZALMEZO_LoadInvoiceRequestMessage inValue = new ZALMEZO_LoadInvoiceRequestMessage();
            inValue.LoadInvoiceRequest = LoadInvoiceRequest;
            ZALMEZO_LoadInvoiceResponseMessage retVal = ((EFaturaZALMEZOPort)(this)).LoadInvoice(inValue);
            return retVal.LoadInvoiceResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALMEZO_SendInvoiceResponseMessage EFaturaZALMEZOPort.SendInvoice(ZALMEZO_SendInvoiceRequestMessage request) {
            return base.Channel.SendInvoice(request);
        }
        
        public SendInvoiceResponse SendInvoice(SendInvoiceRequest SendInvoiceRequest) {
            ZALMEZO_SendInvoiceRequestMessage inValue = new ZALMEZO_SendInvoiceRequestMessage();
            inValue.SendInvoiceRequest = SendInvoiceRequest;
            ZALMEZO_SendInvoiceResponseMessage retVal = ((EFaturaZALMEZOPort)(this)).SendInvoice(inValue);
            return retVal.SendInvoiceResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALMEZO_GetInvoiceResponse EFaturaZALMEZOPort.GetInvoice(ZALMEZO_GetInvoiceRequestMessage request) {
            return base.Channel.GetInvoice(request);
        }
        
        public INVOICE[] GetInvoice(GetInvoiceRequest GetInvoiceRequest) {
            ZALMEZO_GetInvoiceRequestMessage inValue = new ZALMEZO_GetInvoiceRequestMessage();
            inValue.GetInvoiceRequest = GetInvoiceRequest;
            ZALMEZO_GetInvoiceResponse retVal = ((EFaturaZALMEZOPort)(this)).GetInvoice(inValue);
            return retVal.GetInvoiceResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALMEZO_MarkInvoiceResponseMessage EFaturaZALMEZOPort.MarkInvoice(ZALMEZO_MarkInvoiceRequestMessage request) {
            return base.Channel.MarkInvoice(request);
        }
        
        public MarkInvoiceResponse MarkInvoice(MarkInvoiceRequest MarkInvoiceRequest) {
            ZALMEZO_MarkInvoiceRequestMessage inValue = new ZALMEZO_MarkInvoiceRequestMessage();
            inValue.MarkInvoiceRequest = MarkInvoiceRequest;
            ZALMEZO_MarkInvoiceResponseMessage retVal = ((EFaturaZALMEZOPort)(this)).MarkInvoice(inValue);
            return retVal.MarkInvoiceResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALMEZO_GetUserListResponseMessage EFaturaZALMEZOPort.GetUserList(ZALMEZO_GetUserListRequestMessage request) {
            return base.Channel.GetUserList(request);
        }

        public GetUserListResponse GetUserList(GetUserListRequest GetUserListRequest) {
            ZALMEZO_GetUserListRequestMessage inValue = new ZALMEZO_GetUserListRequestMessage();
            inValue.GetUserListRequest = GetUserListRequest;
            ZALMEZO_GetUserListResponseMessage retVal = ((EFaturaZALMEZOPort)(this)).GetUserList(inValue);
            return retVal.GetUserListResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALMEZO_GetUserListBinaryResponseMessage EFaturaZALMEZOPort.GetUserListBinary(ZALMEZO_GetUserListBinaryRequestMessage request) {
            return base.Channel.GetUserListBinary(request);
        }
        
        public GetUserListBinaryResponse GetUserListBinary(GetUserListBinaryRequest GetUserListBinaryRequest) {
            ZALMEZO_GetUserListBinaryRequestMessage inValue = new ZALMEZO_GetUserListBinaryRequestMessage();
            inValue.GetUserListBinaryRequest = GetUserListBinaryRequest;
            ZALMEZO_GetUserListBinaryResponseMessage retVal = ((EFaturaZALMEZOPort)(this)).GetUserListBinary(inValue);
            return retVal.GetUserListBinaryResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALMEZO_CheckUserResponse EFaturaZALMEZOPort.CheckUser(ZALMEZO_CheckUserRequestMessage request) {
            return base.Channel.CheckUser(request);
        }
        
        public GIBUSER[] CheckUser(CheckUserRequest CheckUserRequest) {
            ZALMEZO_CheckUserRequestMessage inValue = new ZALMEZO_CheckUserRequestMessage();
            inValue.CheckUserRequest = CheckUserRequest;
            ZALMEZO_CheckUserResponse retVal = ((EFaturaZALMEZOPort)(this)).CheckUser(inValue);
            return retVal.CheckUserResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALMEZO_GetInvoiceStatusResponseMessage EFaturaZALMEZOPort.GetInvoiceStatus(ZALMEZO_GetInvoiceStatusRequestMessage request) {
            return base.Channel.GetInvoiceStatus(request);
        }
        
        public GetInvoiceStatusResponse GetInvoiceStatus(GetInvoiceStatusRequest GetInvoiceStatusRequest) {
            ZALMEZO_GetInvoiceStatusRequestMessage inValue = new ZALMEZO_GetInvoiceStatusRequestMessage();
            inValue.GetInvoiceStatusRequest = GetInvoiceStatusRequest;
            ZALMEZO_GetInvoiceStatusResponseMessage retVal = ((EFaturaZALMEZOPort)(this)).GetInvoiceStatus(inValue);
            return retVal.GetInvoiceStatusResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALMEZO_PrepareInvoiceResponseResponse EFaturaZALMEZOPort.PrepareInvoiceResponse(ZALMEZO_PrepareInvoiceResponseRequestMessage request) {
            return base.Channel.PrepareInvoiceResponse(request);
        }
        
        public base64Binary[] PrepareInvoiceResponse(PrepareInvoiceResponseRequest PrepareInvoiceResponseRequest) {
            ZALMEZO_PrepareInvoiceResponseRequestMessage inValue = new ZALMEZO_PrepareInvoiceResponseRequestMessage();
            inValue.PrepareInvoiceResponseRequest = PrepareInvoiceResponseRequest;
            ZALMEZO_PrepareInvoiceResponseResponse retVal = ((EFaturaZALMEZOPort)(this)).PrepareInvoiceResponse(inValue);
            return retVal.PrepareInvoiceResponseResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALMEZO_SendInvoiceResponseResponseMessage EFaturaZALMEZOPort.SendInvoiceResponse(ZALMEZO_SendInvoiceResponseRequestMessage request) {
            return base.Channel.SendInvoiceResponse(request);
        }
        
        public SendInvoiceResponseResponse SendInvoiceResponse(SendInvoiceResponseRequest SendInvoiceResponseRequest) {
            ZALMEZO_SendInvoiceResponseRequestMessage inValue = new ZALMEZO_SendInvoiceResponseRequestMessage();
            inValue.SendInvoiceResponseRequest = SendInvoiceResponseRequest;
            ZALMEZO_SendInvoiceResponseResponseMessage retVal = ((EFaturaZALMEZOPort)(this)).SendInvoiceResponse(inValue);
            return retVal.SendInvoiceResponseResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALMEZO_SendInvoiceResponseWithServerSignResponseMessage EFaturaZALMEZOPort.SendInvoiceResponseWithServerSign(ZALMEZO_SendInvoiceResponseWithServerSignRequestMessage request) {
            return base.Channel.SendInvoiceResponseWithServerSign(request);
        }
        
        public SendInvoiceResponseWithServerSignResponse SendInvoiceResponseWithServerSign(SendInvoiceResponseWithServerSignRequest SendInvoiceResponseWithServerSignRequest) {
            ZALMEZO_SendInvoiceResponseWithServerSignRequestMessage inValue = new ZALMEZO_SendInvoiceResponseWithServerSignRequestMessage();
            inValue.SendInvoiceResponseWithServerSignRequest = SendInvoiceResponseWithServerSignRequest;
            ZALMEZO_SendInvoiceResponseWithServerSignResponseMessage retVal = ((EFaturaZALMEZOPort)(this)).SendInvoiceResponseWithServerSign(inValue);
            return retVal.SendInvoiceResponseWithServerSignResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALMEZO_GetEnvelopeResponse EFaturaZALMEZOPort.GetEnvelope(ZALMEZO_GetEnvelopeRequestMessage request) {
            return base.Channel.GetEnvelope(request);
        }
        
        public ENVELOPE[] GetEnvelope(GetEnvelopeRequest GetEnvelopeRequest) {
            ZALMEZO_GetEnvelopeRequestMessage inValue = new ZALMEZO_GetEnvelopeRequestMessage();
            inValue.GetEnvelopeRequest = GetEnvelopeRequest;
            ZALMEZO_GetEnvelopeResponse retVal = ((EFaturaZALMEZOPort)(this)).GetEnvelope(inValue);
            return retVal.GetEnvelopeResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALMEZO_MarkEnvelopeResponseMessage EFaturaZALMEZOPort.MarkEnvelope(ZALMEZO_MarkEnvelopeRequestMessage request) {
            return base.Channel.MarkEnvelope(request);
        }
        
        public MarkEnvelopeResponse MarkEnvelope(MarkEnvelopeRequest MarkEnvelopeRequest) {
            ZALMEZO_MarkEnvelopeRequestMessage inValue = new ZALMEZO_MarkEnvelopeRequestMessage();
            inValue.MarkEnvelopeRequest = MarkEnvelopeRequest;
            ZALMEZO_MarkEnvelopeResponseMessage retVal = ((EFaturaZALMEZOPort)(this)).MarkEnvelope(inValue);
            return retVal.MarkEnvelopeResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALMEZO_GetEnvelopeStatusResponse EFaturaZALMEZOPort.GetEnvelopeStatus(ZALMEZO_GetEnvelopeStatusRequestMessage request) {
            return base.Channel.GetEnvelopeStatus(request);
        }
        
        public ENVELOPE[] GetEnvelopeStatus(GetEnvelopeStatusRequest GetEnvelopeStatusRequest) {
            ZALMEZO_GetEnvelopeStatusRequestMessage inValue = new ZALMEZO_GetEnvelopeStatusRequestMessage();
            inValue.GetEnvelopeStatusRequest = GetEnvelopeStatusRequest;
            ZALMEZO_GetEnvelopeStatusResponse retVal = ((EFaturaZALMEZOPort)(this)).GetEnvelopeStatus(inValue);
            return retVal.GetEnvelopeStatusResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getApplicationResponseResponse EFaturaZALMEZOPort.getApplicationResponse(getApplicationResponseRequest request) {
            return base.Channel.getApplicationResponse(request);
        }
        
        public getAppRespResponseType getApplicationResponse(getAppRespRequestType getAppRespRequest) {
            getApplicationResponseRequest inValue = new getApplicationResponseRequest();
            inValue.getAppRespRequest = getAppRespRequest;
            getApplicationResponseResponse retVal = ((EFaturaZALMEZOPort)(this)).getApplicationResponse(inValue);
            return retVal.getAppRespResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALMEZO_CancelInvoiceResponseMessage EFaturaZALMEZOPort.CancelInvoice(ZALMEZO_CancelInvoiceRequestMessage request) {
            return base.Channel.CancelInvoice(request);
        }
        
        public CancelInvoiceResponse CancelInvoice(CancelInvoiceRequest CancelInvoiceRequest) {
            ZALMEZO_CancelInvoiceRequestMessage inValue = new ZALMEZO_CancelInvoiceRequestMessage();
            inValue.CancelInvoiceRequest = CancelInvoiceRequest;
            ZALMEZO_CancelInvoiceResponseMessage retVal = ((EFaturaZALMEZOPort)(this)).CancelInvoice(inValue);
            return retVal.CancelInvoiceResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALMEZO_GetSessionInfoResponseMessage EFaturaZALMEZOPort.GetSessionInfo(ZALMEZO_GetSessionInfoRequestMessage request) {
            return base.Channel.GetSessionInfo(request);
        }
        
        public GetSessionInfoResponse GetSessionInfo(GetSessionInfoRequest GetSessionInfoRequest) {
            ZALMEZO_GetSessionInfoRequestMessage inValue = new ZALMEZO_GetSessionInfoRequestMessage();
            inValue.GetSessionInfoRequest = GetSessionInfoRequest;
            ZALMEZO_GetSessionInfoResponseMessage retVal = ((EFaturaZALMEZOPort)(this)).GetSessionInfo(inValue);
            return retVal.GetSessionInfoResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALMEZO_EmailInvoiceResponseMessage EFaturaZALMEZOPort.EmailInvoice(ZALMEZO_EmailInvoiceRequestMessage request) {
            return base.Channel.EmailInvoice(request);
        }
        
        public EmailInvoiceResponse EmailInvoice(EmailInvoiceRequest EmailInvoiceRequest) {
            ZALMEZO_EmailInvoiceRequestMessage inValue = new ZALMEZO_EmailInvoiceRequestMessage();
            inValue.EmailInvoiceRequest = EmailInvoiceRequest;
            ZALMEZO_EmailInvoiceResponseMessage retVal = ((EFaturaZALMEZOPort)(this)).EmailInvoice(inValue);
            return retVal.EmailInvoiceResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALMEZO_ArchiveInvoiceResponseMessage EFaturaZALMEZOPort.ArchiveInvoice(ZALMEZO_ArchiveInvoiceRequestMessage request) {
            return base.Channel.ArchiveInvoice(request);
        }
        
        public ArchiveInvoiceResponse ArchiveInvoice(ArchiveInvoiceRequest ArchiveInvoiceRequest) {
            ZALMEZO_ArchiveInvoiceRequestMessage inValue = new ZALMEZO_ArchiveInvoiceRequestMessage();
            inValue.ArchiveInvoiceRequest = ArchiveInvoiceRequest;
            ZALMEZO_ArchiveInvoiceResponseMessage retVal = ((EFaturaZALMEZOPort)(this)).ArchiveInvoice(inValue);
            return retVal.ArchiveInvoiceResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALMEZO_CheckCounterResponse EFaturaZALMEZOPort.CheckCounter(ZALMEZO_CheckCounterRequestMessage request) {
            return base.Channel.CheckCounter(request);
        }
        
        public CheckCounterResponse CheckCounter(CheckCounterRequest CheckCounterRequest) {
            ZALMEZO_CheckCounterRequestMessage inValue = new ZALMEZO_CheckCounterRequestMessage();
            inValue.CheckCounterRequest = CheckCounterRequest;
            ZALMEZO_CheckCounterResponse retVal = ((EFaturaZALMEZOPort)(this)).CheckCounter(inValue);
            return retVal.CheckCounterResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALMEZO_GetInvoiceSerialResponseMessage EFaturaZALMEZOPort.GetInvoiceSerial(ZALMEZO_GetInvoiceSerialRequestMessage request) {
            return base.Channel.GetInvoiceSerial(request);
        }
        
        public GetInvoiceSerialResponse GetInvoiceSerial(GetInvoiceSerialRequest GetInvoiceSerialRequest) {
            ZALMEZO_GetInvoiceSerialRequestMessage inValue = new ZALMEZO_GetInvoiceSerialRequestMessage();
            inValue.GetInvoiceSerialRequest = GetInvoiceSerialRequest;
            ZALMEZO_GetInvoiceSerialResponseMessage retVal = ((EFaturaZALMEZOPort)(this)).GetInvoiceSerial(inValue);
            return retVal.GetInvoiceSerialResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZALMEZO_GetInvoiceResponseDateResponseMessage EFaturaZALMEZOPort.GetInvoiceResponseDate(ZALMEZO_GetInvoiceResponseDateRequestMessage request) {
            return base.Channel.GetInvoiceResponseDate(request);
        }
        
        public GetInvoiceResponseDateResponse GetInvoiceResponseDate(GetInvoiceResponseDateRequest GetInvoiceResponseDateRequest) {
            ZALMEZO_GetInvoiceResponseDateRequestMessage inValue = new ZALMEZO_GetInvoiceResponseDateRequestMessage();
            inValue.GetInvoiceResponseDateRequest = GetInvoiceResponseDateRequest;
            ZALMEZO_GetInvoiceResponseDateResponseMessage retVal = ((EFaturaZALMEZOPort)(this)).GetInvoiceResponseDate(inValue);
            return retVal.GetInvoiceResponseDateResponse;
        }
    }
}
