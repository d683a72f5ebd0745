using System;
using System.ServiceModel;
using GarviDex.Service;

namespace GarviDex.Service
{
    [ServiceContract(Namespace = "http://contracts.example/2013/04/16", 
        ConfigurationName = "GarviDex.Service.IProfileService", 
        SessionMode = SessionMode.Required)]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface IProfileService
    {
        [OperationContract(Action = "http://contracts.example/2013/04/16/IProfileService/GetProfileInfo", 
            ReplyAction = "http://contracts.example/2013/04/16/IProfileService/GetProfileInfoResponse")]
        [FaultContract(typeof(ServiceFault), Action = "http://contracts.example/2013/04/16/IProfileService/GetProfileInfoServiceFaultFault", Name = "ServiceFault", Namespace = "http://contracts.example/datacontract/2013/04/16/ServiceFault")]
        StoredProfileInfo GetProfileInfo();

       [OperationContract(Action = "http://contracts.example/2013/04/16/IProfileService/GetProfile", 
            ReplyAction = "http://contracts.example/2013/04/16/IProfileService/GetProfileResponse")]
        [FaultContract(typeof(ServiceFault), Action = "http://contracts.example/2013/04/16/IProfileService/GetProfileServiceFaultFault", Name = "ServiceFault", Namespace = "http://contracts.example/datacontract/2013/04/16/ServiceFault")]
        GwtalkProfileSet GetProfile();

        [OperationContract(Action = "http://contracts.example/2013/04/16/IProfileService/StoreProfile", 
            ReplyAction = "http://contracts.example/2013/04/16/IProfileService/StoreProfileResponse")]
        [FaultContract(typeof(ServiceFault), Action = "http://contracts.example/2013/04/16/IProfileService/StoreProfileServiceFaultFault", Name = "ServiceFault", Namespace = "http://contracts.example/datacontract/2013/04/16/ServiceFault")]
        int StoreProfile(GwtalkProfileSet profileSet);

        [OperationContract(Action = "http://contracts.example/2013/04/16/IProfileService/DeleteProfile", 
            ReplyAction = "http://contracts.example/2013/04/16/IProfileService/DeleteProfileResponse")]
        [FaultContract(typeof(ServiceFault), Action = "http://contracts.example/2013/04/16/IProfileService/DeleteProfileServiceFaultFault", Name = "ServiceFault", Namespace = "http://contracts.example/datacontract/2013/04/16/ServiceFault")]
        void DeleteProfile();
    }
}
