/*
 * Hosts a camera configurator page, loaded from the OnvifLib module, inside a borderless window.
 * The window gets its devices in one of two ways. A caller can hand them in through SetParameters
 * and then call Load. Otherwise, when the app was started with an ONVIF id, the constructor
 * subscribes to device messages and opens a remote connection, and the first OnvifDevicesMessage
 * supplies the matching device, from which a proxied configuration is built. Both paths end in
 * LoadOnvif, which passes the cookie and devices to the page, links the closing of page and window
 * in both directions, and shows the window. Closing the window disconnects any remote connection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Windows;
using CameraConfigurators.Common;
using DeploymentTool.Connection;
using ZensaLix.DeploymentTool.UI.Theme.Controls;
using DeploymentTool.Localization;
using DeploymentTool.Messages;
using DeploymentTool.Utilities;
using GalaSoft.MvvmLight.Messaging;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Navigation;

namespace DeploymentTool
{
    /// <summary>
    /// Interaction logic for OnvifWindow.xaml
    /// </summary>
    public partial class OnvifWindow : WindowBorderless
    {
        #region Members

        /// <summary>
        /// These are the devices handed to the configurator page. They are set either by
        /// SetParameters or from the matched ONVIF device.
        /// </summary>
        private List<DeviceConfiguration> Devices;
        private CookieContainer Cookie;

        /// <summary>
        /// Created only on the command-line path. Its IpAddress is also used to build the matched
        /// device's proxy URL, so ManageOnvifDevicesMessage relies on Load having set it.
        /// </summary>
        private RemoteConnection Connection;

        #endregion Members

        #region Constructor

        public OnvifWindow()
        {
            InitializeComponent();

            // The message handler is registered before Load runs, so it is already in place when
            // the connection is opened.
            if (CommandLineArgumentsHelper.OnvifId != null)
            {
                Messenger.Default.Register<OnvifDevicesMessage>(this, ManageOnvifDevicesMessage);

                Load();
            }
        }

        #endregion Constructor

        #region Methods And Handlers

        /// <summary>
        /// For callers that already have the devices. It must run before Load, since Load takes the
        /// embedded path only when Devices is set.
        /// </summary>
        internal void SetParameters(List<DeviceConfiguration> devices, CookieContainer cookie)
        {
            Devices = devices;
            Cookie = cookie;
        }

        internal void Load()
        {
            // When devices were supplied, the header is collapsed and the content margin is set to
            // zero, so the page fills the whole window.
            if (Devices != null)
            {
                HeaderCtrl.Visibility = Visibility.Collapsed;
                ContentCtrl.Margin = new Thickness(0);


                LoadOnvif();
                return;
            }
            

            // Without supplied devices, only a command-line start with both an ONVIF id and a
            // remote connection can go on; every other case throws.
            if (CommandLineArgumentsHelper.OnvifId != null && CommandLineArgumentsHelper.IsRemoteConnection)
            {
                Logger.Log(LogLevels.Info, "onvif - logging to remote connection");
                Connection = new RemoteConnection();
                Connection.IpAddress = CommandLineArgumentsHelper.Ip;
                var username = Properties.Settings.Default.RecorderUsername;
                var password = Properties.Settings.Default.RecorderPassword;
                string sessionObjectId = null;
                // A session id replaces the stored credentials: username and password are set to
                // null, and the decrypted session object id is passed instead.
                if (CommandLineArgumentsHelper.SessionId != null)
                {
                    username = null;
                    password = null;
                    sessionObjectId = DesUtility.Decrypt(CommandLineArgumentsHelper.SessionId);
                }

                Connection.Connect(username, password, sessionObjectId);
            }
            else
            {
                throw new Exception("Invalid Operation - No parameter passed and neither odcId");
            }
        }

        /// <summary>
        /// Acts only on the first message, because it unregisters itself before doing anything
        /// else. The rest of the work is queued on the UI dispatcher, since LoadOnvif creates and
        /// shows WPF controls.
        /// </summary>
        private void ManageOnvifDevicesMessage(OnvifDevicesMessage message)
        {
            if (CommandLineArgumentsHelper.OnvifId != null)
            {
                Messenger.Default.Unregister<OnvifDevicesMessage>(this, ManageOnvifDevicesMessage);
                Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                {
                    foreach (var device in message.OnvifDevices)
                    {
                        if (device.Id == CommandLineArgumentsHelper.OnvifId)
                        {

                            // The device is reached through the recorder's forwarding path. For
                            // example, device id 7 with port 0 gives a URL ending in
                            // /fwd/channel/7/http/80/, because a port of zero or less falls back
                            // to 80.
                            DeviceConfiguration data = new DeviceConfiguration
                            {
                                DeviceName = device.Name,
                                Password = device.Password,
                                ProxyURL = $"https://{Connection.IpAddress}/fwd/channel/{device.Id}/http/{(device.Port <= 0 ? "80" : device.Port.ToString())}/",
                                Username = device.Username
                            };

                            // A timeout of zero or less keeps the configuration's own default.
                            if (CommandLineArgumentsHelper.OnvifTimeout > 0)
                            {
                                data.ConnectionTimeoutSecs = CommandLineArgumentsHelper.OnvifTimeout;
                            }
                            Devices = new List<DeviceConfiguration>() { data };
                            Cookie = message.Cookie;
                            LoadOnvif();
                            return;
                        }
                    }
                    // No device matched the requested id, so the user is warned and the whole
                    // application shuts down.
                    PopupHelper.ShowWarningDialog(Strings.Error, Strings.Invalid_Onvif_id, Application.Current.MainWindow);
                    Application.Current.Shutdown();
                }));
            }
        }

        /// <summary>
        /// Loads the configurator from the OnvifLib module, gives it the cookie and devices, adds
        /// it to the window and then shows the window.
        /// </summary>
        private void LoadOnvif()
        {
            IConfiguratorInterface page = CameraConfigurators.Common.Utils.LoadConfiguratorInterface("OnvifLib");
            (page as FrameworkElement).Loaded += (s, e) =>
            {
                // This runs once the page has loaded and its visual tree exists. Every tab item
                // found is made hit-test visible inside the window chrome, so tabs lying in the
                // chrome area still take clicks. If no tab item is found, the handler throws.
                var child = System.Windows.Media.VisualTreeHelper.GetChild(page as DependencyObject, 0);
                var tabControl = child?.ChildrenOfType<RadTabControl>()?.FirstOrDefault();
                var tabItems = tabControl?.ChildrenOfType<RadTabItem>();

                if (tabItems == null || !tabItems.Any()) { throw new Exception("Cannot find RadTabItem in OnvifLib - maybe the path is changed"); }

                foreach (var item in tabItems)
                {
                    item.SetValue(System.Windows.Shell.WindowChrome.IsHitTestVisibleInChromeProperty, true);
                }
            };

            page.SetCookie(Cookie);
            page.SetDevices(Devices);
            page.Load();
            ContentCtrl.Children.Add(page as UIElement);
            // Closing either side closes the other: closing the window closes the page, and the
            // page's CloseEvent closes the window.
            Closed += (s, e) => page.Close();
            page.CloseEvent += (x, y) => Close();
            RadWindowInteropHelper.SetShowInTaskbar(this, true);
            Show();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            // The remote connection exists only on the command-line path, which is why it is
            // checked for null.
            Connection?.Disconnect();
        }

        private void ExitBtn_Click(object sender, RadRoutedEventArgs e)
        {
            Close();
        }

        private void AboutBtn_Click(object sender, RadRoutedEventArgs e)
        {
            PopupHelper.ShowAboutDialog(this);
        }
        #endregion Methods And Handlers
    }
}
