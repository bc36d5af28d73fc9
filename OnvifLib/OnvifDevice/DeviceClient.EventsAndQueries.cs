/*
 * Forwards the device service's asynchronous operations to the WCF channel and declares one
 * completion event per operation for the event-based pattern. Each Begin and End method hands its
 * arguments straight to base.Channel, the channel ClientBase builds for the Device contract, so
 * endpoint, binding and timeouts all come from how the client was constructed.
 * OnBeginGetDot11Status and OnEndGetDot11Status have the shapes of ClientBase's
 * BeginOperationDelegate and EndOperationDelegate, packing the Dot11 status call into object
 * arrays: the request in and the response out.
 */
namespace OnvifLib.OnvifDevice {
    
    
    public partial class DeviceClient : System.ServiceModel.ClientBase<OnvifLib.OnvifDevice.Device>, OnvifLib.OnvifDevice.Device {
        
        /// <summary>
        /// Each event has its own CompletedEventArgs type, which carries that operation's result to
        /// the handler.
        /// </summary>
        public event System.EventHandler<GetDot11StatusCompletedEventArgs> GetDot11StatusCompleted;
        
        public event System.EventHandler<ScanAvailableDot11NetworksCompletedEventArgs> ScanAvailableDot11NetworksCompleted;
        
        public event System.EventHandler<GetSystemUrisCompletedEventArgs> GetSystemUrisCompleted;
        
        public event System.EventHandler<StartFirmwareUpgradeCompletedEventArgs> StartFirmwareUpgradeCompleted;
        
        public event System.EventHandler<StartSystemRestoreCompletedEventArgs> StartSystemRestoreCompleted;
        
        public event System.EventHandler<GetStorageConfigurationsCompletedEventArgs> GetStorageConfigurationsCompleted;
        
        public event System.EventHandler<CreateStorageConfigurationCompletedEventArgs> CreateStorageConfigurationCompleted;
        
        public event System.EventHandler<GetStorageConfigurationCompletedEventArgs> GetStorageConfigurationCompleted;
        
        public event System.EventHandler<SetStorageConfigurationCompletedEventArgs> SetStorageConfigurationCompleted;
        
        public event System.EventHandler<DeleteStorageConfigurationCompletedEventArgs> DeleteStorageConfigurationCompleted;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSystemDateAndTime(GetSystemDateAndTimeRequest request, System.AsyncCallback callback, object asyncState) {
            // An End call must get the IAsyncResult returned by the matching Begin on this same
            // client.
            return base.Channel.BeginGetSystemDateAndTime(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public GetSystemDateAndTimeResponse EndGetSystemDateAndTime(System.IAsyncResult result) {
            // If the call has not finished, this blocks until it does; a fault or communication
            // error raised during the call surfaces here, not at Begin.
            return base.Channel.EndGetSystemDateAndTime(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCapabilities(GetCapabilitiesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapabilities(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public GetCapabilitiesResponse EndGetCapabilities(System.IAsyncResult result) {
            return base.Channel.EndGetCapabilities(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDeviceInformation(GetDeviceInformationRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDeviceInformation(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public GetDeviceInformationResponse EndGetDeviceInformation(System.IAsyncResult result) {
            return base.Channel.EndGetDeviceInformation(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDot11Status(GetDot11StatusRequest request, System.AsyncCallback callback, object asyncState) {
            // Unlike the storage and firmware operations, Dot11 status has no synchronous member
            // on Device, so Begin and End are the only way to call it.
            return base.Channel.BeginGetDot11Status(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public GetDot11StatusResponse EndGetDot11Status(System.IAsyncResult result) {
            return base.Channel.EndGetDot11Status(result);
        }
        
        /// <summary>
        /// asyncState is passed through unchanged, so the callback sees the same state object the
        /// caller supplied.
        /// </summary>
        private System.IAsyncResult OnBeginGetDot11Status(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // inValues[0] must hold the request: an empty array throws IndexOutOfRangeException,
            // and an element of another type throws InvalidCastException.
            GetDot11StatusRequest request = ((GetDot11StatusRequest)(inValues[0]));
            return this.BeginGetDot11Status(request, callback, asyncState);
        }
        
        private object[] OnEndGetDot11Status(System.IAsyncResult result) {
            GetDot11StatusResponse retVal = this.EndGetDot11Status(result);
            // The response becomes the single element of the returned array, mirroring the single
            // request in inValues.
            return new object[] {
                    retVal};
        }
    }
}
