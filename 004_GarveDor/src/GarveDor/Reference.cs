namespace GarveDor {
    
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetDocumentResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public byte[] GetDocumentResult;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int ErrCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string ErrMsg;
        
        public GetDocumentResponseBody() {
        }
        
        public GetDocumentResponseBody(byte[] GetDocumentResult, int ErrCode, string ErrMsg) {
            this.GetDocumentResult = GetDocumentResult;
            this.ErrCode = ErrCode;
            this.ErrMsg = ErrMsg;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PutnoClient : System.ServiceModel.ClientBase<IPutno>, IPutno {
        
        public PutnoClient() {
        }
        
        public PutnoClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PutnoClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PutnoClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PutnoClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getDokumentiResponse GarveDor.IPutno.getDokumenti(getDokumentiRequest request) {
            return base.Channel.getDokumenti(request);
        }
        
        public tempuri.org.Dokument[] getDokumenti(string guid, ref string ErrMsg, string korisnickoime, string lozinka) {
            getDokumentiRequest inValue = new getDokumentiRequest();
            inValue.Body = new getDokumentiRequestBody();
            inValue.Body.guid = guid;
            inValue.Body.ErrMsg = ErrMsg;
            inValue.Body.korisnickoime = korisnickoime;
            inValue.Body.lozinka = lozinka;
            getDokumentiResponse retVal = ((GarveDor.IPutno)(this)).getDokumenti(inValue);
            ErrMsg = retVal.Body.ErrMsg;
            return retVal.Body.getDokumentiResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getDokumentiResponse> GarveDor.IPutno.getDokumentiAsync(getDokumentiRequest request) {
            return base.Channel.getDokumentiAsync(request);
        }
        
        public System.Threading.Tasks.Task<getDokumentiResponse> getDokumentiAsync(string guid, string ErrMsg, string korisnickoime, string lozinka) {
            getDokumentiRequest inValue = new getDokumentiRequest();
            inValue.Body = new getDokumentiRequestBody();
            inValue.Body.guid = guid;
            inValue.Body.ErrMsg = ErrMsg;
            inValue.Body.korisnickoime = korisnickoime;
            inValue.Body.lozinka = lozinka;
            return ((GarveDor.IPutno)(this)).getDokumentiAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getPolicaResponse GarveDor.IPutno.getPolica(getPolicaRequest request) {
            return base.Channel.getPolica(request);
        }
        
        public string getPolica(tempuri.org.Izracun izracun, tempuri.org.Ugovaratelj ugovaratelj, tempuri.org.Osiguranik[] osiguranici, bool samoizracun, ref string ErrMsg, ref string guid, string korisnickoime, string lozinka) {
            getPolicaRequest inValue = new getPolicaRequest();
            inValue.Body = new getPolicaRequestBody();
            inValue.Body.izracun = izracun;
            inValue.Body.ugovaratelj = ugovaratelj;
            inValue.Body.osiguranici = osiguranici;
            inValue.Body.samoizracun = samoizracun;
            inValue.Body.ErrMsg = ErrMsg;
            inValue.Body.guid = guid;
            inValue.Body.korisnickoime = korisnickoime;
            inValue.Body.lozinka = lozinka;
            getPolicaResponse retVal = ((GarveDor.IPutno)(this)).getPolica(inValue);
            ErrMsg = retVal.Body.ErrMsg;
            guid = retVal.Body.guid;
            return retVal.Body.getPolicaResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getPolicaResponse> GarveDor.IPutno.getPolicaAsync(getPolicaRequest request) {
            return base.Channel.getPolicaAsync(request);
        }
        
        public System.Threading.Tasks.Task<getPolicaResponse> getPolicaAsync(tempuri.org.Izracun izracun, tempuri.org.Ugovaratelj ugovaratelj, tempuri.org.Osiguranik[] osiguranici, bool samoizracun, string ErrMsg, string guid, string korisnickoime, string lozinka) {
            getPolicaRequest inValue = new getPolicaRequest();
            inValue.Body = new getPolicaRequestBody();
            inValue.Body.izracun = izracun;
            inValue.Body.ugovaratelj = ugovaratelj;
            inValue.Body.osiguranici = osiguranici;
            inValue.Body.samoizracun = samoizracun;
            inValue.Body.ErrMsg = ErrMsg;
            inValue.Body.guid = guid;
            inValue.Body.korisnickoime = korisnickoime;
            inValue.Body.lozinka = lozinka;
            return ((GarveDor.IPutno)(this)).getPolicaAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getCijenaResponse GarveDor.IPutno.getCijena(getCijenaRequest request) {
            return base.Channel.getCijena(request);
        }
        
        public decimal getCijena(tempuri.org.Izracun izracun, ref string ErrMsg, string korisnickoime, string lozinka) {
            getCijenaRequest inValue = new getCijenaRequest();
            inValue.Body = new getCijenaRequestBody();
            inValue.Body.izracun = izracun;
            inValue.Body.ErrMsg = ErrMsg;
            inValue.Body.korisnickoime = korisnickoime;
            inValue.Body.lozinka = lozinka;
            getCijenaResponse retVal = ((GarveDor.IPutno)(this)).getCijena(inValue);
            ErrMsg = retVal.Body.ErrMsg;
            return retVal.Body.getCijenaResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getCijenaResponse> GarveDor.IPutno.getCijenaAsync(getCijenaRequest request) {
            return base.Channel.getCijenaAsync(request);
        }
        
        public System.Threading.Tasks.Task<getCijenaResponse> getCijenaAsync(tempuri.org.Izracun izracun, string ErrMsg, string korisnickoime, string lozinka) {
            getCijenaRequest inValue = new getCijenaRequest();
            inValue.Body = new getCijenaRequestBody();
            inValue.Body.izracun = izracun;
            inValue.Body.ErrMsg = ErrMsg;
            inValue.Body.korisnickoime = korisnickoime;
            inValue.Body.lozinka = lozinka;
            return ((GarveDor.IPutno)(this)).getCijenaAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetContextsResponse GarveDor.IPutno.GetContexts(GetContextsRequest request) {
            return base.Channel.GetContexts(request);
        }
        
        public tempuri.org.Contexts GetContexts() {
            GetContextsRequest inValue = new GetContextsRequest();
            inValue.Body = new GetContextsRequestBody();
            GetContextsResponse retVal = ((GarveDor.IPutno)(this)).GetContexts(inValue);
            return retVal.Body.GetContextsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetContextsResponse> GarveDor.IPutno.GetContextsAsync(GetContextsRequest request) {
            return base.Channel.GetContextsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetContextsResponse> GetContextsAsync() {
            GetContextsRequest inValue = new GetContextsRequest();
            inValue.Body = new GetContextsRequestBody();
            return ((GarveDor.IPutno)(this)).GetContextsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPackagesResponse GarveDor.IPutno.GetPackages(GetPackagesRequest request) {
            return base.Channel.GetPackages(request);
        }
        
        public tempuri.org.GenericList[] GetPackages(string Context, string Destination, ref int ErrCode, ref string ErrMsg, string Signature) {
            GetPackagesRequest inValue = new GetPackagesRequest();
            inValue.Body = new GetPackagesRequestBody();
            inValue.Body.Context = Context;
            inValue.Body.Destination = Destination;
            inValue.Body.ErrCode = ErrCode;
            inValue.Body.ErrMsg = ErrMsg;
            inValue.Body.Signature = Signature;
            GetPackagesResponse retVal = ((GarveDor.IPutno)(this)).GetPackages(inValue);
            ErrCode = retVal.Body.ErrCode;
            ErrMsg = retVal.Body.ErrMsg;
            return retVal.Body.GetPackagesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetPackagesResponse> GarveDor.IPutno.GetPackagesAsync(GetPackagesRequest request) {
            return base.Channel.GetPackagesAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetPackagesResponse> GetPackagesAsync(string Context, string Destination, int ErrCode, string ErrMsg, string Signature) {
            GetPackagesRequest inValue = new GetPackagesRequest();
            inValue.Body = new GetPackagesRequestBody();
            inValue.Body.Context = Context;
            inValue.Body.Destination = Destination;
            inValue.Body.ErrCode = ErrCode;
            inValue.Body.ErrMsg = ErrMsg;
            inValue.Body.Signature = Signature;
            return ((GarveDor.IPutno)(this)).GetPackagesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalculateAndSaveResponse GarveDor.IPutno.CalculateAndSave(CalculateAndSaveRequest request) {
            return base.Channel.CalculateAndSave(request);
        }
        
        public tempuri.org.Traveler[] CalculateAndSave(tempuri.org.Traveler[] EntryList, string SalePlaceCode, ref int ErrCode, ref string ErrMsg, string Signature) {
            CalculateAndSaveRequest inValue = new CalculateAndSaveRequest();
            inValue.Body = new CalculateAndSaveRequestBody();
            inValue.Body.EntryList = EntryList;
            inValue.Body.SalePlaceCode = SalePlaceCode;
            inValue.Body.ErrCode = ErrCode;
            inValue.Body.ErrMsg = ErrMsg;
            inValue.Body.Signature = Signature;
            CalculateAndSaveResponse retVal = ((GarveDor.IPutno)(this)).CalculateAndSave(inValue);
            ErrCode = retVal.Body.ErrCode;
            ErrMsg = retVal.Body.ErrMsg;
            return retVal.Body.CalculateAndSaveResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CalculateAndSaveResponse> GarveDor.IPutno.CalculateAndSaveAsync(CalculateAndSaveRequest request) {
            return base.Channel.CalculateAndSaveAsync(request);
        }
        
        public System.Threading.Tasks.Task<CalculateAndSaveResponse> CalculateAndSaveAsync(tempuri.org.Traveler[] EntryList, string SalePlaceCode, int ErrCode, string ErrMsg, string Signature) {
            CalculateAndSaveRequest inValue = new CalculateAndSaveRequest();
            inValue.Body = new CalculateAndSaveRequestBody();
            inValue.Body.EntryList = EntryList;
            inValue.Body.SalePlaceCode = SalePlaceCode;
            inValue.Body.ErrCode = ErrCode;
            inValue.Body.ErrMsg = ErrMsg;
            inValue.Body.Signature = Signature;
            return ((GarveDor.IPutno)(this)).CalculateAndSaveAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetReservationResponse GarveDor.IPutno.GetReservation(GetReservationRequest request) {
            return base.Channel.GetReservation(request);
        }
        
        public tempuri.org.Traveler[] GetReservation(int InsuranceId, ref int ErrCode, ref string ErrMsg, string Signature) {
            GetReservationRequest inValue = new GetReservationRequest();
            inValue.Body = new GetReservationRequestBody();
            inValue.Body.InsuranceId = InsuranceId;
            inValue.Body.ErrCode = ErrCode;
            inValue.Body.ErrMsg = ErrMsg;
            inValue.Body.Signature = Signature;
            GetReservationResponse retVal = ((GarveDor.IPutno)(this)).GetReservation(inValue);
            ErrCode = retVal.Body.ErrCode;
            ErrMsg = retVal.Body.ErrMsg;
            return retVal.Body.GetReservationResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetReservationResponse> GarveDor.IPutno.GetReservationAsync(GetReservationRequest request) {
            return base.Channel.GetReservationAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetReservationResponse> GetReservationAsync(int InsuranceId, int ErrCode, string ErrMsg, string Signature) {
            GetReservationRequest inValue = new GetReservationRequest();
            inValue.Body = new GetReservationRequestBody();
            inValue.Body.InsuranceId = InsuranceId;
            inValue.Body.ErrCode = ErrCode;
            inValue.Body.ErrMsg = ErrMsg;
            inValue.Body.Signature = Signature;
            return ((GarveDor.IPutno)(this)).GetReservationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreatePolicyResponse GarveDor.IPutno.CreatePolicy(CreatePolicyRequest request) {
            return base.Channel.CreatePolicy(request);
        }
        
        public string CreatePolicy(int InsuranceId, ref int ErrCode, ref string ErrMsg, string Signature) {
            CreatePolicyRequest inValue = new CreatePolicyRequest();
            inValue.Body = new CreatePolicyRequestBody();
            inValue.Body.InsuranceId = InsuranceId;
            inValue.Body.ErrCode = ErrCode;
            inValue.Body.ErrMsg = ErrMsg;
            inValue.Body.Signature = Signature;
            CreatePolicyResponse retVal = ((GarveDor.IPutno)(this)).CreatePolicy(inValue);
            ErrCode = retVal.Body.ErrCode;
            ErrMsg = retVal.Body.ErrMsg;
            return retVal.Body.CreatePolicyResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreatePolicyResponse> GarveDor.IPutno.CreatePolicyAsync(CreatePolicyRequest request) {
            return base.Channel.CreatePolicyAsync(request);
        }
        
        public System.Threading.Tasks.Task<CreatePolicyResponse> CreatePolicyAsync(int InsuranceId, int ErrCode, string ErrMsg, string Signature) {
            CreatePolicyRequest inValue = new CreatePolicyRequest();
            inValue.Body = new CreatePolicyRequestBody();
            inValue.Body.InsuranceId = InsuranceId;
            inValue.Body.ErrCode = ErrCode;
            inValue.Body.ErrMsg = ErrMsg;
            inValue.Body.Signature = Signature;
            return ((GarveDor.IPutno)(this)).CreatePolicyAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDocumentListResponse GarveDor.IPutno.GetDocumentList(GetDocumentListRequest request) {
            return base.Channel.GetDocumentList(request);
        }
        
        public tempuri.org.GenericList[] GetDocumentList(int InsuranceId, ref int ErrCode, ref string ErrMsg, string Signature) {
            GetDocumentListRequest inValue = new GetDocumentListRequest();
            inValue.Body = new GetDocumentListRequestBody();
            inValue.Body.InsuranceId = InsuranceId;
            inValue.Body.ErrCode = ErrCode;
            inValue.Body.ErrMsg = ErrMsg;
            inValue.Body.Signature = Signature;
            GetDocumentListResponse retVal = ((GarveDor.IPutno)(this)).GetDocumentList(inValue);
            ErrCode = retVal.Body.ErrCode;
            ErrMsg = retVal.Body.ErrMsg;
            return retVal.Body.GetDocumentListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDocumentListResponse> GarveDor.IPutno.GetDocumentListAsync(GetDocumentListRequest request) {
            return base.Channel.GetDocumentListAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDocumentListResponse> GetDocumentListAsync(int InsuranceId, int ErrCode, string ErrMsg, string Signature) {
            GetDocumentListRequest inValue = new GetDocumentListRequest();
            inValue.Body = new GetDocumentListRequestBody();
            inValue.Body.InsuranceId = InsuranceId;
            inValue.Body.ErrCode = ErrCode;
            inValue.Body.ErrMsg = ErrMsg;
            inValue.Body.Signature = Signature;
            return ((GarveDor.IPutno)(this)).GetDocumentListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDocumentResponse GarveDor.IPutno.GetDocument(GetDocumentRequest request) {
            return base.Channel.GetDocument(request);
        }
        
        public byte[] GetDocument(int InsuranceId, string Name, ref int ErrCode, ref string ErrMsg, string Signature) {
            GetDocumentRequest inValue = new GetDocumentRequest();
            inValue.Body = new GetDocumentRequestBody();
            inValue.Body.InsuranceId = InsuranceId;
            inValue.Body.Name = Name;
            inValue.Body.ErrCode = ErrCode;
            inValue.Body.ErrMsg = ErrMsg;
            inValue.Body.Signature = Signature;
            GetDocumentResponse retVal = ((GarveDor.IPutno)(this)).GetDocument(inValue);
            ErrCode = retVal.Body.ErrCode;
            ErrMsg = retVal.Body.ErrMsg;
            return retVal.Body.GetDocumentResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDocumentResponse> GarveDor.IPutno.GetDocumentAsync(GetDocumentRequest request) {
            return base.Channel.GetDocumentAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDocumentResponse> GetDocumentAsync(int InsuranceId, string Name, int ErrCode, string ErrMsg, string Signature) {
            GetDocumentRequest inValue = new GetDocumentRequest();
            inValue.Body = new GetDocumentRequestBody();
            inValue.Body.InsuranceId = InsuranceId;
            inValue.Body.Name = Name;
            inValue.Body.ErrCode = ErrCode;
            inValue.Body.ErrMsg = ErrMsg;
            inValue.Body.Signature = Signature;
            return ((GarveDor.IPutno)(this)).GetDocumentAsync(inValue);
        }
    }
}
