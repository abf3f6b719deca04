namespace zaldeVan.HIE.IXVIVIK.SVC.TransLogService {
    using System.Data;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LogWithTime", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class LogWithTime {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string transactionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string bizId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int level;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string transCd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string applicationName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string reqIP;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public System.DateTime transTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string reqMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string reqStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string repMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=10)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string status;
        
        public LogWithTime() {
        }
        
        public LogWithTime(string transactionID, string bizId, int level, string transCd, string applicationName, string reqIP, System.DateTime transTime, string reqMessage, string reqStatus, string repMessage, string status) {
            this.transactionID = transactionID;
            this.bizId = bizId;
            this.level = level;
            this.transCd = transCd;
            this.applicationName = applicationName;
            this.reqIP = reqIP;
            this.transTime = transTime;
            this.reqMessage = reqMessage;
            this.reqStatus = reqStatus;
            this.repMessage = repMessage;
            this.status = status;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LogCollection", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class LogCollection {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string transactionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string bizId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int level;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string transCd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string applicationName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string reqIP;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public System.DateTime transTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string reqMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string reqStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string repMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=10)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Data.DataSet message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=11)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string status;
        
        public LogCollection() {
        }
        
        public LogCollection(string transactionID, string bizId, int level, string transCd, string applicationName, string reqIP, System.DateTime transTime, string reqMessage, string reqStatus, string repMessage, System.Data.DataSet message, string status) {
            this.transactionID = transactionID;
            this.bizId = bizId;
            this.level = level;
            this.transCd = transCd;
            this.applicationName = applicationName;
            this.reqIP = reqIP;
            this.transTime = transTime;
            this.reqMessage = reqMessage;
            this.reqStatus = reqStatus;
            this.repMessage = repMessage;
            this.message = message;
            this.status = status;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LogString", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class LogString {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string transactionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string bizId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int level;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string transCd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string applicationName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string reqIP;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public System.DateTime transTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string reqMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string reqStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string repMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=10)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=11)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string status;
        
        public LogString() {
        }
        
        public LogString(string transactionID, string bizId, int level, string transCd, string applicationName, string reqIP, System.DateTime transTime, string reqMessage, string reqStatus, string repMessage, string message, string status) {
            this.transactionID = transactionID;
            this.bizId = bizId;
            this.level = level;
            this.transCd = transCd;
            this.applicationName = applicationName;
            this.reqIP = reqIP;
            this.transTime = transTime;
            this.reqMessage = reqMessage;
            this.reqStatus = reqStatus;
            this.repMessage = repMessage;
            this.message = message;
            this.status = status;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="TransLogService.ITransLog")]
    public interface ITransLog {
        
        // CODEGEN: Generating message contract since the operation LogWithTime is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransLog/LogWithTime", ReplyAction="http://tempuri.org/ITransLog/LogWithTimeResponse")]
        void LogWithTime(zaldeVan.HIE.IXVIVIK.SVC.TransLogService.LogWithTime request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransLog/LogWithTime", ReplyAction="http://tempuri.org/ITransLog/LogWithTimeResponse")]
        System.Threading.Tasks.Task LogWithTimeAsync(zaldeVan.HIE.IXVIVIK.SVC.TransLogService.LogWithTime request);
        
        // CODEGEN: Generating message contract since the operation LogCollection is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransLog/LogCollection", ReplyAction="http://tempuri.org/ITransLog/LogCollectionResponse")]
        void LogCollection(zaldeVan.HIE.IXVIVIK.SVC.TransLogService.LogCollection request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransLog/LogCollection", ReplyAction="http://tempuri.org/ITransLog/LogCollectionResponse")]
        System.Threading.Tasks.Task LogCollectionAsync(zaldeVan.HIE.IXVIVIK.SVC.TransLogService.LogCollection request);
        
        // CODEGEN: Generating message contract since the operation LogString is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransLog/LogString", ReplyAction="http://tempuri.org/ITransLog/LogStringResponse")]
        void LogString(zaldeVan.HIE.IXVIVIK.SVC.TransLogService.LogString request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransLog/LogString", ReplyAction="http://tempuri.org/ITransLog/LogStringResponse")]
        System.Threading.Tasks.Task LogStringAsync(zaldeVan.HIE.IXVIVIK.SVC.TransLogService.LogString request);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ITransLogChannel : zaldeVan.HIE.IXVIVIK.SVC.TransLogService.ITransLog, System.ServiceModel.IClientChannel {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class TransLogClient : System.ServiceModel.ClientBase<zaldeVan.HIE.IXVIVIK.SVC.TransLogService.ITransLog>, zaldeVan.HIE.IXVIVIK.SVC.TransLogService.ITransLog {
        
        public TransLogClient() {
        }
        
        public TransLogClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TransLogClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TransLogClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TransLogClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void zaldeVan.HIE.IXVIVIK.SVC.TransLogService.ITransLog.LogWithTime(zaldeVan.HIE.IXVIVIK.SVC.TransLogService.LogWithTime request) {
            base.Channel.LogWithTime(request);
        }
        
        /// <remarks/>
        public void LogWithTime(string transactionID, string bizId, int level, string transCd, string applicationName, string reqIP, System.DateTime transTime, string reqMessage, string reqStatus, string repMessage, string status) {
            zaldeVan.HIE.IXVIVIK.SVC.TransLogService.LogWithTime inValue = new zaldeVan.HIE.IXVIVIK.SVC.TransLogService.LogWithTime();
            inValue.transactionID = transactionID;
            inValue.bizId = bizId;
            inValue.level = level;
            inValue.transCd = transCd;
            inValue.applicationName = applicationName;
            inValue.reqIP = reqIP;
            inValue.transTime = transTime;
            inValue.reqMessage = reqMessage;
            inValue.reqStatus = reqStatus;
            inValue.repMessage = repMessage;
            inValue.status = status;
            ((zaldeVan.HIE.IXVIVIK.SVC.TransLogService.ITransLog)(this)).LogWithTime(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task zaldeVan.HIE.IXVIVIK.SVC.TransLogService.ITransLog.LogWithTimeAsync(zaldeVan.HIE.IXVIVIK.SVC.TransLogService.LogWithTime request) {
            return base.Channel.LogWithTimeAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task LogWithTimeAsync(string transactionID, string bizId, int level, string transCd, string applicationName, string reqIP, System.DateTime transTime, string reqMessage, string reqStatus, string repMessage, string status) {
            zaldeVan.HIE.IXVIVIK.SVC.TransLogService.LogWithTime inValue = new zaldeVan.HIE.IXVIVIK.SVC.TransLogService.LogWithTime();
            inValue.transactionID = transactionID;
            inValue.bizId = bizId;
            inValue.level = level;
            inValue.transCd = transCd;
            inValue.applicationName = applicationName;
            inValue.reqIP = reqIP;
            inValue.transTime = transTime;
            inValue.reqMessage = reqMessage;
            inValue.reqStatus = reqStatus;
            inValue.repMessage = repMessage;
            inValue.status = status;
            return ((zaldeVan.HIE.IXVIVIK.SVC.TransLogService.ITransLog)(this)).LogWithTimeAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void zaldeVan.HIE.IXVIVIK.SVC.TransLogService.ITransLog.LogCollection(zaldeVan.HIE.IXVIVIK.SVC.TransLogService.LogCollection request) {
            base.Channel.LogCollection(request);
        }
        
        /// <remarks/>
        public void LogCollection(string transactionID, string bizId, int level, string transCd, string applicationName, string reqIP, System.DateTime transTime, string reqMessage, string reqStatus, string repMessage, System.Data.DataSet message, string status) {
            zaldeVan.HIE.IXVIVIK.SVC.TransLogService.LogCollection inValue = new zaldeVan.HIE.IXVIVIK.SVC.TransLogService.LogCollection();
            inValue.transactionID = transactionID;
            inValue.bizId = bizId;
            inValue.level = level;
            inValue.transCd = transCd;
            inValue.applicationName = applicationName;
            inValue.reqIP = reqIP;
            inValue.transTime = transTime;
            inValue.reqMessage = reqMessage;
            inValue.reqStatus = reqStatus;
            inValue.repMessage = repMessage;
            inValue.message = message;
            inValue.status = status;
            ((zaldeVan.HIE.IXVIVIK.SVC.TransLogService.ITransLog)(this)).LogCollection(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task zaldeVan.HIE.IXVIVIK.SVC.TransLogService.ITransLog.LogCollectionAsync(zaldeVan.HIE.IXVIVIK.SVC.TransLogService.LogCollection request) {
            return base.Channel.LogCollectionAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task LogCollectionAsync(string transactionID, string bizId, int level, string transCd, string applicationName, string reqIP, System.DateTime transTime, string reqMessage, string reqStatus, string repMessage, System.Data.DataSet message, string status) {
            zaldeVan.HIE.IXVIVIK.SVC.TransLogService.LogCollection inValue = new zaldeVan.HIE.IXVIVIK.SVC.TransLogService.LogCollection();
            inValue.transactionID = transactionID;
            inValue.bizId = bizId;
            inValue.level = level;
            inValue.transCd = transCd;
            inValue.applicationName = applicationName;
            inValue.reqIP = reqIP;
            inValue.transTime = transTime;
            inValue.reqMessage = reqMessage;
            inValue.reqStatus = reqStatus;
            inValue.repMessage = repMessage;
            inValue.message = message;
            inValue.status = status;
            return ((zaldeVan.HIE.IXVIVIK.SVC.TransLogService.ITransLog)(this)).LogCollectionAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void zaldeVan.HIE.IXVIVIK.SVC.TransLogService.ITransLog.LogString(zaldeVan.HIE.IXVIVIK.SVC.TransLogService.LogString request) {
            base.Channel.LogString(request);
        }
        
        /// <remarks/>
        public void LogString(string transactionID, string bizId, int level, string transCd, string applicationName, string reqIP, System.DateTime transTime, string reqMessage, string reqStatus, string repMessage, string message, string status) {
            zaldeVan.HIE.IXVIVIK.SVC.TransLogService.LogString inValue = new zaldeVan.HIE.IXVIVIK.SVC.TransLogService.LogString();
            inValue.transactionID = transactionID;
            inValue.bizId = bizId;
            inValue.level = level;
            inValue.transCd = transCd;
            inValue.applicationName = applicationName;
            inValue.reqIP = reqIP;
            inValue.transTime = transTime;
            inValue.reqMessage = reqMessage;
            inValue.reqStatus = reqStatus;
            inValue.repMessage = repMessage;
            inValue.message = message;
            inValue.status = status;
            ((zaldeVan.HIE.IXVIVIK.SVC.TransLogService.ITransLog)(this)).LogString(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task zaldeVan.HIE.IXVIVIK.SVC.TransLogService.ITransLog.LogStringAsync(zaldeVan.HIE.IXVIVIK.SVC.TransLogService.LogString request) {
            return base.Channel.LogStringAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task LogStringAsync(string transactionID, string bizId, int level, string transCd, string applicationName, string reqIP, System.DateTime transTime, string reqMessage, string reqStatus, string repMessage, string message, string status) {
            zaldeVan.HIE.IXVIVIK.SVC.TransLogService.LogString inValue = new zaldeVan.HIE.IXVIVIK.SVC.TransLogService.LogString();
            inValue.transactionID = transactionID;
            inValue.bizId = bizId;
            inValue.level = level;
            inValue.transCd = transCd;
            inValue.applicationName = applicationName;
            inValue.reqIP = reqIP;
            inValue.transTime = transTime;
            inValue.reqMessage = reqMessage;
            inValue.reqStatus = reqStatus;
            inValue.repMessage = repMessage;
            inValue.message = message;
            inValue.status = status;
            return ((zaldeVan.HIE.IXVIVIK.SVC.TransLogService.ITransLog)(this)).LogStringAsync(inValue);
        }
    }
}
