namespace OnvifLib.OnvifMedia {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class MediaClient : System.ServiceModel.ClientBase<OnvifLib.OnvifMedia.Media>, OnvifLib.OnvifMedia.Media {
        
        private BeginOperationDelegate onBeginGetStreamUriDelegate;
        
        private EndOperationDelegate onEndGetStreamUriDelegate;
        
        private System.Threading.SendOrPostCallback onGetStreamUriCompletedDelegate;
        
        private BeginOperationDelegate onBeginStartMulticastStreamingDelegate;
        
        private EndOperationDelegate onEndStartMulticastStreamingDelegate;
        
        private System.Threading.SendOrPostCallback onStartMulticastStreamingCompletedDelegate;
        
        private BeginOperationDelegate onBeginStopMulticastStreamingDelegate;
        
        private EndOperationDelegate onEndStopMulticastStreamingDelegate;
        
        private System.Threading.SendOrPostCallback onStopMulticastStreamingCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSynchronizationPointDelegate;
        
        private EndOperationDelegate onEndSetSynchronizationPointDelegate;
        
        private System.Threading.SendOrPostCallback onSetSynchronizationPointCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSnapshotUriDelegate;
        
        private EndOperationDelegate onEndGetSnapshotUriDelegate;
        
        private System.Threading.SendOrPostCallback onGetSnapshotUriCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetVideoSourceModesDelegate;
        
        private EndOperationDelegate onEndGetVideoSourceModesDelegate;
        
        private System.Threading.SendOrPostCallback onGetVideoSourceModesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetVideoSourceModeDelegate;
        
        private EndOperationDelegate onEndSetVideoSourceModeDelegate;
        
        private System.Threading.SendOrPostCallback onSetVideoSourceModeCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOSDsDelegate;
        
        private EndOperationDelegate onEndGetOSDsDelegate;
        
        private System.Threading.SendOrPostCallback onGetOSDsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOSDDelegate;
        
        private EndOperationDelegate onEndGetOSDDelegate;
        
        private System.Threading.SendOrPostCallback onGetOSDCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOSDOptionsDelegate;
        
        private EndOperationDelegate onEndGetOSDOptionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetOSDOptionsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetOSDDelegate;
        
        private EndOperationDelegate onEndSetOSDDelegate;
        
        private System.Threading.SendOrPostCallback onSetOSDCompletedDelegate;
        
        private BeginOperationDelegate onBeginCreateOSDDelegate;
        
        private EndOperationDelegate onEndCreateOSDDelegate;
        
        private System.Threading.SendOrPostCallback onCreateOSDCompletedDelegate;
        
        public event System.EventHandler<GetStreamUriCompletedEventArgs> GetStreamUriCompleted;
        
        public event System.EventHandler<StartMulticastStreamingCompletedEventArgs> StartMulticastStreamingCompleted;
        
        public event System.EventHandler<StopMulticastStreamingCompletedEventArgs> StopMulticastStreamingCompleted;
        
        public event System.EventHandler<SetSynchronizationPointCompletedEventArgs> SetSynchronizationPointCompleted;
        
        public event System.EventHandler<GetSnapshotUriCompletedEventArgs> GetSnapshotUriCompleted;
        
        public event System.EventHandler<GetVideoSourceModesCompletedEventArgs> GetVideoSourceModesCompleted;
        
        public event System.EventHandler<SetVideoSourceModeCompletedEventArgs> SetVideoSourceModeCompleted;
        
        public event System.EventHandler<GetOSDsCompletedEventArgs> GetOSDsCompleted;
        
        public event System.EventHandler<GetOSDCompletedEventArgs> GetOSDCompleted;
        
        public event System.EventHandler<GetOSDOptionsCompletedEventArgs> GetOSDOptionsCompleted;
        
        public event System.EventHandler<SetOSDCompletedEventArgs> SetOSDCompleted;
        
