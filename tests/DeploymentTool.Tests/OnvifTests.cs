/*
 * Drives OnvifLib.Device against a local ONVIF camera server that each test starts in its
 * constructor and disposes afterwards, so every test begins with the server's initial profiles.
 * Load builds a device for that server, directly or through a proxy URL, and blocks until
 * DeviceLoaded fires. After subscribes to ProfileChanged, runs a profile procedure, and waits for
 * the event and for loading to end. The tests then compare the device's ProfileInfo objects with
 * the server's own configuration lists, covering loading, proxies, saving, codec switches,
 * reloads, profile creation and removal, digest authentication and option conversion.
 */
using System.Globalization;
using System.Net;
using CameraConfigurators.Common;
using OnvifLib;
using Xunit;
using Camera = OnvifCamera.Camera;
using Media = OnvifLib.OnvifMedia;
using OnvifDevice = OnvifLib.Device;

namespace DeploymentTool.Tests
{
    /// <summary>OnvifLib's Device and ProfileInfo as MainPage drives them, against the ONVIF camera stand-in.</summary>
    public class OnvifTests : IDisposable
    {
        /// <summary>
        /// Load's default password matches these credentials, so only a test that passes another
        /// password is refused.
        /// </summary>
        readonly Camera cam = new Camera(user: "admin", password: "secret");

        public OnvifTests() => cam.Start();

        public void Dispose() => cam.Dispose();

        OnvifDevice Load(string password = "secret", List<(string text, bool fault)> log = null, string proxy = null)
        {
            // ResolveProxyURL is switched on exactly when a proxy is given, so a null proxy loads
            // the camera at its own address.
            var d = new OnvifDevice(new DeviceConfiguration { DeviceName = "door", Address = cam.Address, Username = "admin", Password = password, ProxyURL = proxy, ResolveProxyURL = proxy != null },
                new CookieContainer(), CultureInfo.InvariantCulture);
            var loaded = new TaskCompletionSource<bool>();
            // TrySetResult keeps the first result if DeviceLoaded fires more than once.
            d.DeviceLoaded += (s, ok) => loaded.TrySetResult(ok);
            if (log != null)
                d.LogMessage += (s, text, fault) => { lock (log) log.Add((text, fault)); };
            d.LoadDevice();
            // The wait is capped at 30 seconds, and the event's result has to agree with the
            // device's Loaded flag.
            Assert.True(loaded.Task.Wait(30000), "load timed out");
            Assert.Equal(d.Loaded, loaded.Task.Result);
            return d;
        }

        /// <summary>Runs a profile procedure and waits for the ProfileChanged it ends with.</summary>
        static (ProfileInfo profile, bool added, bool removed) After(OnvifDevice d, Action procedure)
        {
            var changed = new TaskCompletionSource<(ProfileInfo, bool, bool)>();
            // The handler is kept in a variable so it can be removed once the event has been seen.
            OnvifDevice.ProfileChangedHandler handler = (s, p, added, removed) => changed.TrySetResult((p, added, removed));
            d.ProfileChanged += handler;
            procedure();
            Assert.True(changed.Task.Wait(30000), "no ProfileChanged");
            d.ProfileChanged -= handler;
            // The caller then waits up to 5 seconds for Loading to clear before reading profiles;
            // SpinUntil's result is not checked.
            SpinWait.SpinUntil(() => !d.Loading, 5000);
            return changed.Task.Result;
        }

        /// <summary>
        /// Reads the server's own encoder configuration by token, to check what a save actually
        /// sent.
        /// </summary>
        OnvifCamera.VideoEncoderConfiguration Encoder(string token) =>
            cam.Configurations.OfType<OnvifCamera.VideoEncoderConfiguration>().Single(c => c.Token == token);

