#pragma warning disable 1591

namespace CalneVio.RoadWs {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.towing-partner.example/", ConfigurationName="RoadWs.Service1Soap")]
    public interface Service1Soap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.towing-partner.example/TestConnection", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void TestConnection(string UserCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.towing-partner.example/TestConnection", ReplyAction="*")]
        System.Threading.Tasks.Task TestConnectionAsync(string UserCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.towing-partner.example/FirstInsertNewMainCall", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void FirstInsertNewMainCall(string UserName, string Password, string UserCode, string CarPlates, string TypeOfCall, string AccidentDate, string LocationPrefecture, string LocationCity, string LocationArea, string LocationAddress, string DestinationPrefecture, string DestinationCity, string DestinationArea, string DestinationAddress, string DriversName, string DriversMobile, string NoOfPassengers, string DamageNotes, string CallComments, string InsuranceCompany, string MasterPolicy, string CustomerDescription, string Factory, string Model, string Color, string Usage, string EdraNomos, string OwnDamage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.towing-partner.example/FirstInsertNewMainCall", ReplyAction="*")]
        System.Threading.Tasks.Task FirstInsertNewMainCallAsync(string UserName, string Password, string UserCode, string CarPlates, string TypeOfCall, string AccidentDate, string LocationPrefecture, string LocationCity, string LocationArea, string LocationAddress, string DestinationPrefecture, string DestinationCity, string DestinationArea, string DestinationAddress, string DriversName, string DriversMobile, string NoOfPassengers, string DamageNotes, string CallComments, string InsuranceCompany, string MasterPolicy, string CustomerDescription, string Factory, string Model, string Color, string Usage, string EdraNomos, string OwnDamage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.towing-partner.example/SecondInsertCallCares", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SecondInsertCallCares(string UserName, string Password, string UserCode, string CallCode, string OurCarPlates, string OtherPlates, string DriversName, string DriversTelephone, string DriversInsurance, string DriversAccidentCare, string AccidentCareTel, string Injury, string Blame);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.towing-partner.example/SecondInsertCallCares", ReplyAction="*")]
        System.Threading.Tasks.Task SecondInsertCallCaresAsync(string UserName, string Password, string UserCode, string CallCode, string OurCarPlates, string OtherPlates, string DriversName, string DriversTelephone, string DriversInsurance, string DriversAccidentCare, string AccidentCareTel, string Injury, string Blame);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.towing-partner.example/CancelCall", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void CancelCall(string UserName, string Password, string UserCode, string CallCode, string CancelNotes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.towing-partner.example/CancelCall", ReplyAction="*")]
        System.Threading.Tasks.Task CancelCallAsync(string UserName, string Password, string UserCode, string CallCode, string CancelNotes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.towing-partner.example/GeneralTableRoad", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GeneralTableRoad(string UserName, string Password, string UserCode, string SQlCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.towing-partner.example/GeneralTableRoad", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GeneralTableRoadAsync(string UserName, string Password, string UserCode, string SQlCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.towing-partner.example/GetZipFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CalneVio.RoadWs.GetZipFileResponse GetZipFile(CalneVio.RoadWs.GetZipFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.towing-partner.example/GetZipFile", ReplyAction="*")]
        System.Threading.Tasks.Task<CalneVio.RoadWs.GetZipFileResponse> GetZipFileAsync(CalneVio.RoadWs.GetZipFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.towing-partner.example/GeneralTableIw", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GeneralTableIw(string UserName, string Password, string UserCode, string SQlCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.towing-partner.example/GeneralTableIw", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GeneralTableIwAsync(string UserName, string Password, string UserCode, string SQlCode);
    }
}

#pragma warning restore 1591