        public event System.EventHandler<CreateOSDCompletedEventArgs> CreateOSDCompleted;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetProfiles(GetProfilesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetProfiles(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public GetProfilesResponse EndGetProfiles(System.IAsyncResult result) {
            return base.Channel.EndGetProfiles(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetProfile(GetProfileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetProfile(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public GetProfileResponse EndGetProfile(System.IAsyncResult result) {
            return base.Channel.EndGetProfile(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateProfile(CreateProfileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateProfile(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CreateProfileResponse EndCreateProfile(System.IAsyncResult result) {
            return base.Channel.EndCreateProfile(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteProfile(DeleteProfileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteProfile(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DeleteProfileResponse EndDeleteProfile(System.IAsyncResult result) {
            return base.Channel.EndDeleteProfile(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddVideoEncoderConfiguration(AddVideoEncoderConfigurationRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddVideoEncoderConfiguration(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public AddVideoEncoderConfigurationResponse EndAddVideoEncoderConfiguration(System.IAsyncResult result) {
            return base.Channel.EndAddVideoEncoderConfiguration(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddVideoSourceConfiguration(AddVideoSourceConfigurationRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddVideoSourceConfiguration(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public AddVideoSourceConfigurationResponse EndAddVideoSourceConfiguration(System.IAsyncResult result) {
            return base.Channel.EndAddVideoSourceConfiguration(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddAudioEncoderConfiguration(AddAudioEncoderConfigurationRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddAudioEncoderConfiguration(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public AddAudioEncoderConfigurationResponse EndAddAudioEncoderConfiguration(System.IAsyncResult result) {
            return base.Channel.EndAddAudioEncoderConfiguration(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddAudioSourceConfiguration(AddAudioSourceConfigurationRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddAudioSourceConfiguration(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public AddAudioSourceConfigurationResponse EndAddAudioSourceConfiguration(System.IAsyncResult result) {
            return base.Channel.EndAddAudioSourceConfiguration(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddPTZConfiguration(AddPTZConfigurationRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddPTZConfiguration(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public AddPTZConfigurationResponse EndAddPTZConfiguration(System.IAsyncResult result) {
            return base.Channel.EndAddPTZConfiguration(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRemoveVideoEncoderConfiguration(RemoveVideoEncoderConfigurationRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveVideoEncoderConfiguration(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RemoveVideoEncoderConfigurationResponse EndRemoveVideoEncoderConfiguration(System.IAsyncResult result) {
            return base.Channel.EndRemoveVideoEncoderConfiguration(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRemoveAudioEncoderConfiguration(RemoveAudioEncoderConfigurationRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveAudioEncoderConfiguration(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RemoveAudioEncoderConfigurationResponse EndRemoveAudioEncoderConfiguration(System.IAsyncResult result) {
            return base.Channel.EndRemoveAudioEncoderConfiguration(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRemovePTZConfiguration(RemovePTZConfigurationRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemovePTZConfiguration(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RemovePTZConfigurationResponse EndRemovePTZConfiguration(System.IAsyncResult result) {
            return base.Channel.EndRemovePTZConfiguration(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetVideoEncoderConfigurations(GetVideoEncoderConfigurationsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetVideoEncoderConfigurations(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public GetVideoEncoderConfigurationsResponse EndGetVideoEncoderConfigurations(System.IAsyncResult result) {
            return base.Channel.EndGetVideoEncoderConfigurations(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetVideoEncoderConfiguration(GetVideoEncoderConfigurationRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetVideoEncoderConfiguration(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public GetVideoEncoderConfigurationResponse EndGetVideoEncoderConfiguration(System.IAsyncResult result) {
            return base.Channel.EndGetVideoEncoderConfiguration(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCompatibleVideoEncoderConfigurations(GetCompatibleVideoEncoderConfigurationsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCompatibleVideoEncoderConfigurations(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public GetCompatibleVideoEncoderConfigurationsResponse EndGetCompatibleVideoEncoderConfigurations(System.IAsyncResult result) {
            return base.Channel.EndGetCompatibleVideoEncoderConfigurations(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCompatibleVideoSourceConfigurations(GetCompatibleVideoSourceConfigurationsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCompatibleVideoSourceConfigurations(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public GetCompatibleVideoSourceConfigurationsResponse EndGetCompatibleVideoSourceConfigurations(System.IAsyncResult result) {
            return base.Channel.EndGetCompatibleVideoSourceConfigurations(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCompatibleAudioEncoderConfigurations(GetCompatibleAudioEncoderConfigurationsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCompatibleAudioEncoderConfigurations(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public GetCompatibleAudioEncoderConfigurationsResponse EndGetCompatibleAudioEncoderConfigurations(System.IAsyncResult result) {
            return base.Channel.EndGetCompatibleAudioEncoderConfigurations(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCompatibleAudioSourceConfigurations(GetCompatibleAudioSourceConfigurationsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCompatibleAudioSourceConfigurations(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public GetCompatibleAudioSourceConfigurationsResponse EndGetCompatibleAudioSourceConfigurations(System.IAsyncResult result) {
            return base.Channel.EndGetCompatibleAudioSourceConfigurations(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetVideoEncoderConfigurationOptions(GetVideoEncoderConfigurationOptionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetVideoEncoderConfigurationOptions(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public GetVideoEncoderConfigurationOptionsResponse EndGetVideoEncoderConfigurationOptions(System.IAsyncResult result) {
            return base.Channel.EndGetVideoEncoderConfigurationOptions(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetVideoEncoderConfiguration(SetVideoEncoderConfigurationRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetVideoEncoderConfiguration(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SetVideoEncoderConfigurationResponse EndSetVideoEncoderConfiguration(System.IAsyncResult result) {
            return base.Channel.EndSetVideoEncoderConfiguration(result);
        }
        
        /// <remarks/>
        public void CreateOSDAsync(CreateOSDRequest request, object userState) {
            if ((this.onBeginCreateOSDDelegate == null)) {
                this.onBeginCreateOSDDelegate = new System.ServiceModel.ClientBase<Media>.BeginOperationDelegate(this.OnBeginCreateOSD);
            }
            if ((this.onEndCreateOSDDelegate == null)) {
                this.onEndCreateOSDDelegate = new System.ServiceModel.ClientBase<Media>.EndOperationDelegate(this.OnEndCreateOSD);
            }
            if ((this.onCreateOSDCompletedDelegate == null)) {
                this.onCreateOSDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateOSDCompleted);
            }
            base.InvokeAsync(this.onBeginCreateOSDDelegate, new object[] {
                        request}, this.onEndCreateOSDDelegate, this.onCreateOSDCompletedDelegate, userState);
        }
    }
}
