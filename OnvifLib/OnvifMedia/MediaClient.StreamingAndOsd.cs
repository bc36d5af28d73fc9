/*
 * Gives callers three ways to invoke each media service operation over the channel that
 * ClientBase<Media> manages: a blocking method, a Begin/End pair, and an event-based XxxAsync
 * method. The event-based path runs through ClientBase.InvokeAsync. It calls a private OnBegin
 * adapter with a one-element array holding the request, later calls an OnEnd adapter that wraps
 * the response in a one-element array, and then posts an OnCompleted handler that raises the
 * matching Completed event. The three delegates each operation needs are cached in instance fields
 * on first use. Handlers must be attached before the Async call starts, since a completion with no
 * subscribers is dropped.
 */
namespace OnvifLib.OnvifMedia {
    
    
    public partial class MediaClient : System.ServiceModel.ClientBase<Media>, Media {
        /// <summary>
        /// Starts GetStreamUri on the channel and returns without waiting. The IAsyncResult must
        /// later go to EndGetStreamUri, either from the callback or after waiting on its
        /// AsyncWaitHandle. The Advanced browsable state hides this pair from default IntelliSense,
        /// so GetStreamUriAsync is the usual entry.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetStreamUri(GetStreamUriRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetStreamUri(request, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the call if it is still running and returns the response. A service fault or
        /// communication failure is thrown here, not from the Begin call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public GetStreamUriResponse EndGetStreamUri(System.IAsyncResult result) {
            return base.Channel.EndGetStreamUri(result);
        }
        
