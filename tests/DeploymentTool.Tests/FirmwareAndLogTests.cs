using System.IO.Compression;
using DeploymentTool.Utilities;
using Xunit;

namespace DeploymentTool.Tests
{
    /// <summary>Firmware package checks, and the log file.</summary>
    public class FirmwareAndLogTests
    {
        static string Zip(string name, params (string entry, string text)[] entries)
        {
            var file = Path.Combine(T.Dir, name);
            // ZipArchiveMode.Create opens the file with CreateNew, so a file left by an earlier
            // run would make it throw.
            File.Delete(file);
            using var zip = ZipFile.Open(file, ZipArchiveMode.Create);
            foreach (var (entry, text) in entries)
                using (var w = new StreamWriter(zip.CreateEntry(entry).Open()))
                    w.Write(text);
            return file;
        }

        [Fact]
        public async Task BrokenOrEscapingPackage_IsRefused_BeforeAnythingIsExtracted()
        {
            var notZip = Path.Combine(T.Dir, "fw.zip");
            File.WriteAllText(notZip, "not a zip");
            Assert.Null(await Utils.AnalyzeFirmwarePackage(notZip));

            // The process id keeps a file left by another run from deciding the search below. The
            // "../" entry points outside the extraction folder, so the whole package must be
            // refused with nothing written.
            var escaped = "escaped-" + Environment.ProcessId;
            var evil = Zip("evil.zip", ("upgrade.xml", "<upgrade><filename>fw.bin</filename><version>2</version></upgrade>"), ("../" + escaped, "x"));
            Assert.Null(await Utils.AnalyzeFirmwarePackage(evil));
            var root = Path.Combine(Path.GetTempPath(), "DiscoveryBrowser_upgradeFiles");
            Assert.Empty(Directory.GetFiles(root, escaped, SearchOption.AllDirectories));
        }

        [Fact]
        public void CcmPackage_FitsOnlyItsBrandAndModelPairs()
        {
            var ccm = new Utils.UpgradeFileDescriptor.CcmNode("Acme", "7");
            // Compatibility needs both vendor name and model to match. Renaming the vendor alone
            // is enough to refuse the same device.
            ccm.AddDeviceCompatible("AC-1", 0x1A, 2);
            Assert.True(ccm.IsCompatible(T.Dev()));
            Assert.False(ccm.IsCompatible(T.Parse(T.Cam("00AA00AA00AA", "10.0.0.3", sub: 3)).Single()));
            ccm.VendorName = "Acme Cams";
            Assert.False(ccm.IsCompatible(T.Dev()));
        }

        [Fact]
        public void Logger_WritesTheDaysFile_AtOrAboveItsLevel()
        {
            var dir = Path.Combine(T.Dir, "log");
            try
            {
                // At Warning, the Info line is dropped and Error lines are kept. The file is
                // app_logs/app_yyyyMMdd.log under the folder, and the exception message gets a
                // line of its own.
                Logger.Init("app", dir, LogLevels.Warning);
                Logger.Log(LogLevels.Info, "quiet line");
                Logger.Log(LogLevels.Error, "loud line");
                Logger.LogException(new InvalidOperationException("boom"), "extra");
                var lines = File.ReadAllLines(Path.Combine(dir, "app_logs", $"app_{DateTime.Now:yyyyMMdd}.log"));
                Assert.DoesNotContain(lines, l => l.Contains("quiet line"));
                Assert.Contains(lines, l => l.EndsWith("- Error - Logger_WritesTheDaysFile_AtOrAboveItsLevel - loud line"));
                Assert.Contains(lines, l => l.EndsWith("- Error - Logger_WritesTheDaysFile_AtOrAboveItsLevel - extra"));
                Assert.Contains("boom", lines);
            }
            finally { T.Init(); }
        }
    }
}
