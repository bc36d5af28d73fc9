/*
 * Wraps device operations for wireless status and network scans, system URIs, firmware upgrade,
 * system restore and storage configuration management, each offered in up to three calling styles
 * over one WCF channel. The synchronous and Begin/End methods forward straight to base.Channel.
 * Each event-based Async method hands ClientBase.InvokeAsync three delegates: the OnBegin one
 * unpacks the request from a one-element array and calls Begin, the OnEnd one calls End and packs
 * the response into a one-element array, and the OnCompleted one wraps the result in a typed
 * argument and raises the Completed event. The delegates are built on first use and kept in fields
 * of this client.
 */
namespace OnvifLib.OnvifDevice {
    public partial class DeviceClient : System.ServiceModel.ClientBase<Device>, Device {

        /// <summary>
        /// Runs as the SendOrPostCallback that InvokeAsync posts when the Dot11 status call ends;
        /// ClientBase posts it through the AsyncOperation captured when GetDot11StatusAsync was
        /// called, so under a UI SynchronizationContext it runs on that UI thread.
        /// </summary>
        private void OnGetDot11StatusCompleted(object state) {
            // With no subscriber the outcome, including any error, is dropped without notice.
            if ((this.GetDot11StatusCompleted != null)) {
                // state is the InvokeAsyncCompletedEventArgs built by InvokeAsync, carrying the
                // End delegate's array, any captured exception, the cancel flag and the caller's
                // userState.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // The four values pass through unchanged, so on success Error is null and Results
                // is the one-element array from the End delegate.
                this.GetDot11StatusCompleted(this, new GetDot11StatusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void GetDot11StatusAsync(GetDot11StatusRequest request) {
            // Supplies null as userState, so every call through this overload reports e.UserState
            // as null.
            this.GetDot11StatusAsync(request, null);
        }

        /// <remarks/>
        public void GetDot11StatusAsync(GetDot11StatusRequest request, object userState) {
            // Each of the three delegates is built on the first call and kept in its field, so
            // later calls on this client reuse the same delegate objects.
            if ((this.onBeginGetDot11StatusDelegate == null)) {
                this.onBeginGetDot11StatusDelegate = new BeginOperationDelegate(this.OnBeginGetDot11Status);
            }
            if ((this.onEndGetDot11StatusDelegate == null)) {
                this.onEndGetDot11StatusDelegate = new EndOperationDelegate(this.OnEndGetDot11Status);
            }
            if ((this.onGetDot11StatusCompletedDelegate == null)) {
                // AsyncOperation.PostOperationCompleted takes a SendOrPostCallback, and that is
                // how the completion is marshalled to the caller's synchronization context.
                this.onGetDot11StatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDot11StatusCompleted);
            }
            // Returns at once; the request travels as element 0 of the new array and userState
            // comes back unchanged as e.UserState.
            this.InvokeAsync(this.onBeginGetDot11StatusDelegate, new object[] {
                        request}, this.onEndGetDot11StatusDelegate, this.onGetDot11StatusCompletedDelegate, userState);
        }

        /// <remarks/>
        public ScanAvailableDot11NetworksResponse ScanAvailableDot11Networks(ScanAvailableDot11NetworksRequest request) {
            // Blocks the calling thread until the device replies; faults and communication errors
            // are thrown here instead of being reported through an event.
            return base.Channel.ScanAvailableDot11Networks(request);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginScanAvailableDot11Networks(ScanAvailableDot11NetworksRequest request, System.AsyncCallback callback, object asyncState) {
            // callback runs when the reply arrives, and asyncState comes back as the returned
            // IAsyncResult's AsyncState; that IAsyncResult must later be passed to
            // EndScanAvailableDot11Networks.
            return base.Channel.BeginScanAvailableDot11Networks(request, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ScanAvailableDot11NetworksResponse EndScanAvailableDot11Networks(System.IAsyncResult result) {
            // Waits if the exchange has not finished yet and rethrows any error it produced.
            return base.Channel.EndScanAvailableDot11Networks(result);
        }

        /// <summary>
        /// Adapts InvokeAsync's untyped argument array to the typed Begin call; InvokeAsync hands
        /// over the very array that ScanAvailableDot11NetworksAsync built.
        /// </summary>
        private System.IAsyncResult OnBeginScanAvailableDot11Networks(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 is the only slot; a null request passes the cast and is forwarded as null.
            ScanAvailableDot11NetworksRequest request = ((ScanAvailableDot11NetworksRequest)(inValues[0]));
            return this.BeginScanAvailableDot11Networks(request, callback, asyncState);
        }

        private object[] OnEndScanAvailableDot11Networks(System.IAsyncResult result) {
            // Runs inside InvokeAsync's completion handling, which catches an exception thrown
            // here and delivers it to the completed event as e.Error.
            ScanAvailableDot11NetworksResponse retVal = this.EndScanAvailableDot11Networks(result);
            // The one-element array becomes e.Results, so the response sits at e.Results[0].
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Example: after ScanAvailableDot11NetworksAsync(req, 5) succeeds, state holds Results = {
        /// response }, Error = null and UserState = 5, which are forwarded into the typed argument.
        /// </summary>
        private void OnScanAvailableDot11NetworksCompleted(object state) {
            if ((this.ScanAvailableDot11NetworksCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ScanAvailableDot11NetworksCompleted(this, new ScanAvailableDot11NetworksCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void ScanAvailableDot11NetworksAsync(ScanAvailableDot11NetworksRequest request) {
            // Forwards with a null userState.
            this.ScanAvailableDot11NetworksAsync(request, null);
        }

        /// <remarks/>
        public void ScanAvailableDot11NetworksAsync(ScanAvailableDot11NetworksRequest request, object userState) {
            // Only a missing delegate is created; one cached from an earlier scan call is left as
            // it is.
            if ((this.onBeginScanAvailableDot11NetworksDelegate == null)) {
                this.onBeginScanAvailableDot11NetworksDelegate = new BeginOperationDelegate(this.OnBeginScanAvailableDot11Networks);
            }
            if ((this.onEndScanAvailableDot11NetworksDelegate == null)) {
                this.onEndScanAvailableDot11NetworksDelegate = new EndOperationDelegate(this.OnEndScanAvailableDot11Networks);
            }
            if ((this.onScanAvailableDot11NetworksCompletedDelegate == null)) {
                this.onScanAvailableDot11NetworksCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnScanAvailableDot11NetworksCompleted);
            }
            // InvokeAsync starts the Begin call and returns; completion then flows through
            // OnEndScanAvailableDot11Networks, the posted OnScanAvailableDot11NetworksCompleted
            // and finally the ScanAvailableDot11NetworksCompleted event.
            this.InvokeAsync(this.onBeginScanAvailableDot11NetworksDelegate, new object[] {
                        request}, this.onEndScanAvailableDot11NetworksDelegate, this.onScanAvailableDot11NetworksCompletedDelegate, userState);
        }

        /// <remarks/>
        public GetSystemUrisResponse GetSystemUris(GetSystemUrisRequest request) {
            // Forwards the request object as given and returns the typed response; no argument
            // checks happen on this side.
            return base.Channel.GetSystemUris(request);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSystemUris(GetSystemUrisRequest request, System.AsyncCallback callback, object asyncState) {
            // EditorBrowsable Advanced hides this and EndGetSystemUris from IntelliSense by
            // default; GetSystemUrisAsync is the event-based alternative.
            return base.Channel.BeginGetSystemUris(request, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public GetSystemUrisResponse EndGetSystemUris(System.IAsyncResult result) {
            return base.Channel.EndGetSystemUris(result);
        }

        /// <summary>
        /// Example: with inValues = { req } from GetSystemUrisAsync, this returns
        /// BeginGetSystemUris(req, callback, asyncState); callback and asyncState belong to
        /// InvokeAsync, which uses them to run OnEndGetSystemUris once the reply arrives.
        /// </summary>
        private System.IAsyncResult OnBeginGetSystemUris(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GetSystemUrisRequest request = ((GetSystemUrisRequest)(inValues[0]));
            return this.BeginGetSystemUris(request, callback, asyncState);
        }

        private object[] OnEndGetSystemUris(System.IAsyncResult result) {
            // If this throws, no array is returned and the completed event carries the exception
            // in e.Error instead of results.
            GetSystemUrisResponse retVal = this.EndGetSystemUris(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// The subscriber list is read only now, so handlers attached after GetSystemUrisAsync was
        /// called but before completion still receive the event.
        /// </summary>
        private void OnGetSystemUrisCompleted(object state) {
            if ((this.GetSystemUrisCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSystemUrisCompleted(this, new GetSystemUrisCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void GetSystemUrisAsync(GetSystemUrisRequest request) {
            // Equivalent to GetSystemUrisAsync(request, null).
            this.GetSystemUrisAsync(request, null);
        }

        /// <remarks/>
        public void GetSystemUrisAsync(GetSystemUrisRequest request, object userState) {
            // Skips creation when a delegate from an earlier call is already cached.
            if ((this.onBeginGetSystemUrisDelegate == null)) {
                this.onBeginGetSystemUrisDelegate = new BeginOperationDelegate(this.OnBeginGetSystemUris);
            }
            if ((this.onEndGetSystemUrisDelegate == null)) {
                this.onEndGetSystemUrisDelegate = new EndOperationDelegate(this.OnEndGetSystemUris);
            }
            if ((this.onGetSystemUrisCompletedDelegate == null)) {
                this.onGetSystemUrisCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSystemUrisCompleted);
            }
            // Nothing is returned; the response reaches the caller only through
            // GetSystemUrisCompleted.
            this.InvokeAsync(this.onBeginGetSystemUrisDelegate, new object[] {
                        request}, this.onEndGetSystemUrisDelegate, this.onGetSystemUrisCompletedDelegate, userState);
        }

        /// <remarks/>
        public StartFirmwareUpgradeResponse StartFirmwareUpgrade(StartFirmwareUpgradeRequest request) {
            // Sends the request through the shared channel and returns the device's typed reply;
            // the first use of base.Channel creates that channel.
            return base.Channel.StartFirmwareUpgrade(request);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStartFirmwareUpgrade(StartFirmwareUpgradeRequest request, System.AsyncCallback callback, object asyncState) {
            // Same forwarding as the other Begin methods; the caller owns callback and asyncState
            // and gets them back through the IAsyncResult.
            return base.Channel.BeginStartFirmwareUpgrade(request, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public StartFirmwareUpgradeResponse EndStartFirmwareUpgrade(System.IAsyncResult result) {
            // Takes the IAsyncResult returned by BeginStartFirmwareUpgrade on this client and
            // yields its typed response.
            return base.Channel.EndStartFirmwareUpgrade(result);
        }

        private System.IAsyncResult OnBeginStartFirmwareUpgrade(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The array comes from StartFirmwareUpgradeAsync, which puts the request in slot 0.
            StartFirmwareUpgradeRequest request = ((StartFirmwareUpgradeRequest)(inValues[0]));
            return this.BeginStartFirmwareUpgrade(request, callback, asyncState);
        }

        private object[] OnEndStartFirmwareUpgrade(System.IAsyncResult result) {
            // An error from the firmware upgrade exchange surfaces here and is turned into e.Error
            // by InvokeAsync.
            StartFirmwareUpgradeResponse retVal = this.EndStartFirmwareUpgrade(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Builds StartFirmwareUpgradeCompletedEventArgs so subscribers get the operation-specific
        /// argument type rather than the general InvokeAsyncCompletedEventArgs.
        /// </summary>
        private void OnStartFirmwareUpgradeCompleted(object state) {
            if ((this.StartFirmwareUpgradeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.StartFirmwareUpgradeCompleted(this, new StartFirmwareUpgradeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void StartFirmwareUpgradeAsync(StartFirmwareUpgradeRequest request) {
            // userState defaults to null here.
            this.StartFirmwareUpgradeAsync(request, null);
        }

        /// <remarks/>
        public void StartFirmwareUpgradeAsync(StartFirmwareUpgradeRequest request, object userState) {
            if ((this.onBeginStartFirmwareUpgradeDelegate == null)) {
                this.onBeginStartFirmwareUpgradeDelegate = new BeginOperationDelegate(this.OnBeginStartFirmwareUpgrade);
            }
            if ((this.onEndStartFirmwareUpgradeDelegate == null)) {
                this.onEndStartFirmwareUpgradeDelegate = new EndOperationDelegate(this.OnEndStartFirmwareUpgrade);
            }
            if ((this.onStartFirmwareUpgradeCompletedDelegate == null)) {
                this.onStartFirmwareUpgradeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStartFirmwareUpgradeCompleted);
            }
            // Overlapping calls are not rejected here; their events arrive in the order the
            // replies complete, so a distinct userState is how a handler matches an event to its
            // call.
            this.InvokeAsync(this.onBeginStartFirmwareUpgradeDelegate, new object[] {
                        request}, this.onEndStartFirmwareUpgradeDelegate, this.onStartFirmwareUpgradeCompletedDelegate, userState);
        }

        /// <remarks/>
        public StartSystemRestoreResponse StartSystemRestore(StartSystemRestoreRequest request) {
            // Synchronous form: returns only after the device answers or the channel throws.
            return base.Channel.StartSystemRestore(request);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStartSystemRestore(StartSystemRestoreRequest request, System.AsyncCallback callback, object asyncState) {
            // Does not wait for the reply; the returned IAsyncResult tracks the pending restore
            // request.
            return base.Channel.BeginStartSystemRestore(request, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public StartSystemRestoreResponse EndStartSystemRestore(System.IAsyncResult result) {
            // Pairs with BeginStartSystemRestore and blocks until that exchange completes.
            return base.Channel.EndStartSystemRestore(result);
        }

        /// <summary>
        /// InvokeAsync supplies callback and asyncState; they are passed through untouched so
        /// InvokeAsync can finish the call itself.
        /// </summary>
        private System.IAsyncResult OnBeginStartSystemRestore(object[] inValues, System.AsyncCallback callback, object asyncState) {
            StartSystemRestoreRequest request = ((StartSystemRestoreRequest)(inValues[0]));
            return this.BeginStartSystemRestore(request, callback, asyncState);
        }

        private object[] OnEndStartSystemRestore(System.IAsyncResult result) {
            // The typed response is stored as the single element of the returned array.
            StartSystemRestoreResponse retVal = this.EndStartSystemRestore(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Runs on the synchronization context current when StartSystemRestoreAsync was called, or
        /// on a thread-pool thread when there was none.
        /// </summary>
        private void OnStartSystemRestoreCompleted(object state) {
            if ((this.StartSystemRestoreCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.StartSystemRestoreCompleted(this, new StartSystemRestoreCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void StartSystemRestoreAsync(StartSystemRestoreRequest request) {
            // Calls the two-argument overload with null state.
            this.StartSystemRestoreAsync(request, null);
        }

        /// <remarks/>
        public void StartSystemRestoreAsync(StartSystemRestoreRequest request, object userState) {
            // The three guards are independent, so each delegate is created exactly when its own
            // field is still null.
            if ((this.onBeginStartSystemRestoreDelegate == null)) {
                this.onBeginStartSystemRestoreDelegate = new BeginOperationDelegate(this.OnBeginStartSystemRestore);
            }
            if ((this.onEndStartSystemRestoreDelegate == null)) {
                this.onEndStartSystemRestoreDelegate = new EndOperationDelegate(this.OnEndStartSystemRestore);
            }
            if ((this.onStartSystemRestoreCompletedDelegate == null)) {
                this.onStartSystemRestoreCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStartSystemRestoreCompleted);
            }
            // Example: StartSystemRestoreAsync(req, "a") packs { req }, and the later
            // StartSystemRestoreCompleted event reports UserState = "a" with the response at
            // Results[0] on success.
            this.InvokeAsync(this.onBeginStartSystemRestoreDelegate, new object[] {
                        request}, this.onEndStartSystemRestoreDelegate, this.onStartSystemRestoreCompletedDelegate, userState);
        }

        /// <remarks/>
        public GetStorageConfigurationsResponse GetStorageConfigurations(GetStorageConfigurationsRequest request) {
            // Returns whatever response object the channel produces for the storage configurations
            // request.
            return base.Channel.GetStorageConfigurations(request);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetStorageConfigurations(GetStorageConfigurationsRequest request, System.AsyncCallback callback, object asyncState) {
            // Starts the request without blocking; pair it with EndGetStorageConfigurations.
            return base.Channel.BeginGetStorageConfigurations(request, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public GetStorageConfigurationsResponse EndGetStorageConfigurations(System.IAsyncResult result) {
            // Rethrows a fault or communication error from the exchange started by
            // BeginGetStorageConfigurations.
            return base.Channel.EndGetStorageConfigurations(result);
        }

        /// <summary>
        /// Called only by InvokeAsync through the cached begin delegate.
        /// </summary>
        private System.IAsyncResult OnBeginGetStorageConfigurations(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The cast matches what GetStorageConfigurationsAsync placed in the array.
            GetStorageConfigurationsRequest request = ((GetStorageConfigurationsRequest)(inValues[0]));
            return this.BeginGetStorageConfigurations(request, callback, asyncState);
        }

        private object[] OnEndGetStorageConfigurations(System.IAsyncResult result) {
            // Completes the channel call; its response becomes the result later seen by
            // GetStorageConfigurationsCompleted handlers.
            GetStorageConfigurationsResponse retVal = this.EndGetStorageConfigurations(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises GetStorageConfigurationsCompleted with the values InvokeAsync collected, or does
        /// nothing when no handler is attached.
        /// </summary>
        private void OnGetStorageConfigurationsCompleted(object state) {
            if ((this.GetStorageConfigurationsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetStorageConfigurationsCompleted(this, new GetStorageConfigurationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void GetStorageConfigurationsAsync(GetStorageConfigurationsRequest request) {
            // Delegates to the overload below with null userState.
            this.GetStorageConfigurationsAsync(request, null);
        }

        /// <remarks/>
        public void GetStorageConfigurationsAsync(GetStorageConfigurationsRequest request, object userState) {
            // Builds the delegate on first use; the begin, end and completion delegates together
            // let InvokeAsync drive the whole call without further code here.
            if ((this.onBeginGetStorageConfigurationsDelegate == null)) {
                this.onBeginGetStorageConfigurationsDelegate = new BeginOperationDelegate(this.OnBeginGetStorageConfigurations);
            }
            if ((this.onEndGetStorageConfigurationsDelegate == null)) {
                this.onEndGetStorageConfigurationsDelegate = new EndOperationDelegate(this.OnEndGetStorageConfigurations);
            }
            if ((this.onGetStorageConfigurationsCompletedDelegate == null)) {
                this.onGetStorageConfigurationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetStorageConfigurationsCompleted);
            }
            // Starts the exchange and returns without waiting for the device.
            this.InvokeAsync(this.onBeginGetStorageConfigurationsDelegate, new object[] {
                        request}, this.onEndGetStorageConfigurationsDelegate, this.onGetStorageConfigurationsCompletedDelegate, userState);
        }

        /// <remarks/>
        public CreateStorageConfigurationResponse CreateStorageConfiguration(CreateStorageConfigurationRequest request) {
            // Blocking create call; the response object is returned exactly as the channel
            // produced it.
            return base.Channel.CreateStorageConfiguration(request);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateStorageConfiguration(CreateStorageConfigurationRequest request, System.AsyncCallback callback, object asyncState) {
            // The caller's callback fires on completion; CreateStorageConfigurationAsync is the
            // event-based alternative.
            return base.Channel.BeginCreateStorageConfiguration(request, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CreateStorageConfigurationResponse EndCreateStorageConfiguration(System.IAsyncResult result) {
            // Must receive the IAsyncResult from BeginCreateStorageConfiguration; it yields the
            // response or throws the exchange's error.
            return base.Channel.EndCreateStorageConfiguration(result);
        }

        /// <summary>
        /// Unpacks the single request InvokeAsync was given and starts the Begin call.
        /// </summary>
        private System.IAsyncResult OnBeginCreateStorageConfiguration(object[] inValues, System.AsyncCallback callback, object asyncState) {
            CreateStorageConfigurationRequest request = ((CreateStorageConfigurationRequest)(inValues[0]));
            return this.BeginCreateStorageConfiguration(request, callback, asyncState);
        }

        private object[] OnEndCreateStorageConfiguration(System.IAsyncResult result) {
            // A thrown exception here ends up in e.Error of CreateStorageConfigurationCompleted
            // rather than reaching the caller of CreateStorageConfigurationAsync.
            CreateStorageConfigurationResponse retVal = this.EndCreateStorageConfiguration(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Forwards Results, Error, Cancelled and UserState into
        /// CreateStorageConfigurationCompletedEventArgs.
        /// </summary>
        private void OnCreateStorageConfigurationCompleted(object state) {
            if ((this.CreateStorageConfigurationCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CreateStorageConfigurationCompleted(this, new CreateStorageConfigurationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void CreateStorageConfigurationAsync(CreateStorageConfigurationRequest request) {
            // userState is null for this overload.
            this.CreateStorageConfigurationAsync(request, null);
        }

        /// <remarks/>
        public void CreateStorageConfigurationAsync(CreateStorageConfigurationRequest request, object userState) {
            // Reuses the delegate from an earlier create call when one is already cached.
            if ((this.onBeginCreateStorageConfigurationDelegate == null)) {
                this.onBeginCreateStorageConfigurationDelegate = new BeginOperationDelegate(this.OnBeginCreateStorageConfiguration);
            }
            if ((this.onEndCreateStorageConfigurationDelegate == null)) {
                this.onEndCreateStorageConfigurationDelegate = new EndOperationDelegate(this.OnEndCreateStorageConfiguration);
            }
            if ((this.onCreateStorageConfigurationCompletedDelegate == null)) {
                this.onCreateStorageConfigurationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateStorageConfigurationCompleted);
            }
            // Queues nothing itself; InvokeAsync starts the Begin call right away and later posts
            // the completion.
            this.InvokeAsync(this.onBeginCreateStorageConfigurationDelegate, new object[] {
                        request}, this.onEndCreateStorageConfigurationDelegate, this.onCreateStorageConfigurationCompletedDelegate, userState);
        }

        /// <remarks/>
        public GetStorageConfigurationResponse GetStorageConfiguration(GetStorageConfigurationRequest request) {
            // Blocking read of one storage configuration; errors are thrown to the caller.
            return base.Channel.GetStorageConfiguration(request);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetStorageConfiguration(GetStorageConfigurationRequest request, System.AsyncCallback callback, object asyncState) {
            // Non-blocking counterpart of GetStorageConfiguration; the IAsyncResult carries
            // asyncState back.
            return base.Channel.BeginGetStorageConfiguration(request, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public GetStorageConfigurationResponse EndGetStorageConfiguration(System.IAsyncResult result) {
            // Blocks until the exchange started by BeginGetStorageConfiguration finishes.
            return base.Channel.EndGetStorageConfiguration(result);
        }

        private System.IAsyncResult OnBeginGetStorageConfiguration(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Example: GetStorageConfigurationAsync(req) gives inValues = { req }, so request is
            // req.
            GetStorageConfigurationRequest request = ((GetStorageConfigurationRequest)(inValues[0]));
            return this.BeginGetStorageConfiguration(request, callback, asyncState);
        }

        private object[] OnEndGetStorageConfiguration(System.IAsyncResult result) {
            // Collects the typed response once the Begin call has signalled completion.
            GetStorageConfigurationResponse retVal = this.EndGetStorageConfiguration(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Runs once per GetStorageConfigurationAsync call, after the posted completion reaches the
        /// captured context.
        /// </summary>
        private void OnGetStorageConfigurationCompleted(object state) {
            if ((this.GetStorageConfigurationCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetStorageConfigurationCompleted(this, new GetStorageConfigurationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void GetStorageConfigurationAsync(GetStorageConfigurationRequest request) {
            // Forwards with null userState.
            this.GetStorageConfigurationAsync(request, null);
        }

        /// <remarks/>
        public void GetStorageConfigurationAsync(GetStorageConfigurationRequest request, object userState) {
            // The lazily built delegates are shared by every GetStorageConfigurationAsync call on
            // this client.
            if ((this.onBeginGetStorageConfigurationDelegate == null)) {
                this.onBeginGetStorageConfigurationDelegate = new BeginOperationDelegate(this.OnBeginGetStorageConfiguration);
            }
            if ((this.onEndGetStorageConfigurationDelegate == null)) {
                this.onEndGetStorageConfigurationDelegate = new EndOperationDelegate(this.OnEndGetStorageConfiguration);
            }
            if ((this.onGetStorageConfigurationCompletedDelegate == null)) {
                this.onGetStorageConfigurationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetStorageConfigurationCompleted);
            }
            // The userState given here is passed back untouched as e.UserState.
            this.InvokeAsync(this.onBeginGetStorageConfigurationDelegate, new object[] {
                        request}, this.onEndGetStorageConfigurationDelegate, this.onGetStorageConfigurationCompletedDelegate, userState);
        }

        /// <remarks/>
        public SetStorageConfigurationResponse SetStorageConfiguration(SetStorageConfigurationRequest request) {
            // Blocking update call that returns the device's response or throws.
            return base.Channel.SetStorageConfiguration(request);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetStorageConfiguration(SetStorageConfigurationRequest request, System.AsyncCallback callback, object asyncState) {
            // Forwards to the channel's asynchronous update; the caller must later call
            // EndSetStorageConfiguration.
            return base.Channel.BeginSetStorageConfiguration(request, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SetStorageConfigurationResponse EndSetStorageConfiguration(System.IAsyncResult result) {
            // Yields the update response or rethrows its error.
            return base.Channel.EndSetStorageConfiguration(result);
        }

        private System.IAsyncResult OnBeginSetStorageConfiguration(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Slot 0 holds the request placed there by SetStorageConfigurationAsync.
            SetStorageConfigurationRequest request = ((SetStorageConfigurationRequest)(inValues[0]));
            return this.BeginSetStorageConfiguration(request, callback, asyncState);
        }

        private object[] OnEndSetStorageConfiguration(System.IAsyncResult result) {
            // The response becomes e.Results[0]; if this throws, e.Error is set instead.
            SetStorageConfigurationResponse retVal = this.EndSetStorageConfiguration(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// No handler means the update result and any error are discarded.
        /// </summary>
        private void OnSetStorageConfigurationCompleted(object state) {
            if ((this.SetStorageConfigurationCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetStorageConfigurationCompleted(this, new SetStorageConfigurationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void SetStorageConfigurationAsync(SetStorageConfigurationRequest request) {
            // Same as SetStorageConfigurationAsync(request, null).
            this.SetStorageConfigurationAsync(request, null);
        }

        /// <remarks/>
        public void SetStorageConfigurationAsync(SetStorageConfigurationRequest request, object userState) {
            // Skips creation once a delegate is cached from a previous update call.
            if ((this.onBeginSetStorageConfigurationDelegate == null)) {
                this.onBeginSetStorageConfigurationDelegate = new BeginOperationDelegate(this.OnBeginSetStorageConfiguration);
            }
            if ((this.onEndSetStorageConfigurationDelegate == null)) {
                this.onEndSetStorageConfigurationDelegate = new EndOperationDelegate(this.OnEndSetStorageConfiguration);
            }
            if ((this.onSetStorageConfigurationCompletedDelegate == null)) {
                this.onSetStorageConfigurationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetStorageConfigurationCompleted);
            }
            // Returns immediately; the result arrives only through
            // SetStorageConfigurationCompleted.
            this.InvokeAsync(this.onBeginSetStorageConfigurationDelegate, new object[] {
                        request}, this.onEndSetStorageConfigurationDelegate, this.onSetStorageConfigurationCompletedDelegate, userState);
        }

        /// <remarks/>
        public DeleteStorageConfigurationResponse DeleteStorageConfiguration(DeleteStorageConfigurationRequest request) {
            // Blocking delete call; faults from the device are thrown here.
            return base.Channel.DeleteStorageConfiguration(request);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteStorageConfiguration(DeleteStorageConfigurationRequest request, System.AsyncCallback callback, object asyncState) {
            // Starts the delete without blocking; its callback runs when the reply arrives.
            return base.Channel.BeginDeleteStorageConfiguration(request, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DeleteStorageConfigurationResponse EndDeleteStorageConfiguration(System.IAsyncResult result) {
            // Pairs with BeginDeleteStorageConfiguration and rethrows any error from it.
            return base.Channel.EndDeleteStorageConfiguration(result);
        }

        private System.IAsyncResult OnBeginDeleteStorageConfiguration(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The request is whatever DeleteStorageConfigurationAsync packed, possibly null.
            DeleteStorageConfigurationRequest request = ((DeleteStorageConfigurationRequest)(inValues[0]));
            return this.BeginDeleteStorageConfiguration(request, callback, asyncState);
        }

        private object[] OnEndDeleteStorageConfiguration(System.IAsyncResult result) {
            // Wraps the delete response so InvokeAsync can report it in Results.
            DeleteStorageConfigurationResponse retVal = this.EndDeleteStorageConfiguration(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises DeleteStorageConfigurationCompleted on the captured context with the collected
        /// values.
        /// </summary>
        private void OnDeleteStorageConfigurationCompleted(object state) {
            if ((this.DeleteStorageConfigurationCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DeleteStorageConfigurationCompleted(this, new DeleteStorageConfigurationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void DeleteStorageConfigurationAsync(DeleteStorageConfigurationRequest request) {
            // userState defaults to null.
            this.DeleteStorageConfigurationAsync(request, null);
        }

        /// <remarks/>
        public void DeleteStorageConfigurationAsync(DeleteStorageConfigurationRequest request, object userState) {
            // Only a null field gets a new delegate; an existing one is reused.
            if ((this.onBeginDeleteStorageConfigurationDelegate == null)) {
                this.onBeginDeleteStorageConfigurationDelegate = new BeginOperationDelegate(this.OnBeginDeleteStorageConfiguration);
            }
            if ((this.onEndDeleteStorageConfigurationDelegate == null)) {
                this.onEndDeleteStorageConfigurationDelegate = new EndOperationDelegate(this.OnEndDeleteStorageConfiguration);
            }
            if ((this.onDeleteStorageConfigurationCompletedDelegate == null)) {
                this.onDeleteStorageConfigurationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteStorageConfigurationCompleted);
            }
            // Example: DeleteStorageConfigurationAsync(req, 3) passes { req } to the begin
            // delegate, and the completion event later reports UserState = 3.
            this.InvokeAsync(this.onBeginDeleteStorageConfigurationDelegate, new object[] {
                        request}, this.onEndDeleteStorageConfigurationDelegate, this.onDeleteStorageConfigurationCompletedDelegate, userState);
        }
    }
}
