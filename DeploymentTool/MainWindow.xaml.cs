/*
 * Runs the tool's main window: it restores the saved window placement, opens a remote or local
 * connection once loaded, and reacts to connection status changes. The Connection setter is the
 * single place where a connection is wired in: it moves the PropertyChanged subscription, points
 * the discovery view model at that connection's devices, passes the upgrade task cap to
 * OperationsManager and broadcasts CurrentConnectionChangedMessage. On Connected it picks a
 * network interface, and a CurrentNetworkInterface notification starts discovery; on Failed it
 * either asks for credentials or shows an error and closes. Closing asks for confirmation while
 * device changes or upgrades are pending, then releases the operations manager, disconnects and
 * saves settings.
 */
using Ionic.Zip;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Telerik.Windows;
using GalaSoft.MvvmLight.Messaging;
using System.ComponentModel;
using GalaSoft.MvvmLight.Ioc;
using System.Windows.Controls;
using ZensaLix.DeploymentTool.UI.Theme.Controls;
using Newtonsoft.Json;
using DeploymentTool.Localization;
using DeploymentTool.Layouts;
using DeploymentTool.ViewModel;
using System.Windows.Media;
using DeploymentTool.Connection;
using DeploymentTool.Utilities;
using DeploymentTool.Messages;
using DeploymentTool.Operations;
using DeploymentTool.Properties;
using ZensaLix.DeploymentTool.UI.Theme.Icons;

