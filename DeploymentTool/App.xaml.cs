/*
 * Sets up localization and the command-line settings, then starts a log in the temp folder that
 * records the parsed parameters. It then chooses the first window: the main window normally, or
 * the ONVIF window when an ONVIF id was passed.
 */
using System;
using System.Windows;
using DeploymentTool.Utilities;
using DeploymentTool.Localization;
using System.IO;

namespace DeploymentTool
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            LanguageHelper.Initialize();
            CommandLineArgumentsHelper.ParseCommandLineArguments(e);

            // Argument parsing has to run before this line, because the log level and every value
            // logged below come from the parsed arguments.
            Logger.Init("DiscoveryBrowser", Path.GetTempPath(), CommandLineArgumentsHelper.LogLevel);
            Logger.Log(LogLevels.Info, $"---- start logging session --------------------------------------------------------------");
            Logger.Log(LogLevels.Error, $"command line parameters: IP Address {CommandLineArgumentsHelper.Ip}, Log Debug Level {CommandLineArgumentsHelper.LogLevel}, " +
                $"Maximum Upgrades Supported {CommandLineArgumentsHelper.MaxUpgrades}, HTTP Requests Timeout {CommandLineArgumentsHelper.HttpTimeout}, Keep Alive Session Timer {CommandLineArgumentsHelper.KeepAliveTimer}");

            // A null OnvifId means no ONVIF id was given, and only in that case does the main
            // window open.
            if (CommandLineArgumentsHelper.OnvifId == null)
            {
                StartupUri = new Uri("MainWindow.xaml", UriKind.Relative);
            }
            else
            {
                StartupUri = new Uri("OnvifWindow.xaml", UriKind.Relative);
            }
        }
    }
}
