/*
 * Declares the SOAP service contract that a WCF client proxy uses to call four remote operations,
 * each taking one request message object and returning one response message object.
 */
namespace TALLEREN.Service.Extended.WSIntegration
{
    
    
    /// <summary>
    /// ConfigurationName is the contract name that a client endpoint in the application
    /// configuration must use to bind to this interface.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(Namespace="http://www.valdania.com", ConfigurationName="Extended.WSIntegration.EMRWSSoap")]
    public interface EMRWSSoap
    {
        
        /// <summary>
        /// WCF sends Action in the SOAP header to select this operation on the server, and
        /// ReplyAction "*" accepts a reply carrying any action value.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.valdania.com/BS.WS.EMRWS.EMRCAOrder", ReplyAction="*")]
        TALLEREN.Service.Extended.WSIntegration.EMRCAOrderResponse EMRCAOrder(TALLEREN.Service.Extended.WSIntegration.EMRCAOrderRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.valdania.com/BS.WS.EMRWS.EMRPlaceOrder", ReplyAction="*")]
        TALLEREN.Service.Extended.WSIntegration.EMRPlaceOrderResponse EMRPlaceOrder(TALLEREN.Service.Extended.WSIntegration.EMRPlaceOrderRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.valdania.com/BS.WS.EMRWS.GetMessageControlID", ReplyAction="*")]
        TALLEREN.Service.Extended.WSIntegration.GetMessageControlIDResponse GetMessageControlID(TALLEREN.Service.Extended.WSIntegration.GetMessageControlIDRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.valdania.com/BS.WS.EMRWS.Test", ReplyAction="*")]
        TALLEREN.Service.Extended.WSIntegration.TestResponse Test(TALLEREN.Service.Extended.WSIntegration.TestRequest request);
    }
}
