#pragma warning disable 1591

namespace OnvifLib.OnvifDevice {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DeviceClient : System.ServiceModel.ClientBase<OnvifLib.OnvifDevice.Device>, OnvifLib.OnvifDevice.Device {
        
        private BeginOperationDelegate onBeginGetServicesDelegate;
        
        private EndOperationDelegate onEndGetServicesDelegate;
        
        private System.Threading.SendOrPostCallback onGetServicesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetServiceCapabilitiesDelegate;
        
        private EndOperationDelegate onEndGetServiceCapabilitiesDelegate;
        
        private System.Threading.SendOrPostCallback onGetServiceCapabilitiesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetDeviceInformationDelegate;
        
        private EndOperationDelegate onEndGetDeviceInformationDelegate;
        
        private System.Threading.SendOrPostCallback onGetDeviceInformationCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSystemDateAndTimeDelegate;
        
        private EndOperationDelegate onEndSetSystemDateAndTimeDelegate;
        
        private System.Threading.SendOrPostCallback onSetSystemDateAndTimeCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSystemDateAndTimeDelegate;
        
        private EndOperationDelegate onEndGetSystemDateAndTimeDelegate;
        
        private System.Threading.SendOrPostCallback onGetSystemDateAndTimeCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSystemFactoryDefaultDelegate;
        
        private EndOperationDelegate onEndSetSystemFactoryDefaultDelegate;
        
        private System.Threading.SendOrPostCallback onSetSystemFactoryDefaultCompletedDelegate;
        
        private BeginOperationDelegate onBeginUpgradeSystemFirmwareDelegate;
        
        private EndOperationDelegate onEndUpgradeSystemFirmwareDelegate;
        
        private System.Threading.SendOrPostCallback onUpgradeSystemFirmwareCompletedDelegate;
        
        private BeginOperationDelegate onBeginSystemRebootDelegate;
        
        private EndOperationDelegate onEndSystemRebootDelegate;
        
        private System.Threading.SendOrPostCallback onSystemRebootCompletedDelegate;
        
        private BeginOperationDelegate onBeginRestoreSystemDelegate;
        
        private EndOperationDelegate onEndRestoreSystemDelegate;
        
        private System.Threading.SendOrPostCallback onRestoreSystemCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSystemBackupDelegate;
        
        private EndOperationDelegate onEndGetSystemBackupDelegate;
        
        private System.Threading.SendOrPostCallback onGetSystemBackupCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSystemLogDelegate;
        
        private EndOperationDelegate onEndGetSystemLogDelegate;
        
        private System.Threading.SendOrPostCallback onGetSystemLogCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSystemSupportInformationDelegate;
        
        private EndOperationDelegate onEndGetSystemSupportInformationDelegate;
        
        private System.Threading.SendOrPostCallback onGetSystemSupportInformationCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetScopesDelegate;
        
        private EndOperationDelegate onEndGetScopesDelegate;
        
        private System.Threading.SendOrPostCallback onGetScopesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetScopesDelegate;
        
        private EndOperationDelegate onEndSetScopesDelegate;
        
        private System.Threading.SendOrPostCallback onSetScopesCompletedDelegate;
        
        private BeginOperationDelegate onBeginAddScopesDelegate;
        
        private EndOperationDelegate onEndAddScopesDelegate;
        
        private System.Threading.SendOrPostCallback onAddScopesCompletedDelegate;
        
        private BeginOperationDelegate onBeginRemoveScopesDelegate;
        
        private EndOperationDelegate onEndRemoveScopesDelegate;
        
        private System.Threading.SendOrPostCallback onRemoveScopesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetDiscoveryModeDelegate;
        
        private EndOperationDelegate onEndGetDiscoveryModeDelegate;
        
        private System.Threading.SendOrPostCallback onGetDiscoveryModeCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetDiscoveryModeDelegate;
        
        private EndOperationDelegate onEndSetDiscoveryModeDelegate;
        
        private System.Threading.SendOrPostCallback onSetDiscoveryModeCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetRemoteDiscoveryModeDelegate;
        
        private EndOperationDelegate onEndGetRemoteDiscoveryModeDelegate;
        
        private System.Threading.SendOrPostCallback onGetRemoteDiscoveryModeCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetRemoteDiscoveryModeDelegate;
        