        /// <summary>
        /// Adapter in the BeginOperationDelegate shape that InvokeAsync needs. inValues is the
        /// array built by GetStreamUriAsync, so index 0 holds the request. callback and asyncState
        /// belong to ClientBase, not to the caller's userState.
        /// </summary>
        private System.IAsyncResult OnBeginGetStreamUri(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GetStreamUriRequest request = ((GetStreamUriRequest)(inValues[0]));
            return this.BeginGetStreamUri(request, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the typed response as the single element of the object[] that ClientBase keeps as
        /// Results. If EndGetStreamUri throws, ClientBase catches the exception and reports it as
        /// Error, with Results left null.
        /// </summary>
        private object[] OnEndGetStreamUri(System.IAsyncResult result) {
            GetStreamUriResponse retVal = this.EndGetStreamUri(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted through the SynchronizationContext captured when GetStreamUriAsync was called, so
        /// in a UI application handlers run on the UI thread. Without subscribers, both the result
        /// and any error are discarded.
        /// </summary>
        private void OnGetStreamUriCompleted(object state) {
            if ((this.GetStreamUriCompleted != null)) {
                // state is the InvokeAsyncCompletedEventArgs that ClientBase posts, and its four
                // parts pass unchanged into the typed args.
                System.ServiceModel.ClientBase<Media>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Media>.InvokeAsyncCompletedEventArgs)(state));
                this.GetStreamUriCompleted(this, new GetStreamUriCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState, so handlers cannot tell concurrent GetStreamUri calls apart by
        /// UserState.
        /// </summary>
        public void GetStreamUriAsync(GetStreamUriRequest request) {
            this.GetStreamUriAsync(request, null);
        }
        
        /// <summary>
        /// Each delegate is built only the first time this method runs on the instance and is kept
        /// in its field, so later calls reuse it.
        /// </summary>
        public void GetStreamUriAsync(GetStreamUriRequest request, object userState) {
            if ((this.onBeginGetStreamUriDelegate == null)) {
                this.onBeginGetStreamUriDelegate = new System.ServiceModel.ClientBase<Media>.BeginOperationDelegate(this.OnBeginGetStreamUri);
            }
            if ((this.onEndGetStreamUriDelegate == null)) {
                this.onEndGetStreamUriDelegate = new System.ServiceModel.ClientBase<Media>.EndOperationDelegate(this.OnEndGetStreamUri);
            }
            if ((this.onGetStreamUriCompletedDelegate == null)) {
                this.onGetStreamUriCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetStreamUriCompleted);
            }
            // Returns at once. Trace for GetStreamUriAsync(req, tag): OnBeginGetStreamUri gets
            // {req}, OnEndGetStreamUri turns the reply into {resp}, and then
            // OnGetStreamUriCompleted raises the event with Results {resp} and UserState tag.
            base.InvokeAsync(this.onBeginGetStreamUriDelegate, new object[] {
                        request}, this.onEndGetStreamUriDelegate, this.onGetStreamUriCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks the calling thread until the service replies and throws on a fault or
        /// communication failure, so it is unsuited to a UI thread.
        /// </summary>
        public StartMulticastStreamingResponse StartMulticastStreaming(StartMulticastStreamingRequest request) {
            return base.Channel.StartMulticastStreaming(request);
        }
        
        /// <summary>
        /// The callback is not marshalled to any SynchronizationContext. asyncState comes back as
        /// the result's AsyncState for the callback to use.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStartMulticastStreaming(StartMulticastStreamingRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStartMulticastStreaming(request, callback, asyncState);
        }
        
        /// <summary>
        /// Accepts only an IAsyncResult returned by BeginStartMulticastStreaming on this client. It
        /// returns the response or throws the error the call ended with.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public StartMulticastStreamingResponse EndStartMulticastStreaming(System.IAsyncResult result) {
            return base.Channel.EndStartMulticastStreaming(result);
        }
        
        /// <summary>
        /// Recovers the StartMulticastStreamingRequest that StartMulticastStreamingAsync placed at
        /// index 0 and starts the channel call with the callback ClientBase supplies.
        /// </summary>
        private System.IAsyncResult OnBeginStartMulticastStreaming(object[] inValues, System.AsyncCallback callback, object asyncState) {
            StartMulticastStreamingRequest request = ((StartMulticastStreamingRequest)(inValues[0]));
            return this.BeginStartMulticastStreaming(request, callback, asyncState);
        }
        
        private object[] OnEndStartMulticastStreaming(System.IAsyncResult result) {
            StartMulticastStreamingResponse retVal = this.EndStartMulticastStreaming(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// On failure Results is null and only Error is set, so handlers need to check Error before
        /// using the result.
        /// </summary>
        private void OnStartMulticastStreamingCompleted(object state) {
            if ((this.StartMulticastStreamingCompleted != null)) {
                System.ServiceModel.ClientBase<Media>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Media>.InvokeAsyncCompletedEventArgs)(state));
                this.StartMulticastStreamingCompleted(this, new StartMulticastStreamingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void StartMulticastStreamingAsync(StartMulticastStreamingRequest request) {
            this.StartMulticastStreamingAsync(request, null);
        }
        
        /// <summary>
        /// Same lazy caching as the other Async methods: three null checks, with at most one
        /// allocation of each delegate per client instance.
        /// </summary>
        public void StartMulticastStreamingAsync(StartMulticastStreamingRequest request, object userState) {
            if ((this.onBeginStartMulticastStreamingDelegate == null)) {
                this.onBeginStartMulticastStreamingDelegate = new System.ServiceModel.ClientBase<Media>.BeginOperationDelegate(this.OnBeginStartMulticastStreaming);
            }
            if ((this.onEndStartMulticastStreamingDelegate == null)) {
                this.onEndStartMulticastStreamingDelegate = new System.ServiceModel.ClientBase<Media>.EndOperationDelegate(this.OnEndStartMulticastStreaming);
            }
            if ((this.onStartMulticastStreamingCompletedDelegate == null)) {
                this.onStartMulticastStreamingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStartMulticastStreamingCompleted);
            }
            // ClientBase tracks the operation from here, and the completion is posted back to the
            // context that was current at this call.
            base.InvokeAsync(this.onBeginStartMulticastStreamingDelegate, new object[] {
                        request}, this.onEndStartMulticastStreamingDelegate, this.onStartMulticastStreamingCompletedDelegate, userState);
        }
        
        /// <summary>
        /// ClientBase opens the channel on first use if Open was not called beforehand.
        /// </summary>
        public StopMulticastStreamingResponse StopMulticastStreaming(StopMulticastStreamingRequest request) {
            return base.Channel.StopMulticastStreaming(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStopMulticastStreaming(StopMulticastStreamingRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStopMulticastStreaming(request, callback, asyncState);
        }
        
        /// <summary>
        /// Calling End before the operation finishes blocks the current thread until it does.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public StopMulticastStreamingResponse EndStopMulticastStreaming(System.IAsyncResult result) {
            return base.Channel.EndStopMulticastStreaming(result);
        }
        
        /// <summary>
        /// Unwraps the StopMulticastStreamingRequest from inValues[0] and starts the channel call
        /// with the callback and state that ClientBase supplies.
        /// </summary>
        private System.IAsyncResult OnBeginStopMulticastStreaming(object[] inValues, System.AsyncCallback callback, object asyncState) {
            StopMulticastStreamingRequest request = ((StopMulticastStreamingRequest)(inValues[0]));
            return this.BeginStopMulticastStreaming(request, callback, asyncState);
        }
        
        /// <summary>
        /// The one-element array returned here is the only way the StopMulticastStreamingResponse
        /// reaches StopMulticastStreamingCompleted handlers.
        /// </summary>
        private object[] OnEndStopMulticastStreaming(System.IAsyncResult result) {
            StopMulticastStreamingResponse retVal = this.EndStopMulticastStreaming(result);
            return new object[] {
                    retVal};
        }
        
        private void OnStopMulticastStreamingCompleted(object state) {
            if ((this.StopMulticastStreamingCompleted != null)) {
                System.ServiceModel.ClientBase<Media>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Media>.InvokeAsyncCompletedEventArgs)(state));
                // UserState is the value given to StopMulticastStreamingAsync, or null when the
                // one-argument overload was used.
                this.StopMulticastStreamingCompleted(this, new StopMulticastStreamingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the event-based call without a userState.
        /// </summary>
        public void StopMulticastStreamingAsync(StopMulticastStreamingRequest request) {
            this.StopMulticastStreamingAsync(request, null);
        }
        
        /// <summary>
        /// These delegate fields are only set here, from null to an instance, and never cleared, so
        /// the cached adapters live as long as the client.
        /// </summary>
        public void StopMulticastStreamingAsync(StopMulticastStreamingRequest request, object userState) {
            if ((this.onBeginStopMulticastStreamingDelegate == null)) {
                this.onBeginStopMulticastStreamingDelegate = new System.ServiceModel.ClientBase<Media>.BeginOperationDelegate(this.OnBeginStopMulticastStreaming);
            }
            if ((this.onEndStopMulticastStreamingDelegate == null)) {
                this.onEndStopMulticastStreamingDelegate = new System.ServiceModel.ClientBase<Media>.EndOperationDelegate(this.OnEndStopMulticastStreaming);
            }
            if ((this.onStopMulticastStreamingCompletedDelegate == null)) {
                this.onStopMulticastStreamingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStopMulticastStreamingCompleted);
            }
            // The completion order is fixed: the end adapter runs before the completion handler,
            // so Results is filled before the event fires.
            base.InvokeAsync(this.onBeginStopMulticastStreamingDelegate, new object[] {
                        request}, this.onEndStopMulticastStreamingDelegate, this.onStopMulticastStreamingCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the request and waits for the reply, and the client keeps nothing from it.
        /// </summary>
        public SetSynchronizationPointResponse SetSynchronizationPoint(SetSynchronizationPointRequest request) {
            return base.Channel.SetSynchronizationPoint(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSynchronizationPoint(SetSynchronizationPointRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSynchronizationPoint(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SetSynchronizationPointResponse EndSetSynchronizationPoint(System.IAsyncResult result) {
            return base.Channel.EndSetSynchronizationPoint(result);
        }
        
        private System.IAsyncResult OnBeginSetSynchronizationPoint(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The cast relies on SetSynchronizationPointAsync building an array with the request
            // at index 0, so changing one side means changing the other.
            SetSynchronizationPointRequest request = ((SetSynchronizationPointRequest)(inValues[0]));
            return this.BeginSetSynchronizationPoint(request, callback, asyncState);
        }
        
        private object[] OnEndSetSynchronizationPoint(System.IAsyncResult result) {
            SetSynchronizationPointResponse retVal = this.EndSetSynchronizationPoint(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSetSynchronizationPointCompleted(object state) {
            if ((this.SetSynchronizationPointCompleted != null)) {
                // Copies Results, Error, Cancelled and UserState from ClientBase's untyped args
                // into SetSynchronizationPointCompletedEventArgs before calling the handlers.
                System.ServiceModel.ClientBase<Media>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Media>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSynchronizationPointCompleted(this, new SetSynchronizationPointCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload for callers that do not need to match completions, so UserState will be null.
        /// </summary>
        public void SetSynchronizationPointAsync(SetSynchronizationPointRequest request) {
            this.SetSynchronizationPointAsync(request, null);
        }
        
        public void SetSynchronizationPointAsync(SetSynchronizationPointRequest request, object userState) {
            if ((this.onBeginSetSynchronizationPointDelegate == null)) {
                this.onBeginSetSynchronizationPointDelegate = new System.ServiceModel.ClientBase<Media>.BeginOperationDelegate(this.OnBeginSetSynchronizationPoint);
            }
            if ((this.onEndSetSynchronizationPointDelegate == null)) {
                this.onEndSetSynchronizationPointDelegate = new System.ServiceModel.ClientBase<Media>.EndOperationDelegate(this.OnEndSetSynchronizationPoint);
            }
            if ((this.onSetSynchronizationPointCompletedDelegate == null)) {
                this.onSetSynchronizationPointCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSynchronizationPointCompleted);
            }
            // Several calls can be in flight at once. Each gets its own operation, and userState
            // is how a handler matches a completion to its call.
            base.InvokeAsync(this.onBeginSetSynchronizationPointDelegate, new object[] {
                        request}, this.onEndSetSynchronizationPointDelegate, this.onSetSynchronizationPointCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Direct blocking call that returns the response exactly as the channel delivers it.
        /// </summary>
        public GetSnapshotUriResponse GetSnapshotUri(GetSnapshotUriRequest request) {
            return base.Channel.GetSnapshotUri(request);
        }
        
        /// <summary>
        /// Like the other Begin methods, this returns as soon as the request is handed to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSnapshotUri(GetSnapshotUriRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSnapshotUri(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public GetSnapshotUriResponse EndGetSnapshotUri(System.IAsyncResult result) {
            return base.Channel.EndGetSnapshotUri(result);
        }
        
        private System.IAsyncResult OnBeginGetSnapshotUri(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GetSnapshotUriRequest request = ((GetSnapshotUriRequest)(inValues[0]));
            return this.BeginGetSnapshotUri(request, callback, asyncState);
        }
        
        private object[] OnEndGetSnapshotUri(System.IAsyncResult result) {
            // Runs after the channel signals completion, so EndGetSnapshotUri here does not block
            // because the operation has already finished.
            GetSnapshotUriResponse retVal = this.EndGetSnapshotUri(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSnapshotUriCompleted(object state) {
            // The null test skips building GetSnapshotUriCompletedEventArgs when nobody listens.
            if ((this.GetSnapshotUriCompleted != null)) {
                System.ServiceModel.ClientBase<Media>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Media>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSnapshotUriCompleted(this, new GetSnapshotUriCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState, as with the other one-argument overloads.
        /// </summary>
        public void GetSnapshotUriAsync(GetSnapshotUriRequest request) {
            this.GetSnapshotUriAsync(request, null);
        }
        
        /// <summary>
        /// userState may be any object, including null. This client never reads it and only carries
        /// it to the event args.
        /// </summary>
        public void GetSnapshotUriAsync(GetSnapshotUriRequest request, object userState) {
            if ((this.onBeginGetSnapshotUriDelegate == null)) {
                this.onBeginGetSnapshotUriDelegate = new System.ServiceModel.ClientBase<Media>.BeginOperationDelegate(this.OnBeginGetSnapshotUri);
            }
            if ((this.onEndGetSnapshotUriDelegate == null)) {
                this.onEndGetSnapshotUriDelegate = new System.ServiceModel.ClientBase<Media>.EndOperationDelegate(this.OnEndGetSnapshotUri);
            }
            if ((this.onGetSnapshotUriCompletedDelegate == null)) {
                this.onGetSnapshotUriCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSnapshotUriCompleted);
            }
            base.InvokeAsync(this.onBeginGetSnapshotUriDelegate, new object[] {
                        request}, this.onEndGetSnapshotUriDelegate, this.onGetSnapshotUriCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the GetVideoSourceModesResponse from the channel while the caller waits for it.
        /// </summary>
        public GetVideoSourceModesResponse GetVideoSourceModes(GetVideoSourceModesRequest request) {
            return base.Channel.GetVideoSourceModes(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetVideoSourceModes(GetVideoSourceModesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetVideoSourceModes(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public GetVideoSourceModesResponse EndGetVideoSourceModes(System.IAsyncResult result) {
            return base.Channel.EndGetVideoSourceModes(result);
        }
        
        private System.IAsyncResult OnBeginGetVideoSourceModes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GetVideoSourceModesRequest request = ((GetVideoSourceModesRequest)(inValues[0]));
            return this.BeginGetVideoSourceModes(request, callback, asyncState);
        }
        
        /// <summary>
        /// ClientBase invokes this once per completed GetVideoSourceModes call, so a fresh array is
        /// allocated for each completion.
        /// </summary>
        private object[] OnEndGetVideoSourceModes(System.IAsyncResult result) {
            GetVideoSourceModesResponse retVal = this.EndGetVideoSourceModes(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetVideoSourceModesCompleted(object state) {
            if ((this.GetVideoSourceModesCompleted != null)) {
                System.ServiceModel.ClientBase<Media>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Media>.InvokeAsyncCompletedEventArgs)(state));
                this.GetVideoSourceModesCompleted(this, new GetVideoSourceModesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetVideoSourceModesAsync(GetVideoSourceModesRequest request) {
            this.GetVideoSourceModesAsync(request, null);
        }
        
        /// <summary>
        /// The delegates and the GetVideoSourceModesCompleted event belong to the client instance,
        /// so handlers fire for every GetVideoSourceModesAsync call made on this instance.
        /// </summary>
        public void GetVideoSourceModesAsync(GetVideoSourceModesRequest request, object userState) {
            if ((this.onBeginGetVideoSourceModesDelegate == null)) {
                this.onBeginGetVideoSourceModesDelegate = new System.ServiceModel.ClientBase<Media>.BeginOperationDelegate(this.OnBeginGetVideoSourceModes);
            }
            if ((this.onEndGetVideoSourceModesDelegate == null)) {
                this.onEndGetVideoSourceModesDelegate = new System.ServiceModel.ClientBase<Media>.EndOperationDelegate(this.OnEndGetVideoSourceModes);
            }
            if ((this.onGetVideoSourceModesCompletedDelegate == null)) {
                this.onGetVideoSourceModesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetVideoSourceModesCompleted);
            }
            base.InvokeAsync(this.onBeginGetVideoSourceModesDelegate, new object[] {
                        request}, this.onEndGetVideoSourceModesDelegate, this.onGetVideoSourceModesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking forward of SetVideoSourceModeRequest to the channel, returning its response.
        /// </summary>
        public SetVideoSourceModeResponse SetVideoSourceMode(SetVideoSourceModeRequest request) {
            return base.Channel.SetVideoSourceMode(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetVideoSourceMode(SetVideoSourceModeRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetVideoSourceMode(request, callback, asyncState);
        }
        
        /// <summary>
        /// End must be called once for each BeginSetVideoSourceMode to collect the response or the
        /// error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SetVideoSourceModeResponse EndSetVideoSourceMode(System.IAsyncResult result) {
            return base.Channel.EndSetVideoSourceMode(result);
        }
        
        private System.IAsyncResult OnBeginSetVideoSourceMode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SetVideoSourceModeRequest request = ((SetVideoSourceModeRequest)(inValues[0]));
            return this.BeginSetVideoSourceMode(request, callback, asyncState);
        }
        
        private object[] OnEndSetVideoSourceMode(System.IAsyncResult result) {
            SetVideoSourceModeResponse retVal = this.EndSetVideoSourceMode(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Handlers receive this client as sender, so one handler can serve several MediaClient
        /// instances.
        /// </summary>
        private void OnSetVideoSourceModeCompleted(object state) {
            if ((this.SetVideoSourceModeCompleted != null)) {
                System.ServiceModel.ClientBase<Media>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Media>.InvokeAsyncCompletedEventArgs)(state));
                this.SetVideoSourceModeCompleted(this, new SetVideoSourceModeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts SetVideoSourceMode in the event-based style with no userState.
        /// </summary>
        public void SetVideoSourceModeAsync(SetVideoSourceModeRequest request) {
            this.SetVideoSourceModeAsync(request, null);
        }
        
        public void SetVideoSourceModeAsync(SetVideoSourceModeRequest request, object userState) {
            if ((this.onBeginSetVideoSourceModeDelegate == null)) {
                this.onBeginSetVideoSourceModeDelegate = new System.ServiceModel.ClientBase<Media>.BeginOperationDelegate(this.OnBeginSetVideoSourceMode);
            }
            if ((this.onEndSetVideoSourceModeDelegate == null)) {
                this.onEndSetVideoSourceModeDelegate = new System.ServiceModel.ClientBase<Media>.EndOperationDelegate(this.OnEndSetVideoSourceMode);
            }
            if ((this.onSetVideoSourceModeCompletedDelegate == null)) {
                this.onSetVideoSourceModeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetVideoSourceModeCompleted);
            }
            // Same three-step path as the other operations: begin adapter, end adapter, then
            // completion posted to the captured context.
            base.InvokeAsync(this.onBeginSetVideoSourceModeDelegate, new object[] {
                        request}, this.onEndSetVideoSourceModeDelegate, this.onSetVideoSourceModeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards GetOSDsRequest and blocks until GetOSDsResponse arrives.
        /// </summary>
        public GetOSDsResponse GetOSDs(GetOSDsRequest request) {
            return base.Channel.GetOSDs(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOSDs(GetOSDsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOSDs(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public GetOSDsResponse EndGetOSDs(System.IAsyncResult result) {
            return base.Channel.EndGetOSDs(result);
        }
        
        /// <summary>
        /// Trace for GetOSDsAsync(req, 7): InvokeAsync passes {req}, so inValues[0] is req and
        /// BeginGetOSDs starts the call.
        /// </summary>
        private System.IAsyncResult OnBeginGetOSDs(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GetOSDsRequest request = ((GetOSDsRequest)(inValues[0]));
            return this.BeginGetOSDs(request, callback, asyncState);
        }
        
        /// <summary>
        /// When the call finishes, EndGetOSDs yields resp and this method returns {resp}.
        /// </summary>
        private object[] OnEndGetOSDs(System.IAsyncResult result) {
            GetOSDsResponse retVal = this.EndGetOSDs(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// The event then fires with Results {resp}, Error null and UserState 7. Had the call
        /// failed, Results would be null and Error would hold the exception.
        /// </summary>
        private void OnGetOSDsCompleted(object state) {
            if ((this.GetOSDsCompleted != null)) {
                System.ServiceModel.ClientBase<Media>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Media>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOSDsCompleted(this, new GetOSDsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOSDsAsync(GetOSDsRequest request) {
            this.GetOSDsAsync(request, null);
        }
        
        /// <summary>
        /// Lazy delegate setup, shared by every GetOSDsAsync call on this client.
        /// </summary>
        public void GetOSDsAsync(GetOSDsRequest request, object userState) {
            if ((this.onBeginGetOSDsDelegate == null)) {
                this.onBeginGetOSDsDelegate = new System.ServiceModel.ClientBase<Media>.BeginOperationDelegate(this.OnBeginGetOSDs);
            }
            if ((this.onEndGetOSDsDelegate == null)) {
                this.onEndGetOSDsDelegate = new System.ServiceModel.ClientBase<Media>.EndOperationDelegate(this.OnEndGetOSDs);
            }
            if ((this.onGetOSDsCompletedDelegate == null)) {
                this.onGetOSDsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOSDsCompleted);
            }
            base.InvokeAsync(this.onBeginGetOSDsDelegate, new object[] {
                        request}, this.onEndGetOSDsDelegate, this.onGetOSDsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards GetOSDRequest unchanged and waits for GetOSDResponse.
        /// </summary>
        public GetOSDResponse GetOSD(GetOSDRequest request) {
            return base.Channel.GetOSD(request);
        }
        
        /// <summary>
        /// asyncState is opaque to the client and is only handed back through the IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOSD(GetOSDRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOSD(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public GetOSDResponse EndGetOSD(System.IAsyncResult result) {
            return base.Channel.EndGetOSD(result);
        }
        
        private System.IAsyncResult OnBeginGetOSD(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GetOSDRequest request = ((GetOSDRequest)(inValues[0]));
            return this.BeginGetOSD(request, callback, asyncState);
        }
        
        private object[] OnEndGetOSD(System.IAsyncResult result) {
            GetOSDResponse retVal = this.EndGetOSD(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetOSDCompleted(object state) {
            // Subscribers are read when this handler runs, not when GetOSDAsync was called, so a
            // handler attached in between still receives the event.
            if ((this.GetOSDCompleted != null)) {
                System.ServiceModel.ClientBase<Media>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Media>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOSDCompleted(this, new GetOSDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOSDAsync(GetOSDRequest request) {
            this.GetOSDAsync(request, null);
        }
        
        /// <summary>
        /// The three checks are independent, so each field is filled on the first call regardless
        /// of the others.
        /// </summary>
        public void GetOSDAsync(GetOSDRequest request, object userState) {
            if ((this.onBeginGetOSDDelegate == null)) {
                this.onBeginGetOSDDelegate = new System.ServiceModel.ClientBase<Media>.BeginOperationDelegate(this.OnBeginGetOSD);
            }
            if ((this.onEndGetOSDDelegate == null)) {
                this.onEndGetOSDDelegate = new System.ServiceModel.ClientBase<Media>.EndOperationDelegate(this.OnEndGetOSD);
            }
            if ((this.onGetOSDCompletedDelegate == null)) {
                this.onGetOSDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOSDCompleted);
            }
            // Nothing is returned, and the outcome arrives only through GetOSDCompleted.
            base.InvokeAsync(this.onBeginGetOSDDelegate, new object[] {
                        request}, this.onEndGetOSDDelegate, this.onGetOSDCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that returns GetOSDOptionsResponse from the channel.
        /// </summary>
        public GetOSDOptionsResponse GetOSDOptions(GetOSDOptionsRequest request) {
            return base.Channel.GetOSDOptions(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOSDOptions(GetOSDOptionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOSDOptions(request, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows whatever the channel call failed with, because the Begin half reports failure
        /// only through this method.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public GetOSDOptionsResponse EndGetOSDOptions(System.IAsyncResult result) {
            return base.Channel.EndGetOSDOptions(result);
        }
        
        private System.IAsyncResult OnBeginGetOSDOptions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GetOSDOptionsRequest request = ((GetOSDOptionsRequest)(inValues[0]));
            return this.BeginGetOSDOptions(request, callback, asyncState);
        }
        
        private object[] OnEndGetOSDOptions(System.IAsyncResult result) {
            GetOSDOptionsResponse retVal = this.EndGetOSDOptions(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Like every completion handler here, it casts state without checking and relies on
        /// ClientBase to post InvokeAsyncCompletedEventArgs.
        /// </summary>
        private void OnGetOSDOptionsCompleted(object state) {
            if ((this.GetOSDOptionsCompleted != null)) {
                System.ServiceModel.ClientBase<Media>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Media>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOSDOptionsCompleted(this, new GetOSDOptionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOSDOptionsAsync(GetOSDOptionsRequest request) {
            this.GetOSDOptionsAsync(request, null);
        }
        
        public void GetOSDOptionsAsync(GetOSDOptionsRequest request, object userState) {
            if ((this.onBeginGetOSDOptionsDelegate == null)) {
                this.onBeginGetOSDOptionsDelegate = new System.ServiceModel.ClientBase<Media>.BeginOperationDelegate(this.OnBeginGetOSDOptions);
            }
            if ((this.onEndGetOSDOptionsDelegate == null)) {
                this.onEndGetOSDOptionsDelegate = new System.ServiceModel.ClientBase<Media>.EndOperationDelegate(this.OnEndGetOSDOptions);
            }
            if ((this.onGetOSDOptionsCompletedDelegate == null)) {
                this.onGetOSDOptionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOSDOptionsCompleted);
            }
            // InvokeAsync needs all three delegates to be non-null, and the checks above ensure
            // that on every call.
            base.InvokeAsync(this.onBeginGetOSDOptionsDelegate, new object[] {
                        request}, this.onEndGetOSDOptionsDelegate, this.onGetOSDOptionsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards SetOSDRequest and waits. A service fault shows up as an exception from the
        /// channel.
        /// </summary>
        public SetOSDResponse SetOSD(SetOSDRequest request) {
            return base.Channel.SetOSD(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetOSD(SetOSDRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetOSD(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SetOSDResponse EndSetOSD(System.IAsyncResult result) {
            return base.Channel.EndSetOSD(result);
        }
        
        /// <summary>
        /// Reached through the delegate cached in onBeginSetOSDDelegate, and it never sees the
        /// caller's userState.
        /// </summary>
        private System.IAsyncResult OnBeginSetOSD(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SetOSDRequest request = ((SetOSDRequest)(inValues[0]));
            return this.BeginSetOSD(request, callback, asyncState);
        }
        
        private object[] OnEndSetOSD(System.IAsyncResult result) {
            SetOSDResponse retVal = this.EndSetOSD(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSetOSDCompleted(object state) {
            if ((this.SetOSDCompleted != null)) {
                System.ServiceModel.ClientBase<Media>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Media>.InvokeAsyncCompletedEventArgs)(state));
                this.SetOSDCompleted(this, new SetOSDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetOSDAsync(SetOSDRequest request) {
            this.SetOSDAsync(request, null);
        }
        
        /// <summary>
        /// Follows the caching pattern of every Async method here: the cached delegates point at
        /// OnBeginSetOSD, OnEndSetOSD and OnSetOSDCompleted.
        /// </summary>
        public void SetOSDAsync(SetOSDRequest request, object userState) {
            if ((this.onBeginSetOSDDelegate == null)) {
                this.onBeginSetOSDDelegate = new System.ServiceModel.ClientBase<Media>.BeginOperationDelegate(this.OnBeginSetOSD);
            }
            if ((this.onEndSetOSDDelegate == null)) {
                this.onEndSetOSDDelegate = new System.ServiceModel.ClientBase<Media>.EndOperationDelegate(this.OnEndSetOSD);
            }
            if ((this.onSetOSDCompletedDelegate == null)) {
                this.onSetOSDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetOSDCompleted);
            }
            // The completion for SetOSD goes only to SetOSDCompleted handlers, never to another
            // operation's event.
            base.InvokeAsync(this.onBeginSetOSDDelegate, new object[] {
                        request}, this.onEndSetOSDDelegate, this.onSetOSDCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards CreateOSDRequest and returns CreateOSDResponse once the service answers.
        /// </summary>
        public CreateOSDResponse CreateOSD(CreateOSDRequest request) {
            return base.Channel.CreateOSD(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateOSD(CreateOSDRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateOSD(request, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the CreateOSDResponse for the given IAsyncResult, or throws the error the call
        /// ended with.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CreateOSDResponse EndCreateOSD(System.IAsyncResult result) {
            return base.Channel.EndCreateOSD(result);
        }
        
        /// <summary>
        /// Used only through the cached onBeginCreateOSDDelegate, which the two-argument
        /// CreateOSDAsync creates.
        /// </summary>
        private System.IAsyncResult OnBeginCreateOSD(object[] inValues, System.AsyncCallback callback, object asyncState) {
            CreateOSDRequest request = ((CreateOSDRequest)(inValues[0]));
            return this.BeginCreateOSD(request, callback, asyncState);
        }
        
        private object[] OnEndCreateOSD(System.IAsyncResult result) {
            CreateOSDResponse retVal = this.EndCreateOSD(result);
            // Becomes Results for CreateOSDCompleted, holding the response at index 0.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises CreateOSDCompleted on the context captured when the CreateOSD call started.
        /// </summary>
        private void OnCreateOSDCompleted(object state) {
            if ((this.CreateOSDCompleted != null)) {
                System.ServiceModel.ClientBase<Media>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Media>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateOSDCompleted(this, new CreateOSDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Delegates to the two-argument CreateOSDAsync with a null userState, which sets up the
        /// delegates and starts InvokeAsync.
        /// </summary>
        public void CreateOSDAsync(CreateOSDRequest request) {
            this.CreateOSDAsync(request, null);
        }
    }
}