        [Fact]
        public void Load_ReadsProfiles_WithTheirEncoderSettingsAndOptions()
        {
            var log = new List<(string text, bool fault)>();
            var d = Load(log: log);
            Assert.True(d.Loaded);
            Assert.False(d.Loading);
            Assert.Contains(log, l => l.text.Contains("GetProfiles") && !l.fault);
            // Options are read for all three encoder configurations, including VideoEncoder_3,
            // which neither profile uses.
            Assert.Equal(new[] { "VideoEncoder_1", "VideoEncoder_2", "VideoEncoder_3" }, d.EncoderConfigurationOptions.Keys.OrderBy(k => k));
            var profiles = d.Information.Profiles;
            Assert.Equal(new[] { "MainStream", "SubStream" }, profiles.Select(p => p.ProfileName));

            var main = profiles[0];
            Assert.Equal(("doorProfile_1", "VideoEncoder_1", "H.264", "1920x1080", 25, 4096, 50, 5f),
                (main.Token, main.ConfigurationToken, main.Encoding, main.Resolution, main.FrameRateLimit, main.BitrateLimit, main.GovLength, main.Quality));
            Assert.Equal(new[] { "H.264", "JPEG" }, main.EncodingOptions);
            Assert.Equal(cam.Resolutions, main.ResolutionOptions);
            Assert.Equal((Tuple.Create(1, 30), Tuple.Create(1, 4), Tuple.Create(32, 16384), Tuple.Create(1, 250), Tuple.Create(1f, 10f)),
                (main.FrameRateLimitOptions, main.EncodingIntervalOptions, main.BitrateLimitOptions, main.GovLengthOptions, main.QualityOptions));
            // Quality 5 placed in the 1 to 10 range: (5 - 1) / (10 - 1) * 100, about 44.4 percent.
            Assert.Equal(100f * 4 / 9, main.QualityPercentage);
            Assert.True(main.IsPtzEnabled && main.IsAudioEnabled && main.IsFixedProfile && !main.Changed);
            // The sub stream has PTZ and audio off, but both can be turned on.
            Assert.False(profiles[1].IsPtzEnabled || profiles[1].IsAudioEnabled);
            Assert.True(profiles[1].CanEnablePtz && profiles[1].CanEnableAudio);

            // A camera with no video source configuration answers an empty compatible list.
            cam.Configurations.RemoveAll(c => c.Kind == "VideoSource");
            cam.Profiles.ForEach(p => p.Configurations.Remove("VideoSource"));
            // Both profiles still load after every video source configuration is removed.
            Assert.Equal(2, Load().Information.Profiles.Count);
        }

        [Fact]
        public void Proxy_IsResolvedThroughItsRedirect_AndAnUnreachableOneFailsTheLoad()
        {
            // The recorder's forwarding path answers with a Location relative to itself.
            using (var recorder = new HttpListener { Prefixes = { cam.BaseUrl + "fwd/" } })
            {
                recorder.Start();
                // Only the first request is answered; the relative "/" Location has to be resolved
                // against the proxy URL for the load to reach the camera.
                recorder.GetContextAsync().ContinueWith(t => { t.Result.Response.Redirect("/"); t.Result.Response.Close(); });
                Assert.Equal(2, Load(proxy: cam.BaseUrl + "fwd/").Information.Profiles.Count);
            }

            // Port 0 asks the system for a free port, and stopping the listener at once leaves an
            // address nothing listens on.
            var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var closed = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/fwd/";
            probe.Stop();
            var unreachable = Load(proxy: closed);
            // A proxy that can't be reached ends the load with neither Loaded nor Loading set.
            Assert.False(unreachable.Loaded || unreachable.Loading);
        }