        private EndOperationDelegate onEndSetRemoteDiscoveryModeDelegate;
        
        private System.Threading.SendOrPostCallback onSetRemoteDiscoveryModeCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetDPAddressesDelegate;
        
        private EndOperationDelegate onEndGetDPAddressesDelegate;
        
        private System.Threading.SendOrPostCallback onGetDPAddressesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetDPAddressesDelegate;
        
        private EndOperationDelegate onEndSetDPAddressesDelegate;
        
        private System.Threading.SendOrPostCallback onSetDPAddressesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetEndpointReferenceDelegate;
        
        private EndOperationDelegate onEndGetEndpointReferenceDelegate;
        
        private System.Threading.SendOrPostCallback onGetEndpointReferenceCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetRemoteUserDelegate;
        
        private EndOperationDelegate onEndGetRemoteUserDelegate;
        
        private System.Threading.SendOrPostCallback onGetRemoteUserCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetRemoteUserDelegate;
        
        private EndOperationDelegate onEndSetRemoteUserDelegate;
        
        private System.Threading.SendOrPostCallback onSetRemoteUserCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetUsersDelegate;
        
        private EndOperationDelegate onEndGetUsersDelegate;
        
        private System.Threading.SendOrPostCallback onGetUsersCompletedDelegate;
        
        private BeginOperationDelegate onBeginCreateUsersDelegate;
        
        private EndOperationDelegate onEndCreateUsersDelegate;
        
        private System.Threading.SendOrPostCallback onCreateUsersCompletedDelegate;
        
        private BeginOperationDelegate onBeginDeleteUsersDelegate;
        
        private EndOperationDelegate onEndDeleteUsersDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteUsersCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetUserDelegate;
        
        private EndOperationDelegate onEndSetUserDelegate;
        
        private System.Threading.SendOrPostCallback onSetUserCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetWsdlUrlDelegate;
        
        private EndOperationDelegate onEndGetWsdlUrlDelegate;
        
        private System.Threading.SendOrPostCallback onGetWsdlUrlCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapabilitiesDelegate;
        
        private EndOperationDelegate onEndGetCapabilitiesDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapabilitiesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetHostnameDelegate;
        
        private EndOperationDelegate onEndGetHostnameDelegate;
        
        private System.Threading.SendOrPostCallback onGetHostnameCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetHostnameDelegate;
        
        private EndOperationDelegate onEndSetHostnameDelegate;
        
        private System.Threading.SendOrPostCallback onSetHostnameCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetHostnameFromDHCPDelegate;
        
        private EndOperationDelegate onEndSetHostnameFromDHCPDelegate;
        
        private System.Threading.SendOrPostCallback onSetHostnameFromDHCPCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetDNSDelegate;
        
        private EndOperationDelegate onEndGetDNSDelegate;
        
        private System.Threading.SendOrPostCallback onGetDNSCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetDNSDelegate;
        
        private EndOperationDelegate onEndSetDNSDelegate;
        
        private System.Threading.SendOrPostCallback onSetDNSCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetNTPDelegate;
        
        private EndOperationDelegate onEndGetNTPDelegate;
        
        private System.Threading.SendOrPostCallback onGetNTPCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetNTPDelegate;
        
        private EndOperationDelegate onEndSetNTPDelegate;
        
        private System.Threading.SendOrPostCallback onSetNTPCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetDynamicDNSDelegate;
        
        private EndOperationDelegate onEndGetDynamicDNSDelegate;
        
        private System.Threading.SendOrPostCallback onGetDynamicDNSCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetDynamicDNSDelegate;
        
        private EndOperationDelegate onEndSetDynamicDNSDelegate;
        
        private System.Threading.SendOrPostCallback onSetDynamicDNSCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetNetworkInterfacesDelegate;
        
        private EndOperationDelegate onEndGetNetworkInterfacesDelegate;
        
        private System.Threading.SendOrPostCallback onGetNetworkInterfacesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetNetworkInterfacesDelegate;
        
        private EndOperationDelegate onEndSetNetworkInterfacesDelegate;
        
        private System.Threading.SendOrPostCallback onSetNetworkInterfacesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetNetworkProtocolsDelegate;
        
