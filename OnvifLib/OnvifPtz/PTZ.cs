namespace OnvifLib.OnvifPtz {
    
    
    /// <summary>
    /// ONVIF PTZ service (http://www.onvif.org/ver20/ptz/wsdl), the operations this library uses.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.onvif.org/ver20/ptz/wsdl", ConfigurationName="OnvifLib.OnvifPtz.PTZ")]
    public interface PTZ {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.onvif.org/ver20/ptz/wsdl/GetConfigurations", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginGetConfigurations(GetConfigurationsRequest request, System.AsyncCallback callback, object asyncState);
        
        GetConfigurationsResponse EndGetConfigurations(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.onvif.org/ver20/ptz/wsdl/GetCompatibleConfigurations", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginGetCompatibleConfigurations(GetCompatibleConfigurationsRequest request, System.AsyncCallback callback, object asyncState);
        
        GetCompatibleConfigurationsResponse EndGetCompatibleConfigurations(System.IAsyncResult result);
    }
}
