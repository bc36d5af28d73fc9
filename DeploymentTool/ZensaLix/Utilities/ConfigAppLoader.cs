/*
 * Reads a module manifest from a web server. For each module it checks the current user's
 * uninstall registry entries to see whether a matching build is already installed. It downloads
 * and signature-checks the files of modules that are not, then launches the chosen module's
 * executable with scheme and host arguments. Load and DownloadFiles each run on a background task;
 * a second call while one is running returns that same task instead of starting another. Both hold
 * the Modules lock while they work. Run needs a successful Load and, if anything had to be
 * fetched, a successful DownloadFiles first; StartApp chains all three and reports the outcome
 * through callbacks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using ZensaLix.Utilities.Security.WinTrust;
using Microsoft.Win32;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace ZensaLix.Utilities
{
    /// <summary>
    /// A config helper app loader which loads the app from a web server, downloads and checks it, and runs it.
    /// Typically used to run Onvif Configuration such as the NVR Onvif Camera Configurator.
    /// The Config helper app can be a standalone exe but it must implement a method to receive the passed parameters as a string
    /// </summary>
    public class ConfigAppLoader
    {
        #region Subclasses

        /// <summary>
        /// Describes one manifest module: its version and build, an optional file that receives the
        /// run arguments, whether it is the default choice, and its files. ExeFile and
        /// IsAlreadyInstalled are filled in later, either by the registry check in Load or by
        /// DownloadFiles.
        /// </summary>
        public class AppModule
        {
            #region Properties

            public string Name { get; protected set; }
            public string Version { get; protected set; }
            public string Build { get; protected set; }
            /// <summary>
            /// For example, Version 2.1 with Build 15 gives 2.1.15.
            /// </summary>
            public string FullVersion => Version + "." + Build;
            public bool IsDefault { get; protected set; }
            public string RunOnceFile { get; protected set; }
            public string ExeFile { get; set; }
            public bool IsAlreadyInstalled { get; set; }
            public List<AppFile> Files { get; protected set; } = new List<AppFile>();
            #endregion Properties

            public AppModule(string name, string version, string build, string runOnceFile, bool isDefault)
            {
                Name = name;
                Version = version;
                Build = build;
                RunOnceFile = runOnceFile;
                IsDefault = isDefault;
            }

            /// <summary>
            /// Accepts an exact match with FullVersion, or a version with the same product version
            /// whose last dotted part is at least Build. For example, with Version 2.1 and Build
            /// 15, both 2.1.15 and 2.1.20 pass, while 2.1.9 and 2.2.20 fail. If either last part is
            /// not numeric, only the exact match counts.
            /// </summary>
            public bool CompatibleBuild(string version)
            {
                var res = version == FullVersion;
                if (version.Contains(".") && SameProductVersion(version))
                {
                    if (int.TryParse(version.Split('.').Last(), out var verBuild))
                    {
                        if (int.TryParse(Build, out var build))
                        {
                            res = res || (verBuild >= build);
                        }
                    }
                }

                return res;
            }

            public bool SameProductVersion(string version)
            {
                // Compared whole part by whole part, so 1.10 is not taken for 1.1
                return (version + ".").StartsWith(Version + ".");
            }

        }

        /// <summary>
        /// Describes one downloadable file. Its URL is absolute, already resolved against the
        /// manifest address by Load.
        /// </summary>
        public class AppFile
        {

            #region Properties

            public string FileName { get; protected set; }
            public string FileVersion { get; protected set; }
            public Uri FileUrl { get; protected set; }

            #endregion Properties

            public AppFile(string name, string version, Uri url)
            {
                FileName = name;
                FileVersion = version;
                FileUrl = url;
            }
        }

        #endregion Subclasses

        #region Members

        /// <summary>
        /// Looked up under the current user's registry hive only, never under the machine hive.
        /// </summary>
        private const string installed_apps_registry_key = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

        /// <summary>
        /// Read and written through CurrentModule, which holds the Modules lock.
        /// </summary>
        private AppModule _CurrentModule = null;
        /// <summary>
        /// Kept so that a call made while a load is running gets the same task back.
        /// DownloadingTask serves the same purpose for downloads.
        /// </summary>
        private Task<bool> LoadingTask = null;
        private Task<bool> DownloadingTask = null;
        /// <summary>
        /// These two locks guard only the start of each task. The task bodies lock Modules, so a
        /// load and a download never run their bodies at the same time.
        /// </summary>
        private object LoadingTaskLock = new object();
        private object DownloadingTaskLock = new object();

        #endregion Members

        #region Properties

        public List<AppModule> Modules { get; protected set; } = new List<AppModule>();

        public AppModule CurrentModule
        {
            get
            {
                // Load sets CurrentModule while it already holds Modules. C# monitors are
                // reentrant, so this lock does not deadlock there.
                lock (Modules)
                {
                    return _CurrentModule;
                }
            }
            set
            {
                lock (Modules)
                {
                    _CurrentModule = value;
                }
            }
        }

        public string BaseUrl { get; set; }

        public Uri ManifestUri
        {
            get
            {
                var url = BaseUrl;

                // Make sure we always have a trailing "/" at the end of the base url
                if (!url.EndsWith(@"/")) url += @"/";

                // If we have query parameters, we need to insert the "Manifest.xml" BEFORE the "?" and after the "/"
                // so it will not get mistaking for parameter value
                if (url.Contains("?"))
                {
                    return new Uri(url.Insert(url.IndexOf("?", StringComparison.Ordinal), "Manifest.xml"));
                }
                else
                {
                    return new Uri(url + "Manifest.xml");
                }
            }
        }

        /// <summary>
        /// Files are downloaded to the user's temp folder unless this is changed.
        /// </summary>
        public string DownloadPath { get; set; } = Path.GetTempPath();
        public bool IsLoaded { get; protected set; }
        public bool IsDownloaded { get; protected set; }
        /// <summary>
        /// Load sets this to true when any module lacks a matching installed build. A successful
        /// DownloadFiles clears it, and Run refuses to start while it is set.
        /// </summary>
        public bool RequiresDownloaded { get; protected set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Load modules from Manifest and choose default module
        /// </summary>
        /// <returns>Task telling whether the default module was found with files</returns>
        public Task<bool> Load()
        {
            lock (LoadingTaskLock)
            {
                // A load that is already running is reused; any other state, finished or faulted,
                // starts a new task.
                if (LoadingTask?.Status == TaskStatus.Running) return LoadingTask;
                IsLoaded = false;
                LoadingTask = Task.Factory.StartNew(() =>
                {
                    try
                    {
                        lock (Modules)
                        {
                            // A new load replaces the modules of an earlier one
                            Modules.Clear();
                            var req = (HttpWebRequest)WebRequest.Create(ManifestUri);
                            req.Timeout = 2000;
                            using (var resp = req.GetResponse())
                            {
                                using (var respStream = resp.GetResponseStream())
                                {
                                    using (var resStreamReader = new StreamReader(respStream))
                                    {
                                        // Each module element under ConfigTools needs name,
                                        // version, build and default attributes and a files
                                        // element. If any is missing, an exception is thrown and
                                        // the task returns false. File URLs are resolved relative
                                        // to the manifest URI, so relative paths point next to
                                        // Manifest.xml.
                                        foreach (var mod in XDocument.Parse(resStreamReader.ReadToEnd()).Element("ConfigTools").Elements("module"))
                                        {
                                            var module = new AppModule(mod.Attribute("name").Value,
                                                                       mod.Attribute("version").Value,
                                                                       mod.Attribute("build").Value,
                                                                       mod.Attribute("runOnceFile")?.Value,
                                                                       bool.Parse(mod.Attribute("default").Value));
                                            module.Files.Clear();
                                            foreach (var file in mod.Element("files").Elements("file"))
                                            {
                                                module.Files.Add(new AppFile(file.Attribute("name").Value,
                                                                             file.Attribute("version").Value,
                                                                             new Uri(req.RequestUri, file.Attribute("url").Value)));
                                            }
                                            string path = null;
                                            string exe = null;
                                            // A module with a matching installed build takes the
                                            // installed exe path and needs no download.
                                            if (ExeAlreadyInstalled(module, ref path, ref exe))
                                            {
                                                module.IsAlreadyInstalled = true;
                                                module.ExeFile = Path.Combine(path, exe);
                                            }
                                            Modules.Add(module);
                                            // This is set inside the loop, so a manifest with no
                                            // modules leaves IsLoaded false and Run will refuse to
                                            // start.
                                            IsLoaded = true;
                                        }
                                    }

                                    // Checked across every module, not just the default one, so
                                    // any module without a matching install makes a download
                                    // required.
                                    RequiresDownloaded = Modules.Any(e => !e.IsAlreadyInstalled);

                                    // Only the first module flagged as default is used. If none is
                                    // flagged, the task returns false.
                                    CurrentModule = Modules.FirstOrDefault(e => e.IsDefault);
                                    if (CurrentModule == null) return false;
                                }

                                // The load succeeds only when the default module lists at least
                                // one file.
                                return CurrentModule.Files.Any();
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Any network, XML or parsing failure ends the load with false. Modules
                        // may then still hold the modules that were read before the failure.
                        return false;
                    }
                });
            }
            return LoadingTask;
        }

        public Task<bool> DownloadFiles()
        {
            lock (DownloadingTaskLock)
            {
                // Reused the same way as a running load.
                if (DownloadingTask?.Status == TaskStatus.Running) return DownloadingTask;
                IsDownloaded = false;
                DownloadingTask = Task.Factory.StartNew(() =>
                {
                    try
                    {
                        lock (Modules)
                        {
                            // loops every module for downloading :-)
                            foreach (var module in Modules)
                            {
                                // Installed modules are skipped; every other module is fetched,
                                // not just the current one.
                                if (!module.IsAlreadyInstalled)
                                {
                                    // note: Console managed helper assume one exe per module

                                    // Get the exe path
                                    var exePath = "";
                                    var dlPath = DownloadPath;
                                    // The first file ending in .exe is the one that gets launched
                                    // and verified. A module without such a file fails the whole
                                    // download.
                                    var file = module.Files.FirstOrDefault(e => e.FileName.ToLower().EndsWith(".exe"));
                                    if (file == null) return false;
                                    // Every local path goes through CombineInDownloadPath. A
                                    // manifest file name that climbs out of the folder, such as
                                    // ..\x.exe, therefore throws, and the download returns false.
                                    exePath = CombineInDownloadPath(dlPath, file.FileName);

                                    // loops every file of the current module for downloading
                                    foreach (var f in module.Files)
                                    {
                                        var req = (HttpWebRequest)WebRequest.Create(f.FileUrl.AbsoluteUri);
                                        // int.MaxValue milliseconds is about 24.8 days, so file
                                        // downloads in effect have no timeout, unlike the 2 second
                                        // manifest request.
                                        req.Timeout = int.MaxValue;
                                        using (var resp = req.GetResponse())
                                        {
                                            using (var responseStream = resp.GetResponseStream())
                                            {
                                                // FileMode.Create overwrites any earlier copy of the
                                                // same file.
                                                using (var saveFileStream = new FileStream(CombineInDownloadPath(dlPath, f.FileName), FileMode.Create))
                                                {
                                                    var buff = new Byte[4096];
                                                    long bytesTotal = 0;
                                                    int bytes;

                                                    while ((bytes = responseStream.Read(buff, 0, buff.Length)) > 0)
                                                    {
                                                        bytesTotal += bytes;
                                                        saveFileStream.Write(buff, 0, bytes);
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Verify signature of the exe and of the libraries it loads
                                    if (!CheckFile(exePath)) return false;
                                    // Every .dll in the module has to pass the same check as the
                                    // exe. Files of other types are not verified.
                                    if (module.Files.Any(f => f.FileName.ToLower().EndsWith(".dll") && !CheckFile(CombineInDownloadPath(dlPath, f.FileName)))) return false;
                                    module.ExeFile = exePath;
                                }
                            }
                            // IsDownloaded records whether a download was needed at all. Clearing
                            // RequiresDownloaded is what allows Run to proceed, and any earlier
                            // return of false leaves it set, so Run keeps refusing.
                            IsDownloaded = RequiresDownloaded;

                            RequiresDownloaded = false;
                            return true;
                        }
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                });
            }
            return DownloadingTask;
        }

        /// <summary>
        /// Combine a file name with the download folder, making sure the result stays inside that folder
        /// </summary>
        private static string CombineInDownloadPath(string basePath, string fileName)
        {
            // The base is made absolute and given a trailing separator before the prefix check, so
            // a sibling folder such as C:\Temp2 is not treated as inside C:\Temp. For example,
            // base C:\Temp with a.dll gives C:\Temp\a.dll, while ..\a.dll resolves to C:\a.dll and
            // throws. An empty or null base means the current directory.
            var root = Path.GetFullPath(string.IsNullOrEmpty(basePath) ? "." : basePath);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString())) root += Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(Path.Combine(root, fileName));
            if (!fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase))
                throw new InvalidDataException("File name is outside the download folder: " + fileName);
            return fullPath;
        }

        /// <summary>
        /// Check if the exe is signed and with ZensaLix's credentials
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        private bool CheckFile(string filename)
        {
            // Both conditions must hold. The embedded signature must verify through WinTrust, and
            // the simple name of the certificate loaded from the file must equal the fixed
            // publisher name below.
            var signedFile = WinTrust.VerifyEmbeddedSignature(filename);
            var cert = new X509Certificate2(filename);
            return signedFile && cert.GetNameInfo(X509NameType.SimpleName, false) == "ZensaLix Corporation";
        }

        /// <summary>
        /// Check if the exe inside the module is installed and set exe out param
        /// </summary>
        /// <param name="mod"></param>
        /// <param name="path"></param>
        /// <param name="exe"></param>
        /// <returns></returns>
        private bool ExeAlreadyInstalled(AppModule mod, ref string path, ref string exe)
        {
            // Each file's version is compared with the DisplayVersion registered under the module
            // name. The first file that matches, and whose install folder contains an exe, settles
            // the result through CompatibleBuild on that exe's product version.
            foreach (var file in mod.Files)
            {
                // Version needs to match, otherwise is useles
                if (IsInstalledInstanceVersion(mod.Name, file.FileVersion))
                {
                    path = GetInstallLocation(mod.Name);
                    // No install location, or no exe in it, counts as not installed
                    exe = path == null ? null : Directory.EnumerateFiles(path).FirstOrDefault(e => e.ToLower().EndsWith(".exe"));
                    var filePath = exe == null ? null : Path.Combine(path, exe);
                    // File.Exists returns false for a null path, so a missing install location or
                    // a folder without an exe falls through to the next file.
                    if (File.Exists(filePath))
                    {
                        var fileInfo = FileVersionInfo.GetVersionInfo(filePath);
                        return mod.CompatibleBuild(fileInfo.ProductVersion);
                    }
                }
            }

            return false;
        }

        public bool Run(string args = "")
        {
            // Refuses to start unless a load succeeded, no download is pending and the current
            // module has an exe path.
            if (!IsLoaded || RequiresDownloaded || CurrentModule.ExeFile == null) return false;
            var uri = new Uri(BaseUrl);
            if (args == null) args = String.Empty; else if (args != String.Empty) args += " ";

            args += "Scheme=" + uri.Scheme;

            args += " ";
            args += "Host=" + uri.Host + ":" + uri.Port;

            // Write the arguments to the run once file with its path expanded
            if ((CurrentModule.RunOnceFile ?? "") != "")
            {
                try
                {
                    // A failed write is ignored, so the process still starts with the arguments on
                    // its command line.
                    File.WriteAllText(Environment.ExpandEnvironmentVariables(CurrentModule.RunOnceFile), args);
                }
                catch (Exception)
                {
                    // Ignored
                }
            }
            // Run
            Process.Start(CurrentModule.ExeFile, args)?.Dispose();

            // True means the process was launched; it says nothing about how the process ran.
            return true;
        }

        /// <summary>
        /// Runs Load, then DownloadFiles, then Run on a background task, waiting for each step in
        /// turn, and stores in res whether Run launched the app. The begin and end download
        /// callbacks fire only if a download was required when loading finished, and the end
        /// callback fires whether or not that download succeeded. The failure callback fires when
        /// any step fails or throws; otherwise the success callback fires.
        /// </summary>
        public void StartApp(string runArgs, Action beginDownloadCallback, Action endDownloadCallback, Action okCallback, Action failureCallback)
        {
            bool res = false;

            Task.Factory.StartNew(() =>
            {
                // Ready to load and download
                Load().ContinueWith(loading =>
                {
                    if (loading.Result) // Loading without errors
                    {
                        var download = RequiresDownloaded;
                        if (download) beginDownloadCallback?.Invoke();
                        DownloadFiles().ContinueWith(downloading =>
                        {
                            if (download) endDownloadCallback?.Invoke();
                            if (downloading.Result)
                            {
                                res = Run(runArgs);
                            }
                        }).Wait();
                    }
                }).Wait();
            }).ContinueWith(running =>
            {
                if (!res)
                {
                    failureCallback?.Invoke();
                    return;
                }

                okCallback?.Invoke();
            });

        }

        #endregion Methods

        #region Static Methods

        private static string GetInstalledInstanceName(string name)
        {
            // Returns the subkey name only when it matches the module name exactly, case included.
            // It returns null when the Uninstall key or the entry is missing.
            using (var uninstallKey = Registry.CurrentUser.OpenSubKey(installed_apps_registry_key))
            {
                if (uninstallKey == null) return null;
                var subkeys = uninstallKey.GetSubKeyNames();
                foreach (var subkeyName in subkeys)
                {
                    if (subkeyName == name) return subkeyName;
                }
            }
            return null;
        }

        /// <summary>
        /// Reopens the entry found by GetInstalledInstanceName and returns the named value as text,
        /// or null when the entry or the value is missing.
        /// </summary>
        public static string GetInstalledInstanceKeyString(string name, string key)
        {
            var iname = GetInstalledInstanceName(name);
            if (iname != null)
            {
                using (var uninstallKey = Registry.CurrentUser.OpenSubKey(installed_apps_registry_key))
                {
                    using (RegistryKey subkey = uninstallKey.OpenSubKey(iname))
                    {
                        return subkey.GetValue(key)?.ToString();
                    }
                }
            }
            return null;
        }

        public static bool IsInstalledInstanceVersion(string name, string version)
        {
            // This is an exact string comparison. A missing entry yields null, which matches no
            // non-null version.
            if (GetInstalledInstanceKeyString(name, "DisplayVersion") == version)
            return true;
            
            return false;
        }

        public static string GetQuietUninstallString(string name)
        {
            return GetInstalledInstanceKeyString(name, "UninstallString");
        }

        public static string GetInstallLocation(string name)
        {
            return GetInstalledInstanceKeyString(name, "InstallLocation");
        }
        #endregion Static Methods
    }
}