        private EndOperationDelegate onEndGetNetworkProtocolsDelegate;
        
        private System.Threading.SendOrPostCallback onGetNetworkProtocolsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetNetworkProtocolsDelegate;
        
        private EndOperationDelegate onEndSetNetworkProtocolsDelegate;
        
        private System.Threading.SendOrPostCallback onSetNetworkProtocolsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetNetworkDefaultGatewayDelegate;
        
        private EndOperationDelegate onEndGetNetworkDefaultGatewayDelegate;
        
        private System.Threading.SendOrPostCallback onGetNetworkDefaultGatewayCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetNetworkDefaultGatewayDelegate;
        
        private EndOperationDelegate onEndSetNetworkDefaultGatewayDelegate;
        
        private System.Threading.SendOrPostCallback onSetNetworkDefaultGatewayCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetZeroConfigurationDelegate;
        
        private EndOperationDelegate onEndGetZeroConfigurationDelegate;
        
        private System.Threading.SendOrPostCallback onGetZeroConfigurationCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetZeroConfigurationDelegate;
        
        private EndOperationDelegate onEndSetZeroConfigurationDelegate;
        
        private System.Threading.SendOrPostCallback onSetZeroConfigurationCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetIPAddressFilterDelegate;
        
        private EndOperationDelegate onEndGetIPAddressFilterDelegate;
        
        private System.Threading.SendOrPostCallback onGetIPAddressFilterCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetIPAddressFilterDelegate;
        
        private EndOperationDelegate onEndSetIPAddressFilterDelegate;
        
        private System.Threading.SendOrPostCallback onSetIPAddressFilterCompletedDelegate;
        
        private BeginOperationDelegate onBeginAddIPAddressFilterDelegate;
        
        private EndOperationDelegate onEndAddIPAddressFilterDelegate;
        
        private System.Threading.SendOrPostCallback onAddIPAddressFilterCompletedDelegate;
        
        private BeginOperationDelegate onBeginRemoveIPAddressFilterDelegate;
        
        private EndOperationDelegate onEndRemoveIPAddressFilterDelegate;
        
        private System.Threading.SendOrPostCallback onRemoveIPAddressFilterCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAccessPolicyDelegate;
        
        private EndOperationDelegate onEndGetAccessPolicyDelegate;
        
        private System.Threading.SendOrPostCallback onGetAccessPolicyCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetAccessPolicyDelegate;
        
        private EndOperationDelegate onEndSetAccessPolicyDelegate;
        
        private System.Threading.SendOrPostCallback onSetAccessPolicyCompletedDelegate;
        
        private BeginOperationDelegate onBeginCreateCertificateDelegate;
        
        private EndOperationDelegate onEndCreateCertificateDelegate;
        
        private System.Threading.SendOrPostCallback onCreateCertificateCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCertificatesDelegate;
        
        private EndOperationDelegate onEndGetCertificatesDelegate;
        
        private System.Threading.SendOrPostCallback onGetCertificatesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCertificatesStatusDelegate;
        
        private EndOperationDelegate onEndGetCertificatesStatusDelegate;
        
        private System.Threading.SendOrPostCallback onGetCertificatesStatusCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetCertificatesStatusDelegate;
        
        private EndOperationDelegate onEndSetCertificatesStatusDelegate;
        
        private System.Threading.SendOrPostCallback onSetCertificatesStatusCompletedDelegate;
        
        private BeginOperationDelegate onBeginDeleteCertificatesDelegate;
        
        private EndOperationDelegate onEndDeleteCertificatesDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteCertificatesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetPkcs10RequestDelegate;
        
        private EndOperationDelegate onEndGetPkcs10RequestDelegate;
        
        private System.Threading.SendOrPostCallback onGetPkcs10RequestCompletedDelegate;
        
        private BeginOperationDelegate onBeginLoadCertificatesDelegate;
        
        private EndOperationDelegate onEndLoadCertificatesDelegate;
        
        private System.Threading.SendOrPostCallback onLoadCertificatesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetClientCertificateModeDelegate;
        
        private EndOperationDelegate onEndGetClientCertificateModeDelegate;
        
        private System.Threading.SendOrPostCallback onGetClientCertificateModeCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetClientCertificateModeDelegate;
        
