/*
 * Connects to a remote recorder over HTTPS, keeps the session alive, and forwards discovery,
 * blink, network-setup, camera-add and firmware-upgrade requests to it as `rawdevice` calls.
 * Connect runs a fixed handshake on a background task: a credential check, a two-step identity
 * challenge, two version checks and a first info load. Only a full pass ends in Connected and
 * starts the periodic info reload. Every request that uses the shared session cookies takes
 * CookiesLock, so those calls reach the recorder one at a time. Results that the UI binds to are
 * posted to the WPF dispatcher, and one cancellation source lets Disconnect abort whatever is in
 * flight.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Xml.Linq;
using DeploymentTool.Localization;
using DeploymentTool.Messages;
using DeploymentTool.Utilities;
using DeploymentTool.ViewModel;
using GalaSoft.MvvmLight.Messaging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CommandLineArgumentsHelper = DeploymentTool.Utilities.CommandLineArgumentsHelper;

namespace DeploymentTool.Connection
{
	internal class RemoteConnection : IConnection, INotifyPropertyChanged
	{
		/// <summary>
		/// Sent as the app_id query value in both identity requests of Connect.
		/// </summary>
		private const string APP_ID = "00000000-0000-0000-0000-000000000000";
		/// <summary>
		/// Placed in front of the recorder's challenge bytes before hashing in the second identity
		/// step; its length is also the offset at which the challenge is copied.
		/// </summary>
		private static readonly byte[] SIGNATURE = Convert.FromBase64String("AAAAAAAAAAAAAAAAAAAAAA==");

		private ConnectionStatus _Status;

		private NetworkInterfaceDescriptor _CurrentNetworkInterface;

		/// <summary>
		/// Filled by ReloadDvrInformations: the camera list on the calling thread, the interfaces,
		/// name and slot counts on the dispatcher. A DvrInformationsLoadedMessage carrying it is
		/// sent after each successful load.
		/// </summary>
		public ConnectionInformation Information { get; } = new ConnectionInformation(true);

		public ConnectionStatus Status
		{
			get { return _Status; }
			// Raises PropertyChanged on every assignment, even when the value does not change.
			// Connect and SetOfflineState assign it through the dispatcher, while Disconnect
			// assigns it on the caller's thread.
			protected set
			{
				_Status = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Status)));
			}
		}

		public string CcmInterfaceVersion { get; protected set; } = "0.0.0.0";

		public string DvrInterfaceVersion { get; protected set; } = "0.0.0.0";

		/// <summary>
		/// Host part of every request URL and of the address the certificate callback compares
		/// against, so it must be set before Connect.
		/// </summary>
		public string IpAddress { get; set; } = "";

		/// <summary>
		/// The CurrentNetworkInterface setter replaces this with the selected interface's
		/// NicUtility collection, or with a new empty collection when the interface is cleared.
		/// </summary>
		public ObservableCollection<Device> Devices { get; protected set; } = new ObservableCollection<Device>();

		/// <summary>
		/// One NicUtility per recorder interface, added only by ReloadDvrInformations on the
		/// dispatcher. Keys are the first descriptor instance seen for each MAC address, and later
		/// reloads update that instance in place.
		/// </summary>
		private Dictionary<NetworkInterfaceDescriptor, NicUtility> NicData = new Dictionary<NetworkInterfaceDescriptor, NicUtility>();

		public NetworkInterfaceDescriptor CurrentNetworkInterface
		{
			get { return _CurrentNetworkInterface; }
			// Any non-null value must already be a key of NicData, otherwise the indexer throws.
			// The old interface is unhooked and stopped before the new one is hooked and started,
			// so at most one NicUtility reports discovery changes here.
			set
			{
				if (_CurrentNetworkInterface != null)
				{
					NicData[_CurrentNetworkInterface].DiscoveryRunningChanged -= DiscoveryRunningChanged;
					NicData[_CurrentNetworkInterface].Stop();
				}
				if (value != null)
				{
					NicData[value].DiscoveryRunningChanged += DiscoveryRunningChanged;
					NicData[value].Start();
				}
				_CurrentNetworkInterface = value;
				// Devices is pointed at the NicUtility's own collection rather than at a copy, so
				// discovery results appear without further copying.
				Devices = value == null ? new ObservableCollection<Device>() : NicData[value].Devices;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CurrentNetworkInterface)));
			}
		}

		/// <summary>
		/// This property is used to reflect the reason the connection has failed,
		/// in case the Status property is "Failed"
		/// </summary>
		public LastConnectionError LastError { get; protected set; }

		/// <summary>
		/// Session cookies for the recorder. Connect and Disconnect replace the instance, and
		/// requests attach it as their CookieContainer while holding CookiesLock.
		/// </summary>
		private CookieContainer Cookies = new CookieContainer();

		// Connect and Disconnect replace Cookies, so the requests lock this object instead.
		private readonly object CookiesLock = new object();

		/// <summary>
		/// Its token is registered on each request so that cancelling aborts the request. Connect
		/// replaces it and Disconnect cancels it.
		/// </summary>
		private CancellationTokenSource GlobalCancellationTokenSource = new CancellationTokenSource();

		/// <summary>
		/// Reads the token of whichever source is current at the moment of use, so code running
		/// after a Connect sees the new source.
		/// </summary>
		private CancellationToken GlobalCancellationToken => GlobalCancellationTokenSource.Token;

		// timeout for any http request, in milliseconds
		private int HttpTimeout => CommandLineArgumentsHelper.HttpTimeout * 1000;

		/// <summary>
		/// Ticks on the dispatcher of the thread that built the object, every KeepAliveTimer
		/// seconds taken from the command line.
		/// </summary>
		private System.Windows.Threading.DispatcherTimer KeepAliveTimer = new System.Windows.Threading.DispatcherTimer() {Interval = TimeSpan.FromSeconds(CommandLineArgumentsHelper.KeepAliveTimer)};
		/// <summary>
		/// The one-second interval is the unit that GetInfoTimer_Tick multiplies by its counter
		/// when it compares against DvrInfoTimer.
		/// </summary>
		private System.Windows.Threading.DispatcherTimer GetInfoTimer = new System.Windows.Threading.DispatcherTimer() {Interval = TimeSpan.FromSeconds(1)};

		public event PropertyChangedEventHandler PropertyChanged;

		// Used to know when to reload DVR informations
		private int ReloadDvrInformationsTimerCounter = int.MaxValue - 1;
		/// <summary>
		/// The last reload started by the info timer. While it is running, ticks only advance the
		/// counter. The counter starts at int.MaxValue - 1, so the first tick raises it to
		/// int.MaxValue and, unless DvrInfoTimer exceeds that many seconds, a reload runs
		/// immediately.
		/// </summary>
		private Task ReloadDvrInformationsTask;

		/// <summary>
		/// Timers are wired here, but GetInfoTimer is only started by a successful Connect.
		/// </summary>
		public RemoteConnection()
		{
			// This is a process-wide setting, which is why ValidateServerCertficate first checks
			// which host the connection is for.
			ServicePointManager.ServerCertificateValidationCallback = ValidateServerCertficate;
			// The |= adds TLS 1.2 and keeps any protocols already enabled.
			ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
			KeepAliveTimer.Tick += KeepAliveTimer_Tick;
			// Started right away; its handler returns early until Status is Connected.
			KeepAliveTimer.Start();
			GetInfoTimer.Tick += GetInfoTimer_Tick;
		}

		/// <summary>
		/// Runs once a second after a successful Connect and decides whether to reload the recorder
		/// information and Onvif camera list in the background.
		/// </summary>
		private void GetInfoTimer_Tick(object sender, EventArgs e)
		{
			// Once Utils.FatalConnectionError is set, the timer stops for good; nothing in this
			// class restarts it.
			if (Utils.FatalConnectionError)
			{
				GetInfoTimer.Stop();
				return;
			}
			ReloadDvrInformationsTimerCounter++;
			// At most one reload runs at a time. A tick that arrives during a reload only counts
			// toward the next one.
			if (ReloadDvrInformationsTask?.Status == TaskStatus.Running)
			{
				return;
			}

			// Reset only when timer reach DvrInfoTimer or when there is some device with status Adding to DVR
			if (GetInfoTimer.Interval.TotalSeconds * ReloadDvrInformationsTimerCounter < CommandLineArgumentsHelper.DvrInfoTimer
			    && !Devices.Any(d => d.Status == DeviceStatus.AddingToDvr))
			{
				// Example with DvrInfoTimer at 30 and the 1 s interval: after a reset the counter
				// reaches 1..29 and 29 < 30 skips, while at 30 the test fails and a reload starts.
				// A device in AddingToDvr bypasses the wait, so its state is refreshed every tick.
				return;
			}
			// Counting restarts from the moment a reload is started, not from when it finishes.
			ReloadDvrInformationsTimerCounter = 0;

			// Runs off the UI thread because both calls block on HTTP. The Onvif list is read only
			// after the info reload returns, whatever its result. An exception from
			// GetOnvifDevices ends the task before the message is sent.
			ReloadDvrInformationsTask = Task.Factory.StartNew(() =>
			                                                  {
				                                                  ReloadDvrInformations();
				                                                  OnvifDevicesMessage onvifDevicesMessage = GetOnvifDevices();
				                                                  Messenger.Default.Send(onvifDevicesMessage);
			                                                  });
		}

		/// <summary>
		/// Raised by the current NicUtility, possibly off the UI thread. The message is built on
		/// the dispatcher, and the flag is read again there, so it reflects the interface current
		/// at that moment.
		/// </summary>
		private void DiscoveryRunningChanged(object sender, EventArgs e)
		{
			System.Windows.Application.Current.Dispatcher.BeginInvoke(
			                                                           System.Windows.Threading.DispatcherPriority.Normal,
			                                                           new System.Action(() =>
				                                                                             {
					                                                                             Messenger.Default.Send(
					                                                                              new SearchingChangedMessage(
					                                                                               CurrentNetworkInterface != null && NicData[CurrentNetworkInterface].DiscoveryRunning
					                                                                              ));
				                                                                             }
			                                                                            ));
		}

		/// <summary>
		/// Sends GET /device/time while Connected so that the recorder keeps the session. Any
		/// exception from that request, of whatever kind, marks the connection offline.
		/// </summary>
		private void KeepAliveTimer_Tick(object sender, EventArgs e)
		{
			if (Utils.FatalConnectionError)
			{
				KeepAliveTimer.Stop();
				return;
			}

			if (Status != ConnectionStatus.Connected)
			{
				return;
			}

			Task.Factory.StartNew(() =>
			                      {
				                      try
				                      {
					                      // Taking CookiesLock makes the keep-alive wait behind
					                      // any request already in progress, including a whole
					                      // Connect handshake.
					                      lock (CookiesLock)
					                      {
						                      var uri = $"https://{IpAddress}/device/time";

						                      var request = (HttpWebRequest)WebRequest.Create(uri);
						                      request.Timeout = HttpTimeout;
						                      request.CookieContainer = Cookies;
						                      // Checked after the request object is built: once
						                      // cancelled, the keep-alive returns without
						                      // contacting the recorder.
						                      if(GlobalCancellationToken.IsCancellationRequested) return;
						                      using(GlobalCancellationToken.Register(() => request.Abort()))
						                      using (request.GetResponse())
						                      {
							                      // we are only interested in HTTP response codes, in this case, so we dispose of the response obj
						                      }
					                      }
				                      }
				                      catch (Exception exc)
				                      {
					                      // Runs on the background task, and SetOfflineState posts
					                      // the Failed status to the dispatcher.
					                      Logger.LogException(exc, "KeepAlive failed - lost connection?");
					                      SetOfflineState();
				                      }
			                      });
		}

		/// <summary>
		/// Validation callback for every TLS connection in the process. Connections to other hosts
		/// pass only without errors. For the recorder, a name mismatch is ignored, and a chain
		/// error is accepted only when it is the lone UntrustedRoot status.
		/// </summary>
		private bool ValidateServerCertficate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate cert,
		                                      System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors sslPolicyErrors)
		{
			// The callback serves every TLS connection of the process: only the recorder's own
			// certificate, reached by its address and often self-signed, gets the checks below.
			if (!(sender is HttpWebRequest request) || request.Address.Authority != new Uri($"https://{IpAddress}").Authority)
			{
				// A sender that is not an HttpWebRequest, or one whose host:port differs from
				// IpAddress, gets strict validation.
				return sslPolicyErrors == SslPolicyErrors.None;
			}

			// The recorder is reached by its address, which need not match the certificate's
			// subject name, so that flag is cleared before the remaining flags are tested.
			SslPolicyErrors policyErrorsToCheck = sslPolicyErrors & (~SslPolicyErrors.RemoteCertificateNameMismatch);
			if (policyErrorsToCheck == SslPolicyErrors.None)
			{
				return true; // all good!
			}

			// Any remaining flag other than a chain error alone, such as
			// RemoteCertificateNotAvailable, is refused.
			if (policyErrorsToCheck != SslPolicyErrors.RemoteCertificateChainErrors)
			{
				return false; // we cannot accept these errors
			}

			// we still should test if this error is the "UntrustedRoot" problem
			// as it happens with standalone encoders with self-signed certificates

			if (chain == null || chain.ChainStatus.Length != 1)
			{
				// A chain that reports two problems, such as UntrustedRoot together with
				// NotTimeValid, is refused here even though one of them is the untrusted root.
				return false;
			}

			// Example: a self-signed recorder certificate reached by address gives NameMismatch
			// plus ChainErrors. The mask leaves ChainErrors, and a single UntrustedRoot status
			// returns true.
			return chain.ChainStatus[0].Status == System.Security.Cryptography.X509Certificates.X509ChainStatusFlags.UntrustedRoot;
		}

		/// <summary>
		/// Starts the handshake and returns at once with Status Connecting. The background task
		/// sets LastError, both versions and Status together on the dispatcher. When
		/// additionalParams is a string, it is used as a session token instead of the username and
		/// password.
		/// </summary>
		public void Connect(string username, string password, object additionalParams = null)
		{
			// Any non-string value, or null, gives a null token and selects Basic authentication.
			string token = additionalParams as string;

			// A new container per attempt, so that cookies from an earlier session are not sent
			// during this handshake.
			Cookies = new CookieContainer();
			// Disconnect cancels the token source, so a reconnect starts with a fresh one.
			GlobalCancellationTokenSource = new CancellationTokenSource();
			// The next lines return before the handshake runs, so the caller sees Connecting until
			// the dispatcher publishes the outcome.
			Status = ConnectionStatus.Connecting;
			Task.Factory.StartNew(() =>
			                      {
				                      // Outcomes are collected in locals and published in one
				                      // dispatcher call, so the UI never sees a mix of old and new
				                      // values. Failed is the default, and only a full pass
				                      // changes it.
				                      ConnectionStatus newstatus = ConnectionStatus.Failed;
				                      LastConnectionError newError = LastConnectionError.None;
				                      String newccmversion = "0.0.0.0";
				                      String newdvrversion = "0.0.0.0";
				                      Exception getVersionCallException = null;
				                      bool isProvisioningNotImplemented = false;
				                      // The whole handshake holds CookiesLock, so keep-alive,
				                      // discovery and other requests wait until it ends.
				                      lock (CookiesLock)
				                      {
					                      // Each following step runs only while this is true. The
					                      // first failing step sets newError, and later steps are
					                      // skipped.
					                      bool status = true;
					                      byte[] appChallenge = new byte[0];

					                      /*
					                       * Perform the Basic Auth test with device/time to verify credentials
					                       */
					                      if (status)
					                      {
						                      try
						                      {
							                      var uri = $"https://{IpAddress}/device/time";

							                      var request = (HttpWebRequest)WebRequest.Create(uri);
							                      // Without a token, credentials go in a Basic header
							                      // built from UTF-8 "username:password". With a
							                      // token, the sessionId cookie is put in the shared
							                      // container, so every later step sends it too.
							                      if (token == null)
							                      {
								                      request.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(username + ":" + password));
							                      }
							                      else
							                      {
								                      // Note: It is obligatory to pass the cookie in the initial request in this case, or the device
								                      // will set its own cookie and continue with the challenge/response authentication method.
								                      Cookies.Add(new Uri($"https://{IpAddress}"), new Cookie("sessionId", token));
							                      }
							                      request.CookieContainer = Cookies;
							                      // A cancellation found before sending only clears
							                      // status. Because the finally block also checks the
							                      // token, newError stays None.
							                      if(GlobalCancellationToken.IsCancellationRequested)
							                      {
								                      status = false;
							                      }
							                      else
							                      {
								                      using (GlobalCancellationToken.Register(() => request.Abort()))
								                      using (request.GetResponse())
								                      {
									                      // we are only interested in HTTP response codes, in this case, so we dispose of the response obj
								                      }
							                      }
						                      }
						                      catch (Exception e)
						                      {
							                      Logger.LogException(e, "");
							                      status = false;
						                      }
						                      finally
						                      {
							                      // Any failure of this first request, including a
							                      // network error or timeout, is reported as
							                      // BadCredentials unless the connection was being
							                      // cancelled.
							                      if (!status && !GlobalCancellationToken.IsCancellationRequested)
							                      {
								                      newError = LastConnectionError.BadCredentials;
							                      }
						                      }
					                      }

					                      /*
					                       * identity step 1
					                       */
					                      if (status)
					                      {
						                      try
						                      {
							                      // Step one asks the recorder for a challenge tied to
							                      // APP_ID. The cookies it sets are kept in Cookies
							                      // for step two.
							                      var uri = $"https://{IpAddress}/tokens/identity?app_id={APP_ID}";

							                      var request = (HttpWebRequest)WebRequest.Create(uri);
							                      request.CookieContainer = Cookies;
							                      if(GlobalCancellationToken.IsCancellationRequested)
							                      {
								                      status = false;
							                      }
							                      else
							                      {
								                      using (GlobalCancellationToken.Register(() => request.Abort()))
								                      using (var resp = request.GetResponse())
								                      {
									                      // The challenge is read from the X-app-id-challenge
									                      // response header as base64. A missing or malformed
									                      // header throws, and the step reports
									                      // UnsupportedDevice.
									                      appChallenge = Convert.FromBase64String(resp.Headers["X-app-id-challenge"]);
								                      }
							                      }
						                      }
						                      catch (Exception e)
						                      {
							                      Logger.LogException(e, "");
							                      status = false;
							                      if (!GlobalCancellationToken.IsCancellationRequested)
							                      {
								                      newError = LastConnectionError.UnsupportedDevice;
							                      }
						                      }
					                      }

					                      /*
					                       * identity step 2
					                       */
					                      if (status)
					                      {
						                      try
						                      {
							                      // The buffer is SIGNATURE followed by the challenge,
							                      // so its length is the sum of both.
							                      byte[] toSend = new byte[SIGNATURE.Length + appChallenge.Length];
							                      Buffer.BlockCopy(SIGNATURE, 0, toSend, 0, SIGNATURE.Length);
							                      Buffer.BlockCopy(appChallenge, 0, toSend, SIGNATURE.Length, appChallenge.Length);
							                      var sha = new System.Security.Cryptography.SHA1Managed();
							                      // The SHA-1 digest is base64 encoded and then
							                      // escaped, because base64 can contain '+', '/' and
							                      // '=', which would change meaning inside a query
							                      // string.
							                      string key = System.Uri.EscapeDataString(Convert.ToBase64String(sha.ComputeHash(toSend)));
							                      var uri = $"https://{IpAddress}/tokens/identity?app_id={APP_ID}&app_id_response={key}";

							                      var request = (HttpWebRequest)WebRequest.Create(uri);
							                      request.CookieContainer = Cookies;

							                      if(GlobalCancellationToken.IsCancellationRequested)
							                      {
								                      status = false;
							                      }
							                      else
							                      {
								                      using (GlobalCancellationToken.Register(() => request.Abort()))
								                      using (request.GetResponse())
								                      {
									                      // we are only interested in HTTP response codes, in this case, so we dispose of the response obj
								                      }
							                      }
						                      }
						                      catch (Exception e)
						                      {
							                      Logger.LogException(e, "");
							                      status = false;
							                      if (!GlobalCancellationToken.IsCancellationRequested)
							                      {
								                      newError = LastConnectionError.UnsupportedDevice;
							                      }
						                      }
					                      }

					                      /*
					                       * CCM.Discovery.GetVersion
					                       */
					                      if (status)
					                      {
						                      try
						                      {
							                      // Version of the discovery interface, expected as a
							                      // flat JSON object of string values with a "version"
							                      // key.
							                      string uri = $"https://{IpAddress}/rawdevice/CCM.Discovery.GetVersion";

							                      HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
							                      request.CookieContainer = Cookies;
							                      if(GlobalCancellationToken.IsCancellationRequested)
							                      {
								                      status = false;
							                      }
							                      else
							                      {
								                      using (GlobalCancellationToken.Register(() => request.Abort()))
								                      using (var resp = request.GetResponse())
								                      using (Stream stream = resp.GetResponseStream())
								                      using (StreamReader sr = new StreamReader(stream))
								                      {
									                      string jsonversion = sr.ReadToEnd();

									                      // A body that is not a flat object of strings throws
									                      // here and ends in IncompatibleVersion, or in
									                      // Unauthorized when the header below says so.
									                      Dictionary<string, string> jsondict = JsonConvert.DeserializeObject<Dictionary<string, string>>(jsonversion);

									                      if (jsondict.ContainsKey("version"))
									                      {
										                      newccmversion = jsondict["version"];
										                      // Utils.CheckCcmVersion decides whether this version
										                      // is accepted. Its false result also leads to
										                      // IncompatibleVersion.
										                      status = Utils.CheckCcmVersion(newccmversion);
									                      }
									                      else
									                      {
										                      status = false;
									                      }
								                      }
							                      }
						                      }
						                      catch (Exception e)
						                      {
							                      Logger.LogException(e, "");
							                      getVersionCallException = e;
							                      status = false;
						                      }
						                      finally
						                      {
							                      if (!status && !GlobalCancellationToken.IsCancellationRequested)
							                      {
								                      // GetResponse throws WebException for HTTP error
								                      // codes, and the exception's Response still carries
								                      // the headers. An x-reason of not_authorized marks a
								                      // permissions problem rather than a version problem.
								                      if (((getVersionCallException as WebException)?.Response as HttpWebResponse)?.Headers["x-reason"] == "not_authorized")
								                      {
									                      newError = LastConnectionError.Unauthorized;
								                      }
								                      else
								                      {
									                      newError = LastConnectionError.IncompatibleVersion;
								                      }
							                      }
						                      }
					                      }

					                      /*
					                       * Provisioning.GetVersion
					                       */
					                      if (status)
					                      {
						                      try
						                      {
							                      // Provisioning interface version. The recorder
							                      // replies either with an array holding a
							                      // "Provisioning" entry or with an object holding
							                      // "failReason".
							                      string uri = $"https://{IpAddress}/rawdevice/Provisioning.GetVersion";

							                      HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
							                      request.CookieContainer = Cookies;
							                      if(GlobalCancellationToken.IsCancellationRequested)
							                      {
								                      status = false;
							                      }
							                      else
							                      {
								                      using (GlobalCancellationToken.Register(() => request.Abort()))
								                      using (var resp = request.GetResponse())
								                      using (Stream stream = resp.GetResponseStream())
								                      using (StreamReader sr = new StreamReader(stream))
								                      {
									                      string jsonversion = sr.ReadToEnd();

									                      // JToken.Parse accepts both shapes, so the type of
									                      // the result selects the branch.
									                      JToken jsontoken = JToken.Parse(jsonversion);
									                      if (jsontoken is JArray)
									                      {
										                      // The first array element that has a "Provisioning"
										                      // property supplies the version. Without one, status
										                      // fails and the finally block reports
										                      // IncompatibleVersion.
										                      JToken jsondvrver = (jsontoken as JArray).FirstOrDefault(e => e.SelectToken("Provisioning") != null);

										                      if (jsondvrver != null)
										                      {
											                      newdvrversion = jsondvrver.SelectToken("Provisioning").ToString();
											                      status = Utils.CheckDvrVersion(newdvrversion);
										                      }
										                      else
										                      {
											                      status = false;
										                      }
									                      }
									                      else
									                      {
										                      // Object form: a failReason of "not_implemented"
										                      // marks a recorder without provisioning support.
										                      JToken jsonfail = (jsontoken as JObject)["failReason"];
										                      if (jsonfail.ToString() == "not_implemented")
										                      {
											                      isProvisioningNotImplemented = true;
										                      }
									                      }
								                      }
							                      }
						                      }
						                      catch (Exception e)
						                      {
							                      Logger.LogException(e, "");
							                      getVersionCallException = e;
							                      status = false;
						                      }
						                      finally
						                      {
							                      // Tested before the usual mapping, so
							                      // not_implemented reports UnsupportedDevice2 even
							                      // though no exception was thrown.
							                      if (isProvisioningNotImplemented)
							                      {
								                      status = false;
								                      newError = LastConnectionError.UnsupportedDevice2;
							                      }
							                      else if (!status && !GlobalCancellationToken.IsCancellationRequested)
							                      {
								                      if (((getVersionCallException as WebException)?.Response as HttpWebResponse)?.Headers["x-reason"] == "not_authorized")
								                      {
									                      newError = LastConnectionError.Unauthorized;
								                      }
								                      else
								                      {
									                      newError = LastConnectionError.IncompatibleVersion;
								                      }
							                      }
						                      }
					                      }

					                      /*
					                       * Provisioning.GetInfo
					                       */ 
					                      if (status)
					                      {
						                      // The last step loads cameras, interfaces and slots.
						                      // It reports failure only through its return value
						                      // and sets no newError, so a failure here publishes
						                      // Failed together with LastConnectionError.None.
						                      status = ReloadDvrInformations();
					                      }


					                      if (status)
					                      {
						                      newstatus = ConnectionStatus.Connected;
						                      // Periodic reloads begin only after every step has
						                      // passed.
						                      GetInfoTimer.Start();
					                      }
				                      }

				                      // Status is assigned last, so handlers reacting to its
				                      // change already see the matching LastError and versions.
				                      Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, (System.Action)(() =>
				                      {
					                      LastError = newError;
					                      CcmInterfaceVersion = newccmversion;
					                      DvrInterfaceVersion = newdvrversion;
					                      Status = newstatus;
				                      }));
			                      }, GlobalCancellationToken);
		}

		/// <summary>
		/// Runs synchronously on the caller's thread. It cancels pending work, stops discovery on
		/// every interface, and logs out unless the connection has already failed.
		/// </summary>
		public void Disconnect()
		{
			if (GetInfoTimer.IsEnabled)
			{
				GetInfoTimer.Stop();
			}
			// Cancelling aborts every request registered on the token. This also releases
			// CookiesLock sooner for the logout below.
			GlobalCancellationTokenSource.Cancel();
			// Going through the setter unhooks and stops the current NicUtility and gives Devices
			// an empty collection.
			CurrentNetworkInterface = null;
			// ToList copies the keys first, so the dictionary is not enumerated while the lambda
			// runs.
			NicData.Keys.ToList().ForEach(nid =>
			                              {
				                              NicData[nid].Stop(force: true);
			                              });
			// Status stays Failed here, and the cookies are left as they are until the next
			// Connect replaces them.
			if (Status == ConnectionStatus.Failed)
			{
				// we cannot perform the logout in a failed connection
				return;
			}

			lock (CookiesLock)
			{
				try
				{
					var uri = $"https://{IpAddress}/Logout";

					var request = (HttpWebRequest)WebRequest.Create(uri);
					request.CookieContainer = Cookies;

					// The logout has no timeout or token set, and it runs after the cancellation
					// above, so it is not aborted by it.
					using (request.GetResponse())
					{
						// we are only interested in HTTP response codes, in this case, so we dispose of the response obj
					}
				}
				catch (Exception e)
				{
					Logger.LogException(e, "");
				}

				// Clearing the cookies and setting Status to None happen inside the lock, and even
				// when the logout request failed.
				Cookies = new CookieContainer();
				Status = ConnectionStatus.None;
			}
		}

		/// <summary>
		/// Does nothing without a selected interface. When discovery is idle it calls Force on the
		/// NicUtility, otherwise Start.
		/// </summary>
		public void StartDiscovery()
		{
			if (CurrentNetworkInterface == null)
			{
				return;
			}
			if (!NicData[CurrentNetworkInterface].DiscoveryRunning)
			{
				NicData[CurrentNetworkInterface].Force();
			}
			else
			{
				NicData[CurrentNetworkInterface].Start();
			}
		}

		/// <summary>
		/// One scan request for the recorder interface whose address is given. It returns the
		/// parsed devices, or an empty list on cancellation or any error. The caller's token
		/// controls the abort, not the global one.
		/// </summary>
		public Task<List<Device>> DiscoveryStep(string ip, CancellationToken token)
		{
			return Task.Factory.StartNew(() =>
			                             {
				                             var list = new List<Device>();
				                             try
				                             {
					                             lock (CookiesLock)
					                             {
						                             var uri = $"https://{IpAddress}/rawdevice/CCM.Discovery.Scan?interface={ip}";

						                             var request = (HttpWebRequest)WebRequest.Create(uri);
						                             request.Timeout = HttpTimeout;
						                             request.CookieContainer = Cookies;
						                             if(token.IsCancellationRequested)
						                             {
							                             // An empty list on cancellation looks the same to
							                             // the caller as a scan that found nothing.
							                             return list;
						                             }
						                             using (token.Register(() => request.Abort()))
						                             using (var res = request.GetResponse())
						                             using (Stream stream = res.GetResponseStream())
						                             using (StreamReader sr = new StreamReader(stream))
						                             {
							                             // Utils.ParseJsonDevices reads the response body. A
							                             // parse error is caught below and also gives an
							                             // empty list.
							                             return Utils.ParseJsonDevices(sr.ReadToEnd()).ToList();
						                             }
					                             }
				                             }
				                             catch (Exception e)
				                             {
					                             Logger.LogException(e, "");
					                             // Only network-level failures mark the connection
					                             // offline. An aborted request or an HTTP error
					                             // status just gives an empty result.
					                             if (IsConnectionFailure(e))
					                             {
						                             SetOfflineState();
					                             }
				                             }
				                             return new List<Device>();
			                             });
		}

		/// <summary>
		/// Sends a blink request for each device that allows it, one request at a time. The result
		/// is true when at least one device failed for a reason other than a lost connection.
		/// </summary>
		public Task<bool> SendBlinkCommand(IEnumerable<Device> devices)
		{
			return Task.Factory.StartNew(() =>
			                             {
				                             bool anyIssues = false;
                                         
				                             foreach (var d in devices)
				                             {
					                             // Devices with CanSendBlink false are skipped and do
					                             // not count as issues.
					                             if(!d.CanSendBlink)
					                             {
						                             continue;
					                             }
                                             
					                             try
					                             {
						                             lock (CookiesLock)
						                             {
							                             // The query is built from the device's protocol, MAC
							                             // and original address plus the recorder interface
							                             // address. With no interface selected, this throws
							                             // inside the try and counts as an issue.
							                             string uri = $"https://{IpAddress}/rawdevice/CCM.Discovery.Blink?{OperationsParametersHelper.CreateBlinkOperationStringParams(d.DiscoveryProtocol, CurrentNetworkInterface.IP, d.CcmMacAddress, d.OriginalIpAddress)}";

							                             HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
							                             request.Timeout = HttpTimeout;
							                             request.CookieContainer = Cookies;
							                             if(GlobalCancellationToken.IsCancellationRequested)
							                             {
								                             // Cancellation ends the whole loop, and devices not
								                             // yet reached neither blink nor count as issues.
								                             break;
							                             }
							                             using (GlobalCancellationToken.Register(() => request.Abort()))
							                             using (var resp = request.GetResponse())
							                             {
								                             // we are only interested in HTTP response codes, in this case, so we dispose of the response obj
							                             }
						                             }
					                             }
					                             catch (Exception e)
					                             {
						                             Logger.LogException(e, "");
						                             // A lost connection sets the offline state but not
						                             // anyIssues, and the loop moves on to the next
						                             // device.
						                             if (IsConnectionFailure(e))
						                             {
							                             SetOfflineState();
						                             }
						                             else
						                             {
							                             anyIssues = true;
						                             }
					                             }
				                             }
				                             return anyIssues;
			                             }, GlobalCancellationToken);
		}

		/// <summary>
		/// True only for a WebException whose Status is ConnectFailure, KeepAliveFailure or
		/// Timeout. An Abort through a token gives RequestCanceled, so cancellation never marks the
		/// connection offline.
		/// </summary>
		internal bool IsConnectionFailure(Exception ex)
		{
			WebExceptionStatus? status = (ex as WebException)?.Status;
			switch (status)
			{
				case WebExceptionStatus.ConnectFailure:
				case WebExceptionStatus.KeepAliveFailure:
				case WebExceptionStatus.Timeout:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Can be called from any thread; the change is posted to the dispatcher. Status becomes
		/// Failed, and the keep-alive and request methods then treat the connection as gone.
		/// </summary>
		internal void SetOfflineState()
		{
			Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, (System.Action)(() =>
			{
				LastError = LastConnectionError.UnreachableDevice;
				Status = ConnectionStatus.Failed;
			}));
		}

		/// <summary>
		/// POSTs one firmware chunk with the given parameters in the query string. It returns false
		/// only for an error other than a lost connection, while httpStatus stays -1 unless a
		/// successful response arrives. error is set only to null here.
		/// </summary>
		public bool SendFirmwareUpgradeChunk(Dictionary<string, string> httpParams, byte[] chunk, CancellationToken token, out int httpStatus, out string error)
		{
			error = null;
			httpStatus = -1;
			try
			{
				// A copy of the session cookies taken under a brief lock. The upload itself runs
				// without CookiesLock, so other requests are not held back by large chunks.
				var cookieContainer = GetCookieContainer();
				string uri = $"https://{IpAddress}/rawdevice/CCM.Discovery.UpgradeChunk?{OperationsParametersHelper.DictToParametersString(httpParams)}";

				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
				request.Method = "POST";
				request.ContentLength = chunk.Length;
				request.CookieContainer = cookieContainer;
				// The body is fully written before the token is checked, so a cancellation at that
				// point skips only reading the response.
				using (Stream stream = request.GetRequestStream())
				{
					stream.Write(chunk, 0, chunk.Length);
				}

				if(token.IsCancellationRequested)
				{
					return true;
				}
				using (token.Register(() => request.Abort()))
				using (var resp = request.GetResponse())
				{
					// GetResponse throws for HTTP error codes, so a status is recorded here only
					// for a successful response.
					httpStatus = (int) ((HttpWebResponse) resp).StatusCode;
				}
				return true;
			}
			catch (Exception e)
			{
				Logger.LogException(e, "");
				// A lost connection still returns true after marking the connection offline, so
				// the caller learns of it from Status.
				if (IsConnectionFailure(e))
				{
					SetOfflineState();
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// POSTs the first firmware chunk and reads the upgradeGuid that later chunk requests use.
		/// It returns false when the response array has no element with "upgradeGuid", in which
		/// case httpStatus is already set.
		/// </summary>
		public bool SendFirmwareUpgradeStart(Dictionary<string, string> httpParams, byte[] chunk, CancellationToken token, out int httpStatus, out string error, out string upgradeGuid)
		{
			error = null;
			httpStatus = -1;
			upgradeGuid = string.Empty;
			try
			{
				var cookieContainer = GetCookieContainer();
				string uri = $"https://{IpAddress}/rawdevice/CCM.Discovery.UpgradeStart?{OperationsParametersHelper.DictToParametersString(httpParams)}";

				HttpWebRequest request = (HttpWebRequest) WebRequest.Create(uri);
				request.Method = "POST";
				request.ContentLength = chunk.Length;
				request.CookieContainer = cookieContainer;
				using (Stream stream = request.GetRequestStream())
				{
					stream.Write(chunk, 0, chunk.Length);
				}

				if(token.IsCancellationRequested)
				{
					return true;
				}
				using (token.Register(() => request.Abort()))
				using (var resp = request.GetResponse())
				using (Stream stream = resp.GetResponseStream())
				using (StreamReader sr = new StreamReader(stream))
				{
					var text = sr.ReadToEnd();
					httpStatus = (int) ((HttpWebResponse) resp).StatusCode;
					// The response must be a JSON array. An object or invalid JSON throws and is
					// handled as a non-connection error, returning false.
					var guid = JArray.Parse(text).FirstOrDefault(e => e.SelectToken("upgradeGuid") != null);
					if (guid != null)
					{
						upgradeGuid = guid.SelectToken("upgradeGuid").ToString();
					}
					else
					{
						return false;
					}
				}
				return true;
			}
			catch (Exception e)
			{
				Logger.LogException(e, "");
				if (IsConnectionFailure(e))
				{
					SetOfflineState();
					return true;
				}
				return false;
			}
		}

		public string CreateSetupPageUri(Device d)
		{
			string uri = "";
			// In this form the device is reached over plain http, while the proxy parameters ask
			// for HTTPS on port 443 without host resolution.
			if (d.ProxyHas2Port)
			{
				uri += $"/proxy?ProxySecurePort=443&ResolveHost=false&ProxyHTTPS=true&address=http://{d.OriginalIpAddress}";
			}
			else
			{
				if (d.SetupIsHttps)
				{
					uri = $"/proxy?address=https://{d.OriginalIpAddress}";
				}
				else
				{
					uri = $"/proxy?address=http://{d.OriginalIpAddress}";
				}
			}

			var setupPage = d.SetupPage;
			// A leading '/' is dropped so that the '/' added next does not make it double. An
			// empty SetupPage leaves a trailing '/'.
			if (setupPage.Length > 0)
			{
				if (setupPage[0] == '/')
				{
					setupPage = setupPage.Substring(1);
				}
			}
			uri += $"/{setupPage}";
			return GetDeviceUrl(uri);
		}

		/// <summary>
		/// Prefixes a path that starts with '/' with the recorder's scheme and host.
		/// </summary>
		private string GetDeviceUrl(string url)
		{
			return $"https://{IpAddress}{url}";
		}

		/// <summary>
		/// POSTs all devices to the recorder in one request and returns the first error text, or
		/// null. Null also results from cancellation and from any exception. On non-connection
		/// exceptions a generic alert is shown on the UI thread.
		/// </summary>
		public Task<string> AddDevices(IEnumerable<Device> devicesToAdd)
		{
			return Task.Factory.StartNew(() =>
			                             {
				                             string error = null;
				                             try
				                             {
					                             lock (CookiesLock)
					                             {
						                             string uri = $"https://{IpAddress}/rawdevice/Provisioning.AddCameras";

						                             var request = (HttpWebRequest)WebRequest.Create(uri);
						                             request.Timeout = HttpTimeout;
						                             // Builds the unmasked JSON that is sent. A separate
						                             // copy with masked passwords is built only for the
						                             // log.
						                             string json = GetJsonForAddDevices(devicesToAdd);
						                             request.Method = "POST";
						                             // ContentLength must equal the bytes written.
						                             // StreamWriter's default encoding is UTF-8 without a
						                             // preamble, which matches this count.
						                             request.ContentLength = System.Text.Encoding.UTF8.GetByteCount(json);
						                             request.CookieContainer = Cookies;
						                             Logger.Log(LogLevels.Info, $"AddDevices - request: {GetJsonForAddDevices(devicesToAdd, maskPasswords: true)}");
						                             using (Stream stream = request.GetRequestStream())
						                             using (StreamWriter streamwriter = new StreamWriter(stream))
						                             {
							                             streamwriter.Write(json);
						                             }

						                             // The body has already been sent when the check
						                             // runs, so cancellation here skips only the
						                             // response.
						                             if (GlobalCancellationToken.IsCancellationRequested)
						                             {
							                             return error;
						                             }
						                             using (GlobalCancellationToken.Register(() => request.Abort()))
						                             using (var resp = request.GetResponse())
						                             using (Stream stream = resp.GetResponseStream())
						                             using (StreamReader sr = new StreamReader(stream))
						                             {
							                             String jsonstr = sr.ReadToEnd();
							                             Logger.Log(LogLevels.Info, $"AddDevices - DVR response: {jsonstr}");
							                             var globalResponse = JToken.Parse(jsonstr);
							                             JArray errorResponseArray = null;
							                             bool hasGlobalError = false;
							                             // A global failure is an object with exactly one
							                             // property, failReason. Any other shape is read as
							                             // per-device results under "addedCameras".
							                             if (globalResponse.Count() == 1 && globalResponse.SelectToken(Constants.AddDevices_RetValues_FailReason) != null)
							                             {
								                             hasGlobalError = true;
							                             }
							                             else
							                             {
								                             // Without an "addedCameras" property, neither error
								                             // path applies and the method returns null.
								                             var addedCamerasJtoken = globalResponse.SelectToken("addedCameras");
								                             if (addedCamerasJtoken != null)
								                             {
									                             errorResponseArray = JArray.Parse(addedCamerasJtoken.ToString());
								                             }
							                             }

							                             if(hasGlobalError)
							                             {
								                             // Failures other than too-many-cameras and
								                             // config-locked fall back to the undefined-error
								                             // text.
								                             error = GetGlobalError(globalResponse)?.Error ?? Strings.AddDevices_Errors_Undefined;
							                             }
							                             else if (errorResponseArray != null)
							                             {
								                             // Per-device errors are built in request order, and
								                             // only the first one is returned to the caller.
								                             ObservableCollection<AddDeviceErrorItem> errorList = CreateDeviceErrorList(
								                              devicesToAdd,
								                              errorResponseArray);
								                             if (errorList != null && errorList.Count > 0)
								                             {
									                             error = errorList[0].Error;
								                             }
							                             }
						                             }
					                             }
				                             }
				                             catch (Exception e)
				                             {
					                             Logger.LogException(e, "");
					                             if (IsConnectionFailure(e))
					                             {
						                             SetOfflineState();
					                             }
					                             else
					                             {
						                             Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, (System.Action)(() =>
					                                                                                                                               {
						                                                                                                                               // Runs on the dispatcher, since the alert needs the
						                                                                                                                               // main window and the UI thread.
						                                                                                                                               PopupHelper.ShowAlertDialog(Strings.Error, Strings.AddDevices_GenericError, Application.Current.MainWindow);
					                                                                                                                               }));
					                             }
				                             }
				                             return error;
			                             }, GlobalCancellationToken);
		}

		/// <summary>
		/// Maps a global failReason to an error item for all devices, or returns null when the
		/// reason is neither too-many-cameras nor config-locked.
		/// </summary>
		private static AddDeviceErrorItem GetGlobalError(JToken jToken)
		{
			if (AddDevicesResponse_IsTooManyCameraError(jToken))
			{
				return new AddDeviceErrorItem(DeviceClass.Unknown, Strings.AllDevices, Strings.AddDevices_Errors_TooManyCameras);
			}

			if (AddDevicesResponse_IsConfigLockedError(jToken))
			{
				return new AddDeviceErrorItem(DeviceClass.Unknown, Strings.AllDevices, Strings.AddDevices_Errors_ConfigLocked);
			}

			return null;
		}

		/// <summary>
		/// True when failReason is the too-many-cameras constant. Without failReason the result is
		/// false.
		/// </summary>
		private static bool AddDevicesResponse_IsTooManyCameraError(JToken jtoken)
		{
			JToken errorToken = jtoken[Constants.AddDevices_RetValues_FailReason];
			if (errorToken == null)
			{
				return false;
			}

			return errorToken.ToString() == Constants.AddDevices_Errors_TooManyCameras;
		}

		/// <summary>
		/// Same test as the one above, but for the config-locked constant.
		/// </summary>
		private static bool AddDevicesResponse_IsConfigLockedError(JToken jtoken)
		{
			JToken errorToken = jtoken[Constants.AddDevices_RetValues_FailReason];
			if (errorToken == null)
			{
				return false;
			}

			return errorToken.ToString() == Constants.AddDevices_Errors_ConfigLocked;
		}

		/// <summary>
		/// Blocking GET of Provisioning.GetInfo used by Connect and by the info timer. It returns
		/// true when the body was parsed or the request was cancelled before sending, and false on
		/// any exception. A lost connection also marks the connection offline.
		/// </summary>
		public bool ReloadDvrInformations()
		{
			try
			{
				lock (CookiesLock)
				{
					var uri = $"https://{IpAddress}/rawdevice/Provisioning.GetInfo";

					var request = (HttpWebRequest)WebRequest.Create(uri);
					request.Timeout = HttpTimeout;
					request.CookieContainer = Cookies;
					if(GlobalCancellationToken.IsCancellationRequested)
					{
						// Cancellation counts as success, so a Connect aborted at this point still
						// reaches the final check with status true.
						return true;
					}
					using (GlobalCancellationToken.Register(() => request.Abort()))
					using (var resp = request.GetResponse())
					using (Stream stream = resp.GetResponseStream())
					using (StreamReader sr = new StreamReader(stream))
					{
						String jsonstr = sr.ReadToEnd();
						System.Diagnostics.Debug.WriteLine(jsonstr);
						var jjson = JObject.Parse(jsonstr);

						// Cameras are replaced on the calling background thread, before the
						// dispatcher block runs.
						var cameras = jjson["addedCameras"].Children().ToList();

						Information.Cameras.Clear();
						foreach (var camera in cameras)
						{
							var ipAddr = camera["ipAddr"].ToString();
							var mac = camera["hwAddr"].ToString();
							// A missing field or a non-integer channel in any camera throws out of
							// the loop, so the whole reload returns false with the camera list
							// only partly refilled.
							var channel = int.Parse(camera["channel"].ToString());

							var DvrCamera = new ConnectionInformationAddedCameras(ipAddr, mac, channel);
							Information.Cameras.Add(DvrCamera);
						}

						var ifaces = jjson["interfaces"].Children().ToList();
						List<NetworkInterfaceDescriptor> interfaceDescriptors = new List<NetworkInterfaceDescriptor>();
						// Unlike cameras, a bad interface entry is logged and skipped, so the
						// remaining interfaces still load.
						foreach (var iface in ifaces)
						{
							try
							{
								var id = iface["id"].ToString();
								var ipAddr = iface["ipAddr"].ToString();
								var netmask = iface["netmask"].ToString();
								var hwAddr = iface["hwAddr"].ToString();
								var isCameraNetwork = bool.Parse(iface["isCameraNetwork"].ToString());
								NetworkInterfaceDescriptor ni = new NetworkInterfaceDescriptor(id,ipAddr,netmask,hwAddr,isCameraNetwork);
								interfaceDescriptors.Add(ni);
							}
							catch(Exception)
							{
								// unable to parse network interface descriptor, just ignore it.
								Logger.Log(LogLevels.Error, $"ReloadDvrInformations - skipping invalid interface");
							}
						}
						// NicData and Information.Interfaces change only on the dispatcher, the
						// same thread that reads them in the CurrentNetworkInterface setter.
						Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, (System.Action)(() =>
						{
							foreach(var i in interfaceDescriptors)
							{
								// Interfaces are matched by MAC address. A new MAC gets a
								// NicUtility and is added, while a known one keeps its descriptor
								// and NicUtility and only has its fields updated.
								if (!Information.Interfaces.Any(e => e.MACAddress == i.MACAddress))
								{
									NicData.Add(i, new NicUtility(this, i));
									Information.Interfaces.Add(i);
								}
								else
								{
									Information.Interfaces.Where(e => e.MACAddress == i.MACAddress).FirstOrDefault()
									           .Update(i.Label, i.IP, i.Netmask, i.IsPreferred);
								}
							}
							// These fields are read inside the dispatcher callback, after this
							// method has already returned true, so a parse error here does not
							// change its result.
							Information.DeviceName = jjson["deviceName"].ToString();
							Information.UpgradeMaximumTaskNumber = 1;
							Information.AvailableHybridSlots = int.Parse(jjson["availableHybridSlots"].ToString());
							Information.AvailableIPSlots = int.Parse(jjson["availableIPSlots"].ToString());
							// Sent at the end of the callback, after every field above has been
							// set.
							Messenger.Default.Send(new DvrInformationsLoadedMessage(Information));
						}));
						return true;
					}
				}
			}
			catch (Exception e)
			{
				Logger.LogException(e, "");
				if (IsConnectionFailure(e))
				{
					SetOfflineState();
				}
				return false;
			}
			
		}

		/// <summary>
		/// Pairs each requested device with the response entry at the same position, so the
		/// recorder must answer in request order with at least one entry per device. A shorter
		/// array throws, and AddDevices handles that as a generic error.
		/// </summary>
		private static ObservableCollection<AddDeviceErrorItem> CreateDeviceErrorList(IEnumerable<Device> devicesToAdd, JArray json)
		{
			ObservableCollection<AddDeviceErrorItem> errors = new ObservableCollection<AddDeviceErrorItem>();

			int indexOfResponseInDvr = 0;
			foreach (var device in devicesToAdd)
			{
				// Both branches advance the index, which keeps it aligned with the device loop.
				if (AddDevicesResponse_IsSuccess(json[indexOfResponseInDvr]))
				{
					indexOfResponseInDvr++;
					continue;
				}

				IEnumerable<AddDeviceErrorItem> devicesErrors = AddDevicesResponse_GetErrorsForSingleResponse(device, json[indexOfResponseInDvr]);
				foreach (var error in devicesErrors)
				{
					errors.Add(error);
				}

				indexOfResponseInDvr++;
			}

			return errors;
		}

		/// <summary>
		/// Returns errors only when "success" reads false. A missing or other value yields an empty
		/// list.
		/// </summary>
		private static IEnumerable<AddDeviceErrorItem> AddDevicesResponse_GetErrorsForSingleResponse(IDevice device, JToken singleResponse)
		{
			var result = new List<AddDeviceErrorItem>();
			
			var success = singleResponse[Constants.AddDevices_RetValues_Success];
			// ToLower makes a JSON boolean match as well, since its ToString gives "False".
			if (success != null && success.ToString().ToLower().Equals("false"))
			{
				var failReason = singleResponse[Constants.AddDevices_RetValues_FailReason];
				if (failReason != null)
				{
					// single catch reached by multiple affected cameras
					if (AddDevice_TryGetErrorDescription(failReason, out var reasonOfFail))
					{
						// Reasons that apply to the whole camera give one item named after the
						// device.
						result.Add(new AddDeviceErrorItem(device.DeviceClass, device.Name, reasonOfFail));
					}
					// exact problem reached by a single camera
					else if (failReason.ToString() == Constants.AddDevices_Errors_AlreadyAdded || failReason.ToString() == Constants.AddDevices_Errors_OutOfRange)
					{
						// Duplicate and out-of-range reasons give one item per channel that the
						// recorder lists.
						result.AddRange(AddDevicesResponse_GetAlreadyAddedErrors(device, singleResponse));
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Expands the "duplicate" and "outOfRange" arrays into one item per channel number.
		/// Entries that do not parse as integers are skipped.
		/// </summary>
		private static IEnumerable<AddDeviceErrorItem> AddDevicesResponse_GetAlreadyAddedErrors(IDevice device, JToken singleResponse)
		{
			var result = new List<AddDeviceErrorItem>();

			var duplicateJson = singleResponse[Constants.AddDevices_RetValues_Duplicate];
			var outOfRangeJson = singleResponse[Constants.AddDevices_RetValues_OutOfRange];

			if (duplicateJson != null)
			{
				var duplicatedArray = duplicateJson as JArray;
				foreach (var duplicateChannel in duplicatedArray)
				{
					// Example: a duplicate array [2, 4] gives two items, "Name - " followed by
					// channel 2 and by channel 4 through the localized format.
					if (int.TryParse(duplicateChannel.ToString(), out var duplicateChannelInt))
					{
						result.Add(new AddDeviceErrorItem(device.DeviceClass, AddDevicesResponse_GetDeviceAndChannelsDescription(device, duplicateChannelInt), Strings.AddDevices_Errors_ChannelDuplicated));
					}
				}
			}

			if (outOfRangeJson != null)
			{
				var outOfRangeArray = outOfRangeJson as JArray;

				foreach (var outOfRangeChannel in outOfRangeArray)
				{
					if (int.TryParse(outOfRangeChannel.ToString(), out var outOfRangeChannelInt))
					{
						result.Add(new AddDeviceErrorItem(device.DeviceClass, AddDevicesResponse_GetDeviceAndChannelsDescription(device, outOfRangeChannelInt), Strings.AddDevices_Errors_ChannelOutOfRange));
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Joins the device name and the localized channel text with " - ".
		/// </summary>
		private static string AddDevicesResponse_GetDeviceAndChannelsDescription(IDevice device, int channelNumber)
		{
			return $"{device.Name} - {string.Format(Strings.AddDevices_ChannelDesc, channelNumber)}";
		}

		/// <summary>
		/// True only when "success" reads true, ignoring case, so a JSON boolean's "True" also
		/// matches.
		/// </summary>
		private static bool AddDevicesResponse_IsSuccess(JToken jtoken)
		{
			JToken success = jtoken[Constants.AddDevices_RetValues_Success];
			return success != null && success.ToString().ToLower().Equals("true");
		}

		/// <summary>
		/// Returns false only for already-added and out-of-range, which need per-channel items. Any
		/// other reason, including an unknown one, returns true with a localized text, and unknown
		/// reasons get the undefined text.
		/// </summary>
		private static bool AddDevice_TryGetErrorDescription(JToken failreasonToken, out string error)
		{
			// The default covers reasons not listed in the switch.
			error = Strings.AddDevices_Errors_Undefined;
			string failreason = failreasonToken.ToString();
			switch (failreason)
			{
				case Constants.AddDevices_Errors_UnsupportedModel:
					error = Strings.AddDevices_Errors_UnsupportedModel;
					break;
				case Constants.AddDevices_Errors_NotAuthorized:
					error = Strings.AddDevices_Errors_NotAuthorized;
					break;
				case Constants.AddDevices_Errors_NotReachable:
					error = Strings.AddDevices_Errors_NotReachable;
					break;
				case Constants.AddDevices_Errors_TooManyCameras:
					error = Strings.AddDevices_Errors_TooManyCameras;
					break;
				case Constants.AddDevices_Errors_AlreadyAdded:
				case Constants.AddDevices_Errors_OutOfRange:
					error = null; // deal AddDevices_Errors_ChannelDuplicated and AddDevices_Errors_ChannelOutOfRange later
					return false;
				default:
					break;
			}
			return true;
		}

		/// <summary>
		/// Builds {"devices":[...]} with one object per device, in the same order that
		/// CreateDeviceErrorList expects the response. maskPasswords only replaces each password
		/// with "***" for logging.
		/// </summary>
		private static string GetJsonForAddDevices(IEnumerable<Device> devices, bool maskPasswords = false)
		{
			return new JObject(
			                   new JProperty("devices",
			                                 new JArray(from device in devices
			                                            select new JObject(
			                                                               new JProperty("VendorName", device.Brand),
			                                                               new JProperty("ModelName", device.Model),
			                                                               new JProperty("Username", device.Username),
			                                                               new JProperty("Password", maskPasswords ? "***" : device.Password),
			                                                               new JProperty("ModelID", device.ModelID),
			                                                               new JProperty("SubModelID", device.SubModelID),
			                                                               new JProperty("DeviceName", device.Name),
			                                                               new JProperty("SigPort", device.SigPort),
			                                                               new JProperty("IP", device.OriginalIpAddress),
			                                                               new JProperty("videoSources", new JArray(GetListOfVideoSourceToAdd(device))),
			                                                               new JProperty("DiscoveryProtocol", device.DiscoveryProtocol)
			                                                              )
			                                           )
			                                )
			                  ).ToString();
		}

		
		/// <summary>
		/// For encoders, only channels added now and not already present are sent. Example:
		/// ChannelsAdded {1,2,3} and OriginalChannelsAdded {1} give [2,3]. Every other device sends
		/// channel 1.
		/// </summary>
		private static List<int> GetListOfVideoSourceToAdd(IDevice device)
		{
			if (device is Device dev)
			{
				if (dev.IsEncoder())
				{
					return dev.ChannelsAdded.Where(c => !dev.OriginalChannelsAdded.Contains(c)).ToList();
				}
			}
			return new List<int>{1};
		}

		/// <summary>
		/// Sends new network settings to one device through the recorder. It returns true only when
		/// a non-connection error occurred, and false on success, cancellation or a lost
		/// connection.
		/// </summary>
		public Task<bool> SendNetworkConfiguration(Device d, string username = null, string password = null)
		{
			return Task.Factory.StartNew(() =>
			{
				bool anyIssues = false;
				
				try
				{
						lock (CookiesLock)
						{
							// The query combines the device, the selected recorder interface
							// address and optional credentials. With no interface selected, the
							// access throws and counts as an issue.
							string uri = $"https://{IpAddress}/rawdevice/CCM.Discovery.SetAddress?{OperationsParametersHelper.CreateSendNetworkConfigurationStringParams(d, CurrentNetworkInterface.IP, username, password)}";

							HttpWebRequest request = (HttpWebRequest) WebRequest.Create(uri);
							request.Timeout = HttpTimeout;
							request.CookieContainer = Cookies;
							if(GlobalCancellationToken.IsCancellationRequested)
							{
								// Cancellation is reported as false, the same value as success.
								return false;
							}
							using (GlobalCancellationToken.Register(() => request.Abort()))
							using (var resp = request.GetResponse())
							{
								// we are only interested in HTTP response codes, in this case, so we dispose of the response obj
							}
						}
				}
				catch (Exception e)
				{
					Logger.LogException(e, "");
					if (IsConnectionFailure(e))
					{
						SetOfflineState();
					}
					else
					{
						anyIssues = true;
					}
				}

				return anyIssues;
			}, GlobalCancellationToken);
		}

		/// <summary>
		/// Copies the cookies for IpAddress into a new container under CookiesLock. Later
		/// replacement of Cookies by Connect or Disconnect does not affect the copy.
		/// </summary>
		private CookieContainer GetCookieContainer()
		{
			var cookieContainer = new CookieContainer();
			lock (CookiesLock)
			{
				// Cookies are copied through their header string, so only cookies sent to https on
				// IpAddress are carried over.
				cookieContainer.SetCookies(new Uri($"https://{IpAddress}"), Cookies.GetCookieHeader(new Uri($"https://{IpAddress}")));
			}
			return cookieContainer;
		}

		/// <summary>
		/// Reads the recorder's Onvif camera configuration in two XML requests and wraps the
		/// entries with a cookie snapshot in one message. Exceptions are not caught here, so they
		/// reach the caller.
		/// </summary>
		private OnvifDevicesMessage GetOnvifDevices()
		{
    		var onvifDevices = new List<OnvifDevicesMessage.OnvifDeviceConfiguration>();
    		
    		// Reads Onvif 2.4 and Onvif devices
    		lock (CookiesLock)
    		{
    			// Pass 0 asks for type Onvif2.4 and pass 1 for Onvif, so entries of the first type
    			// come first in the list.
    			for (int i = 0; i < 2; i++)
				{
					var uri = $"https://{IpAddress}/rawdevice/get?object=camerainfo&type={(i == 0 ? "Onvif2.4" : "Onvif")}";
					
					var request = (HttpWebRequest)WebRequest.Create(uri);
					request.Timeout = HttpTimeout;
					request.CookieContainer = Cookies;
					if (GlobalCancellationToken.IsCancellationRequested)
					{
						// On cancellation the loop ends, and the message still carries whatever
						// the earlier pass collected.
						break;
					}
					using (GlobalCancellationToken.Register(() => request.Abort()))
					using (var resp = request.GetResponse())
					using (var stream = resp.GetResponseStream())
					using (var streamReader = new StreamReader(stream))
					{
						// Only direct "camera" children of the root are read.
						var cameras = XElement.Parse(streamReader.ReadToEnd()).Elements("camera");
						foreach (var camera in cameras)
						{
							string name = camera.Element("name").Value;
							// A name that contains the placeholder token gets it replaced with the
							// localized IP camera text.
							if (name.Contains("<<ip_video>>"))
							{
								name = name.Replace("<<ip_video>>", Strings.Ip_Camera);
							}

							// The address element is optional and defaults to an empty string. The
							// other elements are required, and a missing one throws.
							string ip = camera.Element("address")?.Value ?? "";

							string user = camera.Element("username").Value;
							string pass = camera.Element("password").Value;
							// The port must be an integer string, otherwise Convert throws.
							int port = Convert.ToInt32(camera.Element("port").Value);
							string id = camera.Element("id").Value;

							var onvifDevice = new OnvifDevicesMessage.OnvifDeviceConfiguration()
							{
							 Id = id, 
							 Name = name, 
							 IpAddress = ip, 
							 Password = pass, 
							 Port = port, 
							 Username = user
							};
							onvifDevices.Add(onvifDevice);
						}
					}
				}
			}
			

			// The cookie snapshot is taken after the lock above is released and goes with the
			// message, so receivers can make their own requests to the recorder.
			return new OnvifDevicesMessage(GetCookieContainer(), onvifDevices);
		}
	}
}