        [Fact]
        public void Apply_ChangesTheCamera_AndTheReloadShowsIt()
        {
            var d = Load();
            var main = d.Information.Profiles[0];
            main.Resolution = "1280x720";
            // 999x1 is not among ResolutionOptions, so the value stays 1280x720, as the server and
            // the reload later show.
            main.Resolution = "999x1";
            main.FrameRateLimit = 10;
            main.Quality = 3;
            main.IsAudioEnabled = false;
            var sub = d.Information.Profiles[1];
            sub.IsPtzEnabled = true;
            // Each setter marks its own profile Changed.
            Assert.True(main.Changed && sub.Changed);

            // The saves run one after another, each waiting for its ProfileChanged; an edit
            // reports neither added nor removed, and the saved profile is no longer Changed.
            var (saved, added, removed) = After(d, main.SaveProfile);
            After(d, sub.SaveProfile);
            Assert.False(added || removed || saved.Changed);
            var enc = Encoder("VideoEncoder_1");
            Assert.Equal((1280, 720, 10, 3f), (enc.Width, enc.Height, enc.FrameRateLimit, enc.Quality));
            // Turning audio off removes the audio encoder from the server's first profile, and
            // turning PTZ on attaches PTZConfig_1 to the second.
            Assert.False(cam.Profiles[0].Configurations.ContainsKey("AudioEncoder"));
            Assert.Equal("PTZConfig_1", cam.Profiles[1].Configurations["PTZ"]);

            // A new device reads the saved values back from the server.
            var again = Load().Information.Profiles;
            Assert.Equal(("1280x720", 10, 3f, false, true), (again[0].Resolution, again[0].FrameRateLimit, again[0].Quality, again[0].IsAudioEnabled, again[1].IsPtzEnabled));
        }

        [Fact]
        public void ChangingTheCodec_KeepsEveryValueInsideTheNewOptions()
        {
            var main = Load().Information.Profiles[0];
            main.BitrateLimit = 50000;
            // MPEG4 is not among EncodingOptions, so the encoding stays H.264.
            main.Encoding = "MPEG4";
            Assert.Equal("H.264", main.Encoding);

            main.FrameRateLimit = 30; // the new codec's maximum, kept
            main.Encoding = "JPEG";
            // After the switch to JPEG, GovLength is int.MinValue, the value that also fills
            // GovLengthOptions when no GOV range is offered; bitrate reads 32, and frame rate and
            // resolution carry over.
            Assert.Equal(("JPEG", int.MinValue, 32, 30, "1920x1080"), (main.Encoding, main.GovLength, main.BitrateLimit, main.FrameRateLimit, main.Resolution));
            Assert.Equal(Tuple.Create(int.MinValue, int.MinValue), main.GovLengthOptions);

            main.Encoding = "H.264";
            // Back on H.264, the GOV length reads 30 rather than the profile's earlier 50.
            Assert.Equal(30, main.GovLength);
            main.FrameRateLimit = 0;
            main.EncodingInterval = 5;
            main.Encoding = "JPEG";
            // After the next JPEG switch, frame rate 0 and interval 5 both read 1.
            Assert.Equal((1, 1), (main.FrameRateLimit, main.EncodingInterval));
            Assert.True(main.Changed);
        }

        [Fact]
        public async Task Update_DropsUnsavedEdits()
        {
            var d = Load();
            var main = d.Information.Profiles[0];
            main.Resolution = "640x360";
            var reloaded = new TaskCompletionSource<bool>();
            d.DeviceLoaded += (s, ok) => reloaded.TrySetResult(ok);
            // Reloading through the profile's DeviceInfo raises DeviceLoaded again and rebuilds
            // the profiles from the server, so the unsaved 640x360 is lost.
            main.DeviceInfo.Reload();
            Assert.True(await reloaded.Task.WaitAsync(TimeSpan.FromSeconds(30)));
            Assert.Equal(2, d.Information.Profiles.Count);
            Assert.Equal(("1920x1080", false), (d.Information.Profiles[0].Resolution, d.Information.Profiles[0].Changed));
        }