        private EndOperationDelegate onEndSetClientCertificateModeDelegate;
        
        private System.Threading.SendOrPostCallback onSetClientCertificateModeCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetRelayOutputsDelegate;
        
        private EndOperationDelegate onEndGetRelayOutputsDelegate;
        
        private System.Threading.SendOrPostCallback onGetRelayOutputsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetRelayOutputSettingsDelegate;
        
        private EndOperationDelegate onEndSetRelayOutputSettingsDelegate;
        
        private System.Threading.SendOrPostCallback onSetRelayOutputSettingsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetRelayOutputStateDelegate;
        
        private EndOperationDelegate onEndSetRelayOutputStateDelegate;
        
        private System.Threading.SendOrPostCallback onSetRelayOutputStateCompletedDelegate;
        
        private BeginOperationDelegate onBeginSendAuxiliaryCommandDelegate;
        
        private EndOperationDelegate onEndSendAuxiliaryCommandDelegate;
        
        private System.Threading.SendOrPostCallback onSendAuxiliaryCommandCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCACertificatesDelegate;
        
        private EndOperationDelegate onEndGetCACertificatesDelegate;
        
        private System.Threading.SendOrPostCallback onGetCACertificatesCompletedDelegate;
        
        private BeginOperationDelegate onBeginLoadCertificateWithPrivateKeyDelegate;
        
        private EndOperationDelegate onEndLoadCertificateWithPrivateKeyDelegate;
        
        private System.Threading.SendOrPostCallback onLoadCertificateWithPrivateKeyCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCertificateInformationDelegate;
        
        private EndOperationDelegate onEndGetCertificateInformationDelegate;
        
        private System.Threading.SendOrPostCallback onGetCertificateInformationCompletedDelegate;
        
        private BeginOperationDelegate onBeginLoadCACertificatesDelegate;
        
        private EndOperationDelegate onEndLoadCACertificatesDelegate;
        
        private System.Threading.SendOrPostCallback onLoadCACertificatesCompletedDelegate;
        
        private BeginOperationDelegate onBeginCreateDot1XConfigurationDelegate;
        
        private EndOperationDelegate onEndCreateDot1XConfigurationDelegate;
        
        private System.Threading.SendOrPostCallback onCreateDot1XConfigurationCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetDot1XConfigurationDelegate;
        
        private EndOperationDelegate onEndSetDot1XConfigurationDelegate;
        
        private System.Threading.SendOrPostCallback onSetDot1XConfigurationCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetDot1XConfigurationDelegate;
        
        private EndOperationDelegate onEndGetDot1XConfigurationDelegate;
        
        private System.Threading.SendOrPostCallback onGetDot1XConfigurationCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetDot1XConfigurationsDelegate;
        
        private EndOperationDelegate onEndGetDot1XConfigurationsDelegate;
        
        private System.Threading.SendOrPostCallback onGetDot1XConfigurationsCompletedDelegate;
        
        private BeginOperationDelegate onBeginDeleteDot1XConfigurationDelegate;
        
        private EndOperationDelegate onEndDeleteDot1XConfigurationDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteDot1XConfigurationCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetDot11CapabilitiesDelegate;
        
        private EndOperationDelegate onEndGetDot11CapabilitiesDelegate;
        
        private System.Threading.SendOrPostCallback onGetDot11CapabilitiesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetDot11StatusDelegate;
        
        private EndOperationDelegate onEndGetDot11StatusDelegate;
        
        private System.Threading.SendOrPostCallback onGetDot11StatusCompletedDelegate;
        
        private BeginOperationDelegate onBeginScanAvailableDot11NetworksDelegate;
        
        private EndOperationDelegate onEndScanAvailableDot11NetworksDelegate;
        
        private System.Threading.SendOrPostCallback onScanAvailableDot11NetworksCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSystemUrisDelegate;
        
        private EndOperationDelegate onEndGetSystemUrisDelegate;
        
        private System.Threading.SendOrPostCallback onGetSystemUrisCompletedDelegate;
        
        private BeginOperationDelegate onBeginStartFirmwareUpgradeDelegate;
        
        private EndOperationDelegate onEndStartFirmwareUpgradeDelegate;
        
        private System.Threading.SendOrPostCallback onStartFirmwareUpgradeCompletedDelegate;
        
