/*
 * Holds process-wide startup settings as static properties with defaults, filled in by
 * ParseCommandLineArguments from two sources in order: the WPF startup arguments, then a
 * space-separated CmdLine value read from the local-machine registry. Each key=value token goes
 * through ParseSingleParameter, which matches the lower-cased key and writes the matching property
 * only when the value parses and passes its range check, so bad or unknown tokens leave the
 * earlier value in place. Registry tokens are applied second, so they override the same keys given
 * on the command line. A small extension also reports whether a connection's status is Connected.
 */
using Microsoft.Win32;
using System;
using System.Linq;
using System.Windows;

namespace DeploymentTool.Utilities
{
    static class CommandLineArgumentsHelper
    {
        /// <summary>
        /// Keys are compared with the lower-cased text before the first '=', so these constants
        /// must stay lower case or they can never match.
        /// </summary>
        const string _ipParameterKey = "ip";
        const string _logLevelKey = "loglevel";
        const string _sessionIdKey = "sessionid";
        const string _maxUpgradesKey = "maxupg";
        const string _httpTimeoutKey = "httptimeout";

        const string _keepAliveKey = "keepalivetimer";
        const string _showVirtualInterfacesKey = "showvirtualinterfaces";
        const string _allowLegacyUpgFiles = "allowlegacyupgfiles";
        const string _dvrInfoTimer = "dvrinfotimer";
        const string _discoveryTimer = "discoverytimer";

        const string _fullControl = "fullcontrol";
        const string _saveTimeoutTimer = "savetimeout";
        const string _nHysteresis = "hysteresis";
        const string _onvifId = "odcid";
        const string _onvifTimeout = "odctimeout";

        /// <summary>
        /// Null until an ip=... token is parsed; an empty value such as ip= still leaves
        /// IsRemoteConnection false.
        /// </summary>
        public static string Ip { get; private set; } = null;
        public static bool IsRemoteConnection
        {
            get
            {
                return !string.IsNullOrEmpty(Ip);
            }
        }
        public static string SessionId { get; private set; } = null;
        public static LogLevels LogLevel { get; private set; } = LogLevels.Info;
        /// <summary>
        /// Stays int.MaxValue unless a positive maxupg value is parsed.
        /// </summary>
        public static int MaxUpgrades { get; private set; } = int.MaxValue;
        public static int HttpTimeout { get; private set; } = 10;
        public static int KeepAliveTimer { get; internal set; } = 30;
        public static bool ShowVirtualInterfaces { get; internal set; } = false;
        public static bool AllowLegacyUpgFiles{ get; internal set; } = false;

        public static int DvrInfoTimer { get; internal set; } = 60;
        public static int DiscoveryTimer { get; internal set; } = 60; 
        public static bool FullControl { get; internal set; } = false;
        public static int SaveTimeoutTimer{ get; internal set; } = 1;
        public static int NHysteresis { get; internal set; } = 2;

        public static string OnvifId { get; internal set; } = null;
        /// <summary>
        /// Keeps -1 unless a positive odctimeout is supplied, because the parser rejects zero and
        /// negative values.
        /// </summary>
        public static int OnvifTimeout { get; internal set; } = -1;

        /// <summary>
        /// For a key given in both sources, such as httptimeout=20 on the command line and
        /// httptimeout=5 in the registry, the registry pass runs last, so HttpTimeout ends as 5.
        /// </summary>
        public static void ParseCommandLineArguments(StartupEventArgs e)
        {
            foreach (var arg in e.Args)
            {
                ParseSingleParameter(arg);
            }
            // A missing key yields null and a missing value yields the "" default; either way the
            // ?? leaves an empty string, whose split gives one empty token that is ignored because
            // it has no '='. Splitting on single spaces means repeated spaces give empty tokens,
            // which are also ignored, and values cannot contain spaces.
            var allArgs = (((string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\ZensaLix\DiscoveryBrowser\", "CmdLine", "")) ?? "").Split(' ');
            foreach(var arg in allArgs)
            {
                ParseSingleParameter(arg);
            }
        }

        private static void ParseSingleParameter(string arg)
        {
            // Splitting into at most two parts cuts only at the first '=', so sessionid=a=b yields
            // the value a=b; a token without '=' gives one part and is dropped.
            var param = arg.Split(new char[] { '=' }, 2);
            if (param.Length >= 2)
            {
                // Only the key is lower-cased; values keep their case, and bool.TryParse already
                // accepts spellings such as True or TRUE.
                var k = param[0].ToLower();
                switch (k)
                {
                    case _ipParameterKey:
                        Ip = param[1];
                        break;
                    case _logLevelKey:
                        // Accepts any integer between the smallest and largest numeric values of
                        // LogLevels; a non-number or an out-of-range number keeps the current
                        // level.
                        var vals = Enum.GetValues(typeof(LogLevels)).Cast<LogLevels>();
                        if (int.TryParse(param[1], out var lvl) && lvl >= (int)vals.Min() && lvl <= (int)vals.Max())
                        {
                            LogLevel = (LogLevels)lvl;
                        }
                        break;
                    case _sessionIdKey:
                        SessionId = param[1];
                        break;
                    case _maxUpgradesKey:
                        // This numeric option and those below accept only values above zero, so
                        // maxupg=0 or maxupg=-3 leaves the previous value unchanged.
                        if (int.TryParse(param[1], out var maxupgrades) && maxupgrades > 0)
                        {
                            MaxUpgrades = maxupgrades;
                        }
                        break;
                    case _httpTimeoutKey:
                        if (int.TryParse(param[1], out var v) && v > 0)
                        {
                            HttpTimeout = v;
                        }
                        break;
                    case _keepAliveKey:
                        if (int.TryParse(param[1], out v) && v > 0)
                        {
                            KeepAliveTimer = v;
                        }
                        break;
                    case _showVirtualInterfacesKey:
                        // Anything other than a true/false spelling is ignored, and the flag keeps
                        // its prior value.
                        if (bool.TryParse(param[1], out var b))
                        {
                            ShowVirtualInterfaces = b;
                        }
                        break;
                    case _allowLegacyUpgFiles:
                        if (bool.TryParse(param[1], out b))
                        {
                            AllowLegacyUpgFiles = b;
                        }
                        break;
                    case _dvrInfoTimer:
                        if (int.TryParse(param[1], out v) && v > 0)
                        {
                            DvrInfoTimer = v;
                        }
                        break;
                    case _discoveryTimer:
                        if (int.TryParse(param[1], out v) && v > 0)
                        {
                            DiscoveryTimer = v;
                        }
                        break;
                    case _fullControl:
                        if (bool.TryParse(param[1], out b))
                        {
                            FullControl = b;
                        }
                        break;
                    case _saveTimeoutTimer:
                        if (int.TryParse(param[1], out v) && v > 0)
                        {
                            SaveTimeoutTimer = v;
                        }
                        break;
                    case _nHysteresis:
                        if (int.TryParse(param[1], out v) && v > 0)
                        {
                            NHysteresis = v;
                        }
                        break;
                    case _onvifId:
                        OnvifId = param[1];
                        break;
                    case _onvifTimeout:
                        if (int.TryParse(param[1], out v) && v > 0)
                        {
                            OnvifTimeout = v;
                        }
                        break;
                }
            }
        }
    }
    static class ConnectionExtensions
    {
        /// <summary>
        /// True only for the Connected status; every other status counts as not connected.
        /// </summary>
        public static bool IsConnected(this Connection.IConnection connection)
        {
            return connection.Status == Connection.ConnectionStatus.Connected;
        }
    }
}
