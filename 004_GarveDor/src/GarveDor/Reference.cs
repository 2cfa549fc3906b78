namespace GarveDor {
    
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getDokumentiRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getDokumenti", Namespace="http://tempuri.org/", Order=0)]
        public GarveDor.getDokumentiRequestBody Body;
        
        public getDokumentiRequest() {
        }
        
        public getDokumentiRequest(GarveDor.getDokumentiRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class getDokumentiRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string guid;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string ErrMsg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string korisnickoime;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string lozinka;
        
        public getDokumentiRequestBody() {
        }
        
        public getDokumentiRequestBody(string guid, string ErrMsg, string korisnickoime, string lozinka) {
            this.guid = guid;
            this.ErrMsg = ErrMsg;
            this.korisnickoime = korisnickoime;
            this.lozinka = lozinka;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getDokumentiResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getDokumentiResponse", Namespace="http://tempuri.org/", Order=0)]
        public GarveDor.getDokumentiResponseBody Body;
        
        public getDokumentiResponse() {
        }
        
        public getDokumentiResponse(GarveDor.getDokumentiResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class getDokumentiResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public tempuri.org.Dokument[] getDokumentiResult;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string ErrMsg;
        
        public getDokumentiResponseBody() {
        }
        
        public getDokumentiResponseBody(tempuri.org.Dokument[] getDokumentiResult, string ErrMsg) {
            this.getDokumentiResult = getDokumentiResult;
            this.ErrMsg = ErrMsg;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getPolicaRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getPolica", Namespace="http://tempuri.org/", Order=0)]
        public GarveDor.getPolicaRequestBody Body;
        
        public getPolicaRequest() {
        }
        
        public getPolicaRequest(GarveDor.getPolicaRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class getPolicaRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public tempuri.org.Izracun izracun;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public tempuri.org.Ugovaratelj ugovaratelj;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public tempuri.org.Osiguranik[] osiguranici;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public bool samoizracun;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string ErrMsg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string guid;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string korisnickoime;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string lozinka;
        
        public getPolicaRequestBody() {
        }
        
        public getPolicaRequestBody(tempuri.org.Izracun izracun, tempuri.org.Ugovaratelj ugovaratelj, tempuri.org.Osiguranik[] osiguranici, bool samoizracun, string ErrMsg, string guid, string korisnickoime, string lozinka) {
            this.izracun = izracun;
            this.ugovaratelj = ugovaratelj;
            this.osiguranici = osiguranici;
            this.samoizracun = samoizracun;
            this.ErrMsg = ErrMsg;
            this.guid = guid;
            this.korisnickoime = korisnickoime;
            this.lozinka = lozinka;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getPolicaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getPolicaResponse", Namespace="http://tempuri.org/", Order=0)]
        public GarveDor.getPolicaResponseBody Body;
        
        public getPolicaResponse() {
        }
        
        public getPolicaResponse(GarveDor.getPolicaResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class getPolicaResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string getPolicaResult;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string ErrMsg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string guid;
        
        public getPolicaResponseBody() {
        }
        
        public getPolicaResponseBody(string getPolicaResult, string ErrMsg, string guid) {
            this.getPolicaResult = getPolicaResult;
            this.ErrMsg = ErrMsg;
            this.guid = guid;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getCijenaRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getCijena", Namespace="http://tempuri.org/", Order=0)]
        public GarveDor.getCijenaRequestBody Body;
        
        public getCijenaRequest() {
        }
        
        public getCijenaRequest(GarveDor.getCijenaRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class getCijenaRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public tempuri.org.Izracun izracun;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string ErrMsg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string korisnickoime;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string lozinka;
        
        public getCijenaRequestBody() {
        }
        
        public getCijenaRequestBody(tempuri.org.Izracun izracun, string ErrMsg, string korisnickoime, string lozinka) {
            this.izracun = izracun;
            this.ErrMsg = ErrMsg;
            this.korisnickoime = korisnickoime;
            this.lozinka = lozinka;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getCijenaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getCijenaResponse", Namespace="http://tempuri.org/", Order=0)]
        public GarveDor.getCijenaResponseBody Body;
        
        public getCijenaResponse() {
        }
        
        public getCijenaResponse(GarveDor.getCijenaResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class getCijenaResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public decimal getCijenaResult;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string ErrMsg;
        
        public getCijenaResponseBody() {
        }
        
        public getCijenaResponseBody(decimal getCijenaResult, string ErrMsg) {
            this.getCijenaResult = getCijenaResult;
            this.ErrMsg = ErrMsg;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetContextsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetContexts", Namespace="http://tempuri.org/", Order=0)]
        public GarveDor.GetContextsRequestBody Body;
        
        public GetContextsRequest() {
        }
        
        public GetContextsRequest(GarveDor.GetContextsRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetContextsRequestBody {
        
        public GetContextsRequestBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetContextsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetContextsResponse", Namespace="http://tempuri.org/", Order=0)]
        public GarveDor.GetContextsResponseBody Body;
        
        public GetContextsResponse() {
        }
        
        public GetContextsResponse(GarveDor.GetContextsResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetContextsResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public tempuri.org.Contexts GetContextsResult;
        
        public GetContextsResponseBody() {
        }
        
        public GetContextsResponseBody(tempuri.org.Contexts GetContextsResult) {
            this.GetContextsResult = GetContextsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetPackagesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPackages", Namespace="http://tempuri.org/", Order=0)]
        public GarveDor.GetPackagesRequestBody Body;
        
        public GetPackagesRequest() {
        }
        
        public GetPackagesRequest(GarveDor.GetPackagesRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetPackagesRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Context;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Destination;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int ErrCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string ErrMsg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Signature;
        
        public GetPackagesRequestBody() {
        }
        
        public GetPackagesRequestBody(string Context, string Destination, int ErrCode, string ErrMsg, string Signature) {
            this.Context = Context;
            this.Destination = Destination;
            this.ErrCode = ErrCode;
            this.ErrMsg = ErrMsg;
            this.Signature = Signature;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetPackagesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPackagesResponse", Namespace="http://tempuri.org/", Order=0)]
        public GarveDor.GetPackagesResponseBody Body;
        
        public GetPackagesResponse() {
        }
        
        public GetPackagesResponse(GarveDor.GetPackagesResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetPackagesResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public tempuri.org.GenericList[] GetPackagesResult;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int ErrCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string ErrMsg;
        
        public GetPackagesResponseBody() {
        }
        
        public GetPackagesResponseBody(tempuri.org.GenericList[] GetPackagesResult, int ErrCode, string ErrMsg) {
            this.GetPackagesResult = GetPackagesResult;
            this.ErrCode = ErrCode;
            this.ErrMsg = ErrMsg;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CalculateAndSaveRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CalculateAndSave", Namespace="http://tempuri.org/", Order=0)]
        public GarveDor.CalculateAndSaveRequestBody Body;
        
        public CalculateAndSaveRequest() {
        }
        
        public CalculateAndSaveRequest(GarveDor.CalculateAndSaveRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class CalculateAndSaveRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public tempuri.org.Traveler[] EntryList;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string SalePlaceCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int ErrCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string ErrMsg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Signature;
        
        public CalculateAndSaveRequestBody() {
        }
        
        public CalculateAndSaveRequestBody(tempuri.org.Traveler[] EntryList, string SalePlaceCode, int ErrCode, string ErrMsg, string Signature) {
            this.EntryList = EntryList;
            this.SalePlaceCode = SalePlaceCode;
            this.ErrCode = ErrCode;
            this.ErrMsg = ErrMsg;
            this.Signature = Signature;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CalculateAndSaveResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CalculateAndSaveResponse", Namespace="http://tempuri.org/", Order=0)]
        public GarveDor.CalculateAndSaveResponseBody Body;
        
        public CalculateAndSaveResponse() {
        }
        
        public CalculateAndSaveResponse(GarveDor.CalculateAndSaveResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class CalculateAndSaveResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public tempuri.org.Traveler[] CalculateAndSaveResult;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int ErrCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string ErrMsg;
        
        public CalculateAndSaveResponseBody() {
        }
        
        public CalculateAndSaveResponseBody(tempuri.org.Traveler[] CalculateAndSaveResult, int ErrCode, string ErrMsg) {
            this.CalculateAndSaveResult = CalculateAndSaveResult;
            this.ErrCode = ErrCode;
            this.ErrMsg = ErrMsg;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetReservationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetReservation", Namespace="http://tempuri.org/", Order=0)]
        public GarveDor.GetReservationRequestBody Body;
        
        public GetReservationRequest() {
        }
        
        public GetReservationRequest(GarveDor.GetReservationRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetReservationRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int InsuranceId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int ErrCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string ErrMsg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Signature;
        
        public GetReservationRequestBody() {
        }
        
        public GetReservationRequestBody(int InsuranceId, int ErrCode, string ErrMsg, string Signature) {
            this.InsuranceId = InsuranceId;
            this.ErrCode = ErrCode;
            this.ErrMsg = ErrMsg;
            this.Signature = Signature;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetReservationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetReservationResponse", Namespace="http://tempuri.org/", Order=0)]
        public GarveDor.GetReservationResponseBody Body;
        
        public GetReservationResponse() {
        }
        
        public GetReservationResponse(GarveDor.GetReservationResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetReservationResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public tempuri.org.Traveler[] GetReservationResult;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int ErrCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string ErrMsg;
        
        public GetReservationResponseBody() {
        }
        
        public GetReservationResponseBody(tempuri.org.Traveler[] GetReservationResult, int ErrCode, string ErrMsg) {
            this.GetReservationResult = GetReservationResult;
            this.ErrCode = ErrCode;
            this.ErrMsg = ErrMsg;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CreatePolicyRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreatePolicy", Namespace="http://tempuri.org/", Order=0)]
        public GarveDor.CreatePolicyRequestBody Body;
        
        public CreatePolicyRequest() {
        }
        
        public CreatePolicyRequest(GarveDor.CreatePolicyRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class CreatePolicyRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int InsuranceId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int ErrCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string ErrMsg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Signature;
        
        public CreatePolicyRequestBody() {
        }
        
        public CreatePolicyRequestBody(int InsuranceId, int ErrCode, string ErrMsg, string Signature) {
            this.InsuranceId = InsuranceId;
            this.ErrCode = ErrCode;
            this.ErrMsg = ErrMsg;
            this.Signature = Signature;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CreatePolicyResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreatePolicyResponse", Namespace="http://tempuri.org/", Order=0)]
        public GarveDor.CreatePolicyResponseBody Body;
        
        public CreatePolicyResponse() {
        }
        
        public CreatePolicyResponse(GarveDor.CreatePolicyResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class CreatePolicyResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string CreatePolicyResult;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int ErrCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string ErrMsg;
        
        public CreatePolicyResponseBody() {
        }
        
        public CreatePolicyResponseBody(string CreatePolicyResult, int ErrCode, string ErrMsg) {
            this.CreatePolicyResult = CreatePolicyResult;
            this.ErrCode = ErrCode;
            this.ErrMsg = ErrMsg;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDocumentListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDocumentList", Namespace="http://tempuri.org/", Order=0)]
        public GarveDor.GetDocumentListRequestBody Body;
        
        public GetDocumentListRequest() {
        }
        
        public GetDocumentListRequest(GarveDor.GetDocumentListRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetDocumentListRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int InsuranceId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int ErrCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string ErrMsg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Signature;
        
        public GetDocumentListRequestBody() {
        }
        
        public GetDocumentListRequestBody(int InsuranceId, int ErrCode, string ErrMsg, string Signature) {
            this.InsuranceId = InsuranceId;
            this.ErrCode = ErrCode;
            this.ErrMsg = ErrMsg;
            this.Signature = Signature;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDocumentListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDocumentListResponse", Namespace="http://tempuri.org/", Order=0)]
        public GarveDor.GetDocumentListResponseBody Body;
        
        public GetDocumentListResponse() {
        }
        
        public GetDocumentListResponse(GarveDor.GetDocumentListResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetDocumentListResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public tempuri.org.GenericList[] GetDocumentListResult;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int ErrCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string ErrMsg;
        
        public GetDocumentListResponseBody() {
        }
        
        public GetDocumentListResponseBody(tempuri.org.GenericList[] GetDocumentListResult, int ErrCode, string ErrMsg) {
            this.GetDocumentListResult = GetDocumentListResult;
            this.ErrCode = ErrCode;
            this.ErrMsg = ErrMsg;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDocumentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDocument", Namespace="http://tempuri.org/", Order=0)]
        public GarveDor.GetDocumentRequestBody Body;
        
        public GetDocumentRequest() {
        }
        
        public GetDocumentRequest(GarveDor.GetDocumentRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetDocumentRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int InsuranceId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Name;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int ErrCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string ErrMsg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Signature;
        
        public GetDocumentRequestBody() {
        }
        
        public GetDocumentRequestBody(int InsuranceId, string Name, int ErrCode, string ErrMsg, string Signature) {
            this.InsuranceId = InsuranceId;
            this.Name = Name;
            this.ErrCode = ErrCode;
            this.ErrMsg = ErrMsg;
            this.Signature = Signature;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDocumentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDocumentResponse", Namespace="http://tempuri.org/", Order=0)]
        public GarveDor.GetDocumentResponseBody Body;
        
        public GetDocumentResponse() {
        }
        
        public GetDocumentResponse(GarveDor.GetDocumentResponseBody Body) {
            this.Body = Body;
        }
    }
    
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
