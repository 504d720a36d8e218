namespace Mathworks.MdcsServiceProxy {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="evaluateTask", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class evaluateTaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int jobNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int taskNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string matlabCommand;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string matlabArgs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string jobLocation;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string taskLocation;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string taskLogLocation;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public System.Collections.Generic.Dictionary<string, string> environmentVariables;
        
        public evaluateTaskRequest() {
        }
        
        public evaluateTaskRequest(int jobNumber, int taskNum, string matlabCommand, string matlabArgs, string jobLocation, string taskLocation, string taskLogLocation, System.Collections.Generic.Dictionary<string, string> environmentVariables) {
            this.jobNumber = jobNumber;
            this.taskNum = taskNum;
            this.matlabCommand = matlabCommand;
            this.matlabArgs = matlabArgs;
            this.jobLocation = jobLocation;
            this.taskLocation = taskLocation;
            this.taskLogLocation = taskLogLocation;
            this.environmentVariables = environmentVariables;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="evaluateTaskResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class evaluateTaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int evaluateTaskResult;
        
        public evaluateTaskResponse() {
        }
        
        public evaluateTaskResponse(int evaluateTaskResult) {
            this.evaluateTaskResult = evaluateTaskResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class MdcsServiceClient : System.ServiceModel.ClientBase<IMdcsService>, IMdcsService {
        
        public MdcsServiceClient() {
        }
        
        public MdcsServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MdcsServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MdcsServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MdcsServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public evaluateTaskResponse evaluateTask(evaluateTaskRequest request) {
            return base.Channel.evaluateTask(request);
        }
        
        public System.IAsyncResult BeginevaluateTask(evaluateTaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginevaluateTask(request, callback, asyncState);
        }
        
        public evaluateTaskResponse EndevaluateTask(System.IAsyncResult result) {
            return base.Channel.EndevaluateTask(result);
        }
    }
}
