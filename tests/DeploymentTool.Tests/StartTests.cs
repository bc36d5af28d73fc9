/*
 * Feeds arguments one at a time to CommandLineArgumentsHelper's ParseSingleParameter through
 * reflection and checks the static properties it sets; the values outlive the test, so finally
 * restores them.
 */
using System.Reflection;
using DeploymentTool.Connection;
using DeploymentTool.Utilities;
using Xunit;
using Args = DeploymentTool.Utilities.CommandLineArgumentsHelper;

namespace DeploymentTool.Tests
{
    /// <summary>Start with command-line options: each "name=value" as App's startup reads it.</summary>
    public class StartTests
    {
        static void Parse(params string[] args)
        {
            foreach (var arg in args)
                typeof(Args).GetMethod("ParseSingleParameter", BindingFlags.NonPublic | BindingFlags.Static)!.Invoke(null, new object[] { arg });
        }

        [Fact]
        public void Options_AreReadByName_AndBadValuesAreIgnored()
        {
            try
            {
                // IP and ip set the same option; loglevel 3 maps to LogLevels.Error, hysteresis=0
                // leaves 2, fullcontrol=yes reads as false, and an argument without "=" is
                // skipped.
                Parse("IP=10.1.2.3", "odcid=cam7", "loglevel=3", "maxupg=4", "savetimeout=5", "hysteresis=0", "fullcontrol=yes", "noequals", "sessionid=c2Vzcw==");
                Assert.True(Args.IsRemoteConnection);
                Assert.Equal("c2Vzcw==", Args.SessionId);
                Assert.Equal(("10.1.2.3", "cam7", LogLevels.Error, 4, 5, 2, false),
                    (Args.Ip, Args.OnvifId, Args.LogLevel, Args.MaxUpgrades, Args.SaveTimeoutTimer, Args.NHysteresis, Args.FullControl));
                // Out-of-range or non-numeric values leave Error, 4 and 5 unchanged, and a new
                // ConnectionInformation takes its upgrade limit from maxupg.
                Parse("loglevel=9", "maxupg=-1", "savetimeout=x");
                Assert.Equal((LogLevels.Error, 4, 5), (Args.LogLevel, Args.MaxUpgrades, Args.SaveTimeoutTimer));
                Assert.Equal(4, new ConnectionInformation(false).UpgradeMaximumTaskNumber);
            }
            finally
            {
                // With ip and odcid cleared and maxupg at int.MaxValue, the connection is no
                // longer remote and a local ConnectionInformation reports 100 upgrade slots.
                Parse("ip=", "odcid=", "loglevel=1", "maxupg=2147483647", "savetimeout=1");
            }
            Assert.False(Args.IsRemoteConnection);
            Assert.Equal(100, new ConnectionInformation(false).UpgradeMaximumTaskNumber);
        }
    }
}