namespace DeploymentTool
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : WindowBorderless
    {
        /// <summary>
        /// Created in the constructor; the Connection setter writes to it, so it must exist before
        /// any connection is assigned, which holds because Window_Loaded runs after construction.
        /// </summary>
        private DiscoveryViewModel _discoveryViewModel;

        /// <summary>
        /// Set once the fatal error alert has been shown; it stops a second alert and lets CanClose
        /// allow closing without confirmation.
        /// </summary>
        private bool connectionFailedAlertDisplayed;

        private IConnection _Connection;
        public IConnection Connection
        {
            get
            {
                return _Connection;
            }
            set
            {
                // Detaches the previous connection so its status changes no longer drive this
                // window.
                if (_Connection != null)
                {
                    _Connection.PropertyChanged -= Connection_PropertyChanged;
                }

                _Connection = value;

                if (_Connection != null)
                {
                    _Connection.PropertyChanged += Connection_PropertyChanged;
                }

                // A null connection gives an empty collection, so the view model never keeps the
                // previous connection's device list; a null connection also gives a task cap of 0
                // below.
                _discoveryViewModel.Devices = _Connection == null ? new ObservableCollection<Device>() : _Connection.Devices;
                OperationsManager.GetInstance().SetUpgradeMaximumTaskNumber(_Connection == null ? 0 : _Connection.Information.UpgradeMaximumTaskNumber);
                Messenger.Default.Send<CurrentConnectionChangedMessage>(new CurrentConnectionChangedMessage(_Connection));
            }
        }

        public MainWindow()
        {
            InitializeComponent();

            bool onScreen = false;

            // Reloads stored values first so the check below uses what was saved.
            Settings.Default.Reload();

            System.Drawing.Rectangle windowSize = new System.Drawing.Rectangle(
            (int)Settings.Default.WindowLeft,
            (int)Settings.Default.WindowTop,
            (int)Settings.Default.WindowWidth,
            (int)Settings.Default.WindowHeight);

            // If no screen's working area intersects the saved bounds, Reset restores the
            // defaults, e.g. a saved left of 3000 on a single 1920-pixel-wide screen.
            foreach (System.Windows.Forms.Screen screen in System.Windows.Forms.Screen.AllScreens)
            {
                if (screen.WorkingArea.IntersectsWith(windowSize))
                {
                    onScreen = true;
                }
            }

            if (!onScreen)
            {
                Settings.Default.Reset();
            }

            connectionFailedAlertDisplayed = false;

            Application.Current.MainWindow = this;
            Utils.FatalConnectionError = false;

            _discoveryViewModel = (new ViewModelLocator()).DiscoveryViewModel;

            // A Refresh StringMessage from elsewhere in the app restarts discovery.
            Messenger.Default.Register<StringMessage>(this, ManageMessages);
        }

        private void ManageMessages(StringMessage message)
        {
            var str = message.Message;
            if (str == MessageConstants.Refresh)
            {
                Refresh();
            }
        }

        // called when the window has been loaded, good place to create the connection
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (CommandLineArgumentsHelper.IsRemoteConnection)
            {
                Logger.Log(LogLevels.Info, "logging to remote connection");
                Connection = new RemoteConnection();
                Connection.IpAddress = CommandLineArgumentsHelper.Ip;
                // With a session id the stored credentials are not sent and the decrypted id is
                // used; without one the saved username and password are used.
                string username = CommandLineArgumentsHelper.SessionId == null ? Settings.Default.RecorderUsername : null;
                string password = CommandLineArgumentsHelper.SessionId == null ? Settings.Default.RecorderPassword : null;
                string sessId = CommandLineArgumentsHelper.SessionId == null ? null : DesUtility.Decrypt(CommandLineArgumentsHelper.SessionId);
                Connection.Connect(username, password, sessId);
            }
            else
            {
                Logger.Log(LogLevels.Info, "logging to local connection");
                Connection = new LocalConnection();
                Connection.Connect(null, null, null);
            }
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string closingMessage;
            // A null answer from the dialog counts as a refusal, so the close is cancelled unless
            // the user explicitly confirms.
            if (!CanClose(out closingMessage))
            {
                bool? confirm;

                IconStatus statusWarn = new IconStatus();
                statusWarn.State = "Warning";

                PopupHelper.ShowConfirmDialog(Strings.Warning, closingMessage, out confirm, statusWarn);
                if (!confirm.HasValue || !confirm.Value)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Cleanup and saving happen only when the close goes ahead.
            Cleanup();

            Settings.Default.Save();
        }

        private void Cleanup()
        {
            OperationsManager.ReleaseInstance();
            Connection?.Disconnect();
            // Assigns the field, not the property, so during shutdown no message is sent and the
            // view model keeps its device list.
            _Connection = null;
        }

        private void Connection_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Status")
            {
                switch (Connection?.Status)
                {
                    case ConnectionStatus.Connected:
                        // Reapplies the cap from Information now that the connection is up.
                        OperationsManager.GetInstance().SetUpgradeMaximumTaskNumber(Connection.Information.UpgradeMaximumTaskNumber);
                        if (Connection.Information.Interfaces.Any())
                        {
                            // Prefers the interface flagged preferred, else the first, e.g. A (not
                            // preferred) and B (preferred) gives B, and no preferred one gives A.
                            NetworkInterfaceDescriptor ifc = Connection.Information.Interfaces.FirstOrDefault(conn => conn.IsPreferred);
                            Connection.CurrentNetworkInterface =  ifc == null ? Connection.Information.Interfaces.FirstOrDefault() : ifc;
                        }
                        break;

                    case ConnectionStatus.Failed:
                        // Runs on the application dispatcher because it opens dialogs and closes
                        // the window.
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            // Bad credentials prompt again each time, whereas any other error is
                            // reported once and ends the application window.
                            if (Connection.LastError == LastConnectionError.BadCredentials)
                            {
                                ShowLoginPopup();
                            }
                            else if (!connectionFailedAlertDisplayed)
                            {
                                connectionFailedAlertDisplayed = true;
                                // Set before Close so the closing check sees the failure and skips
                                // the pending-changes confirmation.
                                Utils.FatalConnectionError = true;
                                PopupHelper.ShowAlertDialog(Strings.Error, GetErrorDescription(Connection.LastError, Connection.Information.DeviceName), this);
                                this.Close();
                            }
                        });
                        break;
                }
            }

            if (e.PropertyName == "CurrentNetworkInterface")
            {
                // Discovery restarts on the new interface and the view model is rebound to the
                // connection's devices.
                StartDiscovery();
                _discoveryViewModel.Devices = _Connection.Devices;
            }
        }

        /// <summary>
        /// Maps each error to its localized text; only UnreachableDevice inserts the device name,
        /// and any value not listed falls back to the generic message.
        /// </summary>
        private static string GetErrorDescription(LastConnectionError lastError, String deviceName)
        {
            switch (lastError)
            {
                case LastConnectionError.ErrorLoadingCCM:
                    return Strings.ConnectionError_ErrorLoadingCCM;
                case LastConnectionError.IncompatibleVersion:
                    return Strings.ConnectionError_IncompatibleVersion;
                case LastConnectionError.UnreachableDevice:
                    return string.Format(Strings.ConnectionError_UnreachableDevice, deviceName);
                case LastConnectionError.UnknowError:
                    return Strings.ConnectionError_UnknownError;
                case LastConnectionError.UnsupportedDevice:
                    return Strings.ConnectionError_UnsupportedDevice;
                case LastConnectionError.UnsupportedDevice2:
                    return Strings.ConnectionError_UnsupportedDevice2;
                case LastConnectionError.Unauthorized:
                    return Strings.ConnectionError_Unauthorized;
                default:
                    return Strings.ConnectionError_GenericError;
            }
        }

        private void ShowLoginPopup()
        {
            bool okButtonClicked;
            string username, password;
            PopupHelper.ShowDvrAuthenticationDialog(this, out okButtonClicked, out username, out password);
            // Only OK reconnects, with the typed credentials and no session id; a cancel leaves
            // the connection failed.
            if (okButtonClicked)
            {
                Connection.Connect(username, password, null);
            }
        }

        private void StartDiscovery()
        {
            Connection?.StartDiscovery();
        }

        private void AboutBtn_Click(object sender, RadRoutedEventArgs e)
        {
            PopupHelper.ShowAboutDialog(this);
        }

        private void ExitBtn_Click(object sender, RadRoutedEventArgs e)
        {
            Close();
        }

        private void Refresh()
        {
            StartDiscovery();
        }

        /// <summary>
        /// Checks run in order: an already shown fatal alert allows closing at once, then pending
        /// device changes, then a pending firmware upgrade, each returning its own message.
        /// </summary>
        private bool CanClose(out string userMessage)
        {
            userMessage = String.Empty;

            if (connectionFailedAlertDisplayed)
            {
                return true;
            }

            if (_discoveryViewModel.Devices.GetDevicesWithPendingChanges().Any())
            {
                userMessage = Strings.Closing_PendingChanges;
                return false;
            }

            if (OperationsManager.GetInstance().HasPendingUpgrade())
            {
                userMessage = Strings.Closing_PendingFwUpgrade;
                return false;
            }

            userMessage = "null";
            return true;
        }
    }
}
