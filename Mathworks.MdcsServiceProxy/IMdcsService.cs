namespace Mathworks.MdcsServiceProxy {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Mathworks.MdcsServiceProxy.IMdcsService")]
    public interface IMdcsService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMdcsService/evaluateTask", ReplyAction="http://tempuri.org/IMdcsService/evaluateTaskResponse")]
        evaluateTaskResponse evaluateTask(evaluateTaskRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMdcsService/evaluateTask", ReplyAction="http://tempuri.org/IMdcsService/evaluateTaskResponse")]
        System.IAsyncResult BeginevaluateTask(evaluateTaskRequest request, System.AsyncCallback callback, object asyncState);
        
        evaluateTaskResponse EndevaluateTask(System.IAsyncResult result);
    }
}
