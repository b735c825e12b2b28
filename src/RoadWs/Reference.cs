#pragma warning disable 1591

namespace CalneVio.RoadWs {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetZipFile", WrapperNamespace="http://www.roadservice.example/", IsWrapped=true)]
    public partial class GetZipFileRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.roadservice.example/", Order=0)]
        public string UserName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.roadservice.example/", Order=1)]
        public string Password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.roadservice.example/", Order=2)]
        public string UserCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.roadservice.example/", Order=3)]
        public string ZipFileName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.roadservice.example/", Order=4)]
        public string CallCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.roadservice.example/", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ZipWithArray;
        
        public GetZipFileRequest() {
        }
        
        public GetZipFileRequest(string UserName, string Password, string UserCode, string ZipFileName, string CallCode, byte[] ZipWithArray) {
            this.UserName = UserName;
            this.Password = Password;
            this.UserCode = UserCode;
            this.ZipFileName = ZipFileName;
            this.CallCode = CallCode;
            this.ZipWithArray = ZipWithArray;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetZipFileResponse", WrapperNamespace="http://www.roadservice.example/", IsWrapped=true)]
    public partial class GetZipFileResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.roadservice.example/", Order=0)]
        public string GetZipFileResult;
        
        public GetZipFileResponse() {
        }
        
        public GetZipFileResponse(string GetZipFileResult) {
            this.GetZipFileResult = GetZipFileResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class Service1SoapClient : System.ServiceModel.ClientBase<Service1Soap>, Service1Soap {
        
        /// <remarks/>
        public Service1SoapClient() {
        }
        
        /// <remarks/>
        public Service1SoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public Service1SoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public Service1SoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public Service1SoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        public void TestConnection(string UserCode) {
            base.Channel.TestConnection(UserCode);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task TestConnectionAsync(string UserCode) {
            return base.Channel.TestConnectionAsync(UserCode);
        }
        
        /// <remarks/>
        public void FirstInsertNewMainCall(string UserName, string Password, string UserCode, string CarPlates, string TypeOfCall, string AccidentDate, string LocationPrefecture, string LocationCity, string LocationArea, string LocationAddress, string DestinationPrefecture, string DestinationCity, string DestinationArea, string DestinationAddress, string DriversName, string DriversMobile, string NoOfPassengers, string DamageNotes, string CallComments, string InsuranceCompany, string MasterPolicy, string CustomerDescription, string Factory, string Model, string Color, string Usage, string EdraNomos, string OwnDamage) {
            base.Channel.FirstInsertNewMainCall(UserName, Password, UserCode, CarPlates, TypeOfCall, AccidentDate, LocationPrefecture, LocationCity, LocationArea, LocationAddress, DestinationPrefecture, DestinationCity, DestinationArea, DestinationAddress, DriversName, DriversMobile, NoOfPassengers, DamageNotes, CallComments, InsuranceCompany, MasterPolicy, CustomerDescription, Factory, Model, Color, Usage, EdraNomos, OwnDamage);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task FirstInsertNewMainCallAsync(string UserName, string Password, string UserCode, string CarPlates, string TypeOfCall, string AccidentDate, string LocationPrefecture, string LocationCity, string LocationArea, string LocationAddress, string DestinationPrefecture, string DestinationCity, string DestinationArea, string DestinationAddress, string DriversName, string DriversMobile, string NoOfPassengers, string DamageNotes, string CallComments, string InsuranceCompany, string MasterPolicy, string CustomerDescription, string Factory, string Model, string Color, string Usage, string EdraNomos, string OwnDamage) {
            return base.Channel.FirstInsertNewMainCallAsync(UserName, Password, UserCode, CarPlates, TypeOfCall, AccidentDate, LocationPrefecture, LocationCity, LocationArea, LocationAddress, DestinationPrefecture, DestinationCity, DestinationArea, DestinationAddress, DriversName, DriversMobile, NoOfPassengers, DamageNotes, CallComments, InsuranceCompany, MasterPolicy, CustomerDescription, Factory, Model, Color, Usage, EdraNomos, OwnDamage);
        }
        
        /// <remarks/>
        public void SecondInsertCallCares(string UserName, string Password, string UserCode, string CallCode, string OurCarPlates, string OtherPlates, string DriversName, string DriversTelephone, string DriversInsurance, string DriversAccidentCare, string AccidentCareTel, string Injury, string Blame) {
            base.Channel.SecondInsertCallCares(UserName, Password, UserCode, CallCode, OurCarPlates, OtherPlates, DriversName, DriversTelephone, DriversInsurance, DriversAccidentCare, AccidentCareTel, Injury, Blame);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task SecondInsertCallCaresAsync(string UserName, string Password, string UserCode, string CallCode, string OurCarPlates, string OtherPlates, string DriversName, string DriversTelephone, string DriversInsurance, string DriversAccidentCare, string AccidentCareTel, string Injury, string Blame) {
            return base.Channel.SecondInsertCallCaresAsync(UserName, Password, UserCode, CallCode, OurCarPlates, OtherPlates, DriversName, DriversTelephone, DriversInsurance, DriversAccidentCare, AccidentCareTel, Injury, Blame);
        }
        
        /// <remarks/>
        public void CancelCall(string UserName, string Password, string UserCode, string CallCode, string CancelNotes) {
            base.Channel.CancelCall(UserName, Password, UserCode, CallCode, CancelNotes);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task CancelCallAsync(string UserName, string Password, string UserCode, string CallCode, string CancelNotes) {
            return base.Channel.CancelCallAsync(UserName, Password, UserCode, CallCode, CancelNotes);
        }
        
        /// <remarks/>
        public string GeneralTableRoad(string UserName, string Password, string UserCode, string SQlCode) {
            return base.Channel.GeneralTableRoad(UserName, Password, UserCode, SQlCode);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<string> GeneralTableRoadAsync(string UserName, string Password, string UserCode, string SQlCode) {
            return base.Channel.GeneralTableRoadAsync(UserName, Password, UserCode, SQlCode);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetZipFileResponse Service1Soap.GetZipFile(GetZipFileRequest request) {
            return base.Channel.GetZipFile(request);
        }
        
        /// <remarks/>
        public string GetZipFile(string UserName, string Password, string UserCode, string ZipFileName, string CallCode, byte[] ZipWithArray) {
            GetZipFileRequest inValue = new GetZipFileRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.UserCode = UserCode;
            inValue.ZipFileName = ZipFileName;
            inValue.CallCode = CallCode;
            inValue.ZipWithArray = ZipWithArray;
            GetZipFileResponse retVal = ((Service1Soap)(this)).GetZipFile(inValue);
            return retVal.GetZipFileResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetZipFileResponse> Service1Soap.GetZipFileAsync(GetZipFileRequest request) {
            return base.Channel.GetZipFileAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetZipFileResponse> GetZipFileAsync(string UserName, string Password, string UserCode, string ZipFileName, string CallCode, byte[] ZipWithArray) {
            GetZipFileRequest inValue = new GetZipFileRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.UserCode = UserCode;
            inValue.ZipFileName = ZipFileName;
            inValue.CallCode = CallCode;
            inValue.ZipWithArray = ZipWithArray;
            return ((Service1Soap)(this)).GetZipFileAsync(inValue);
        }
        
        /// <remarks/>
        public string GeneralTableIw(string UserName, string Password, string UserCode, string SQlCode) {
            return base.Channel.GeneralTableIw(UserName, Password, UserCode, SQlCode);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<string> GeneralTableIwAsync(string UserName, string Password, string UserCode, string SQlCode) {
            return base.Channel.GeneralTableIwAsync(UserName, Password, UserCode, SQlCode);
        }
    }
}
#pragma warning restore 1591
