using zaldeVan.GLOBAL.Model.CDA.CUS;
using zaldeVan.HIE.IXVIVIK.BIZ.SvcBiz;
using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;

namespace zaldeVan.HIE.IXVIVIK.SVC.TransLogService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TransLogService.ITransLog")]
    public interface ITransLog {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ITransLog/LogWithTime")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void LogWithTime(LogWithTime request);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ITransLog/LogWithTime")]
        System.Threading.Tasks.Task LogWithTimeAsync(LogWithTime request);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ITransLog/LogCollection")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void LogCollection(LogCollection request);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ITransLog/LogCollection")]
        System.Threading.Tasks.Task LogCollectionAsync(LogCollection request);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ITransLog/LogString")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void LogString(LogString request);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ITransLog/LogString")]
        System.Threading.Tasks.Task LogStringAsync(LogString request);
    }
}