        private BeginOperationDelegate onBeginStartSystemRestoreDelegate;
        
        private EndOperationDelegate onEndStartSystemRestoreDelegate;
        
        private System.Threading.SendOrPostCallback onStartSystemRestoreCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetStorageConfigurationsDelegate;
        
        private EndOperationDelegate onEndGetStorageConfigurationsDelegate;
        
        private System.Threading.SendOrPostCallback onGetStorageConfigurationsCompletedDelegate;
        
        private BeginOperationDelegate onBeginCreateStorageConfigurationDelegate;
        
        private EndOperationDelegate onEndCreateStorageConfigurationDelegate;
        
        private System.Threading.SendOrPostCallback onCreateStorageConfigurationCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetStorageConfigurationDelegate;
        
        private EndOperationDelegate onEndGetStorageConfigurationDelegate;
        
        private System.Threading.SendOrPostCallback onGetStorageConfigurationCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetStorageConfigurationDelegate;
        
        private EndOperationDelegate onEndSetStorageConfigurationDelegate;
        
        private System.Threading.SendOrPostCallback onSetStorageConfigurationCompletedDelegate;
        
        private BeginOperationDelegate onBeginDeleteStorageConfigurationDelegate;
        
        private EndOperationDelegate onEndDeleteStorageConfigurationDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteStorageConfigurationCompletedDelegate;
        
        public DeviceClient() {
        }
        
        public DeviceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DeviceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DeviceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DeviceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<GetServicesCompletedEventArgs> GetServicesCompleted;
        
        public event System.EventHandler<GetServiceCapabilitiesCompletedEventArgs> GetServiceCapabilitiesCompleted;
        
        public event System.EventHandler<GetDeviceInformationCompletedEventArgs> GetDeviceInformationCompleted;
        
        public event System.EventHandler<SetSystemDateAndTimeCompletedEventArgs> SetSystemDateAndTimeCompleted;
        
        public event System.EventHandler<GetSystemDateAndTimeCompletedEventArgs> GetSystemDateAndTimeCompleted;
        
        public event System.EventHandler<SetSystemFactoryDefaultCompletedEventArgs> SetSystemFactoryDefaultCompleted;
        
        public event System.EventHandler<UpgradeSystemFirmwareCompletedEventArgs> UpgradeSystemFirmwareCompleted;
        
        public event System.EventHandler<SystemRebootCompletedEventArgs> SystemRebootCompleted;
        
        public event System.EventHandler<RestoreSystemCompletedEventArgs> RestoreSystemCompleted;
        
        public event System.EventHandler<GetSystemBackupCompletedEventArgs> GetSystemBackupCompleted;
        
        public event System.EventHandler<GetSystemLogCompletedEventArgs> GetSystemLogCompleted;
        
        public event System.EventHandler<GetSystemSupportInformationCompletedEventArgs> GetSystemSupportInformationCompleted;
        
        public event System.EventHandler<GetScopesCompletedEventArgs> GetScopesCompleted;
        
        public event System.EventHandler<SetScopesCompletedEventArgs> SetScopesCompleted;
        
        public event System.EventHandler<AddScopesCompletedEventArgs> AddScopesCompleted;
        
        public event System.EventHandler<RemoveScopesCompletedEventArgs> RemoveScopesCompleted;
        
        public event System.EventHandler<GetDiscoveryModeCompletedEventArgs> GetDiscoveryModeCompleted;
        
        public event System.EventHandler<SetDiscoveryModeCompletedEventArgs> SetDiscoveryModeCompleted;
        
        public event System.EventHandler<GetRemoteDiscoveryModeCompletedEventArgs> GetRemoteDiscoveryModeCompleted;
        
        public event System.EventHandler<SetRemoteDiscoveryModeCompletedEventArgs> SetRemoteDiscoveryModeCompleted;
        
        public event System.EventHandler<GetDPAddressesCompletedEventArgs> GetDPAddressesCompleted;
        
        public event System.EventHandler<SetDPAddressesCompletedEventArgs> SetDPAddressesCompleted;
        
        public event System.EventHandler<GetEndpointReferenceCompletedEventArgs> GetEndpointReferenceCompleted;
    }
}

#pragma warning restore 1591