        [Fact]
        public void CreatedProfile_CanBeGivenAnEncoder_ThenDeleted()
        {
            var d = Load();
            // CreateProfile reports through ProfileChanged with added set; the new profile has no
            // encoder yet, while the server has already attached VideoSourceConfig_1.
            var (created, added, _) = After(d, () => d.Information.CreateProfile("Extra"));
            Assert.True(added);
            Assert.Equal("Extra", created.ProfileName);
            Assert.Null(created.ConfigurationToken);
            var onCamera = cam.Profiles.Single(p => p.Name == "Extra");
            Assert.Equal("VideoSourceConfig_1", onCamera.Configurations["VideoSource"]);

            // Assigning an encoder token and saving binds VideoEncoder_3 on the server, and the
            // profile takes that encoder's JPEG encoding.
            created.ConfigurationToken = "VideoEncoder_3";
            var (saved, _, _) = After(d, created.SaveProfile);
            Assert.Equal(("VideoEncoder_3", "JPEG"), (saved.ConfigurationToken, saved.Encoding));
            Assert.Equal("VideoEncoder_3", onCamera.Configurations["VideoEncoder"]);

            // RemoveProfile reports removed, deletes the profile on the server and leaves the two
            // original profiles.
            var (gone, _, removed) = After(d, saved.RemoveProfile);
            Assert.True(removed);
            Assert.Equal("Extra", gone.ProfileName);
            Assert.DoesNotContain(cam.Profiles, p => p.Name == "Extra");
            Assert.Equal(2, d.Information.Profiles.Count);
        }

        [Fact]
        public void Digest_IsRefusedForAWrongPassword_AndFollowsTheCameraClock()
        {
            var log = new List<(string text, bool fault)>();
            // With the wrong password, loading stops at GetCapabilities, which is logged as a
            // fault, and no profiles are read.
            var refused = Load("wrong", log);
            Assert.False(refused.Loaded);
            Assert.Empty(refused.Profiles);
            Assert.Contains(log, l => l.fault && l.text.Contains("GetCapabilities"));

            // Loading still succeeds with the server's clock three hours behind.
            cam.ClockOffset = TimeSpan.FromHours(-3);
            Assert.True(Load().Loaded);

            var culture = CultureInfo.CurrentCulture;
            // th-TH's default calendar is Thai Buddhist, so dates written with the current culture
            // would change; the original culture is restored in finally so later tests are
            // unaffected.
            CultureInfo.CurrentCulture = new CultureInfo("th-TH");
            try { Assert.True(Load().Loaded); }
            finally { CultureInfo.CurrentCulture = culture; }
        }
   
        [Fact]
        public void Options_OnlyInTheExtension_AreOffered_WithADefaultBitrateRange()
        {
            var range = new Media.IntRange { Min = 1, Max = 25 };
            var options = new Media.VideoEncoderConfigurationOptions
            {
                H264 = new Media.H264Options { FrameRateRange = range },
                Extension = new Media.VideoEncoderOptionsExtension
                {
                    JPEG = new Media.JpegOptions2 { ResolutionsAvailable = new[] { new Media.VideoResolution { Width = 640, Height = 480 } },
                        FrameRateRange = range, BitrateRange = new Media.IntRange { Min = 64, Max = 2048 } },
                },
            };
            // H.264 comes from the main options and JPEG only from the extension; both are
            // offered.
            Assert.Equal(new[] { "H.264", "JPEG" }, options.ToEncodingStrings());
            Assert.Equal(new[] { "640x480" }, options.ToResolutionStrings("JPEG"));
            Assert.Equal(Tuple.Create(64, 2048), options.ToBitrateLimitInts("JPEG"));
            // H.264 has no bitrate range here, so the default 0..300000 is returned.
            Assert.Equal(Tuple.Create(0, 300000), options.ToBitrateLimitInts("H.264"));
            // "H264" without the dot matches no encoding and gives the int.MinValue pair.
            Assert.Equal(Tuple.Create(int.MinValue, int.MinValue), options.ToFrameRateLimitInts("H264"));
            // The frame rate is the limit divided by the encoding interval, 30 / 3 = 10, and an
            // interval of 0 leaves the limit at 30.
            Assert.Equal((10, 30), (new Media.VideoRateControl { FrameRateLimit = 30, EncodingInterval = 3 }.ToFrameRate(),
                new Media.VideoRateControl { FrameRateLimit = 30, EncodingInterval = 0 }.ToFrameRate()));
        }
    }
}
