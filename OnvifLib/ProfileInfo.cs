/*
 * Wraps one camera profile as a bindable view over its current video encoder configuration, its
 * PTZ choice and its audio choice, with edits held in memory until saved. Every getter and setter
 * takes the DeviceInfo's DataLock, so reads and edits here are serialized with other code that
 * locks on the same DeviceInfo; C# locks are re-entrant, which lets setters call other locked
 * members. UpdateCurrents picks the encoder configuration and its options by token, and most
 * option lists are derived from that pair plus the current Encoding. Setters validate against
 * those options, raise PropertyChanged for every dependent value and set Changed. SaveProfile then
 * pushes the profile token, encoder configuration and chosen PTZ and audio tokens to the device
 * and clears Changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using OnvifLib.OnvifMedia;
using OnvifLib.OnvifPtz;

namespace OnvifLib
{
    /// <summary>
    /// Bindable model of a single profile; change notifications are raised synchronously, usually
    /// while DataLock is held, and Changed marks unsaved edits.
    /// </summary>
    public class ProfileInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// Profile data plus the lists of compatible encoders, PTZ and audio configurations that
        /// the setters choose from.
        /// </summary>
        private OnvifProfileInfo ProfileDetails;
        /// <summary>
        /// Backing field for CurrentEncoderConfiguration; null until UpdateCurrents finds a
        /// matching configuration, in which case most getters return null or a MinValue sentinel.
        /// </summary>
        private VideoEncoderConfiguration _CurrentEncoderConfiguration;
        /// <summary>
        /// Options for the current encoder configuration; only replaced when UpdateCurrents finds a
        /// match, and every option getter reads it.
        /// </summary>
        private VideoEncoderConfigurationOptions CurrentEncoderConfigurationOptions;
        /// <summary>
        /// Token of the selected PTZ configuration, or null when PTZ is off; sent to the device by
        /// SaveProfile.
        /// </summary>
        private string PtzToken;
        /// <summary>
        /// Token of the selected audio source; disabling audio does not clear it.
        /// </summary>
        private string AudioSourceToken;
        /// <summary>
        /// Token of the selected audio encoder configuration; null means audio is off.
        /// </summary>
        private string AudioConfToken;
        
        //Camera Device
        public DeviceInfo DeviceInfo { get; protected set; }

        //Encoder Configuration
        public VideoEncoderConfiguration CurrentEncoderConfiguration
        {
            get { return _CurrentEncoderConfiguration; }
            // Going through this setter always raises a notification, even when the same instance
            // is assigned again, which UpdateCurrentEncoderConfiguration relies on.
            protected set
            {
                _CurrentEncoderConfiguration = value;
                OnPropertyChanged("CurrentEncoderConfiguration");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged on the calling thread; since most callers hold DataLock, handlers
        /// run inside that lock.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Set by every setter that edits the profile, and cleared only by SaveProfile.
        /// </summary>
        public bool Changed { get; protected set; }

        /// <summary>
        /// Unique key built by joining the device name and profile token with no separator, e.g.
        /// "Cam1" and "Profile_1" give "Cam1Profile_1".
        /// </summary>
        public string Token
        {
            get
            {
                lock (DeviceInfo.DataLock)
                {
                    return DeviceInfo.Device.DeviceName + ProfileDetails.Profile.token;
                }
            }
        }

        public string ProfileToken
        {
            get
            {
                lock (DeviceInfo.DataLock)
                {
                    return ProfileDetails.Profile.token;
                }
            }
        }

        /// <summary>
        /// Takes no lock itself; the lock is taken inside DeviceName.
        /// </summary>
        public string DeviceNameSortable
        {
            get { return DeviceName.ToAlphaNumericString(); }
        }

        public string DeviceName
        {
            get
            {
                lock (DeviceInfo.DataLock)
                {
                    return DeviceInfo.Device.DeviceName;
                }
            }
        }

        /// <summary>
        /// Takes no lock itself; the lock is taken inside ProfileName.
        /// </summary>
        public string ProfileNameSortable
        {
            get
            {
                return ProfileName.ToAlphaNumericString();
            }
        }
        
        public string ProfileName
        {
            get
            {
                lock (DeviceInfo.DataLock)
                {
                    return ProfileDetails.Profile.Name;
                }
            }
        }

        public bool IsFixedProfile
        {
            get
            {
                lock (DeviceInfo.DataLock)
                {
                    // The field is named with @ because fixed is a C# keyword.
                    return ProfileDetails.Profile.@fixed;
                }
            }
        }

        //Encoder Configuration
        public string ConfigurationToken
        {
            get
            {
                lock (DeviceInfo.DataLock)
                {
                    // Null when no encoder configuration is selected.
                    return CurrentEncoderConfiguration != null ? CurrentEncoderConfiguration.token : null;
                }
            }
            // Switches to another encoder configuration by token, then notifies every value
            // derived from it, since encoding, GOP length and all option ranges may differ.
            set
            {
                lock (DeviceInfo.DataLock)
                {
                    // An unknown token leaves CurrentEncoderConfiguration null, and Changed is
                    // still set below.
                    UpdateCurrents(value);
                    OnPropertyChanged("ConfigurationToken");
                    OnPropertyChanged("Encoding");
                    OnPropertyChanged("GovLength");
                    OnPropertyChanged("EncodingOptions");
                    OnPropertyChanged("ResolutionOptions");
                    OnPropertyChanged("FrameRateLimitOptions");
                    OnPropertyChanged("EncodingIntervalOptions");
                    OnPropertyChanged("BitrateLimitOptions");
                    OnPropertyChanged("GovLengthOptions");
                    OnPropertyChanged("QualityOptions");
                    Changed = true;
                }
            }
        }

        /// <summary>
        /// Display text for the current configuration: the name alone when it equals the token,
        /// otherwise the token with the name in brackets, e.g. token "VEC1" and name "Main" give
        /// "VEC1 [Main]".
        /// </summary>
        public string ConfigurationTokenAndName
        {
            get
            {
                lock (DeviceInfo.DataLock)
                {
                    if (CurrentEncoderConfiguration == null)
                    {
                        return null;
                    }
                    if (CurrentEncoderConfiguration.Name == CurrentEncoderConfiguration.token)
                    {
                        return CurrentEncoderConfiguration.Name;
                    }
                    else
                    {
                        return CurrentEncoderConfiguration.token + @" [" + CurrentEncoderConfiguration.Name + @"]";
                    }
                }
            }
        }

        /// <summary>
        /// Pairs of token and name for each compatible video encoder, or an empty array when the
        /// profile lists none.
        /// </summary>
        public IEnumerable<Tuple<string, string>> ConfigurationTokenAndNames
        {
            get
            {
                lock (DeviceInfo.DataLock)
                {
                    if (ProfileDetails.CompatibleVideoEncoders == null)
                    {
                        return new Tuple<string, string>[0];
                    }
                    return
                      ProfileDetails.CompatibleVideoEncoders.Select(e => new Tuple<string, string>(e.token, e.Name));
                }
            }
        }

        /// <summary>
        /// Tokens of the compatible video encoders, the values accepted by the ConfigurationToken
        /// setter; empty when none are listed.
        /// </summary>
        public IEnumerable<string> ConfigurationTokens
        {
            get
            {
                lock (DeviceInfo.DataLock)
                {
                    if (ProfileDetails.CompatibleVideoEncoders == null)
                    {
                        return new string[0];
                    }
                    return ProfileDetails.CompatibleVideoEncoders.Select(e => e.token);
                }
            }
        }

        public string Encoding
        {
            get
            {
                lock (DeviceInfo.DataLock)
                {
                    // Encoding is mapped to text by ToStr, the same form the setter compares
                    // against and EncodingOptions offers.
                    return CurrentEncoderConfiguration != null ? CurrentEncoderConfiguration.Encoding.ToStr() : null;
                }
            }
            // Changes the codec only when the text matches one of the encodings the options allow;
            // otherwise the call does nothing.
            set
            {
                lock (DeviceInfo.DataLock)
                {
                    if (CurrentEncoderConfiguration == null || CurrentEncoderConfigurationOptions == null)
                    {
                        return;
                    }
                    if (value != CurrentEncoderConfiguration.Encoding.ToStr())
                    {
                        var encodings = CurrentEncoderConfigurationOptions.ToEncoding();
                        if (encodings.Any(e => e.ToStr() == value))
                        {  //Ensure a valid value
                            // Read before Encoding is replaced, because GovLength is read from the
                            // codec-specific block that is swapped out below.
                            var govLength = GovLength;
                            CurrentEncoderConfiguration.Encoding = encodings.First(e => e.ToStr() == value);
                            if (CurrentEncoderConfiguration.Encoding == VideoEncoding.H264)
                            {
                                // Only the block for the active codec is kept, and a fresh block
                                // is built, so settings from a previous H264 block are not carried
                                // over.
                                CurrentEncoderConfiguration.MPEG4 = null;
                                CurrentEncoderConfiguration.H264 = new H264Configuration();
                                // Takes the first supported H264 profile; with none listed the new
                                // block keeps its default profile.
                                if (CurrentEncoderConfigurationOptions.H264.H264ProfilesSupported.Any())
                                {
                                    CurrentEncoderConfiguration.H264.H264Profile = CurrentEncoderConfigurationOptions.H264.H264ProfilesSupported.First();
                                }
                                // Keeps the old GOP length if it fits the H264 range, else tries
                                // the frame rate, else the range minimum; e.g. old 30 with range
                                // 1..60 stays 30, with range 1..25 and frame rate 15 it becomes
                                // 15, and with frame rate 30 it becomes 1.
                                if (govLength >= CurrentEncoderConfigurationOptions.H264.GovLengthRange.Min && govLength <= CurrentEncoderConfigurationOptions.H264.GovLengthRange.Max)
                                {
                                    CurrentEncoderConfiguration.H264.GovLength = govLength;
                                }
                                else if (FrameRate.HasValue && FrameRate.Value >= CurrentEncoderConfigurationOptions.H264.GovLengthRange.Min && FrameRate.Value <= CurrentEncoderConfigurationOptions.H264.GovLengthRange.Max)
                                {
                                    CurrentEncoderConfiguration.H264.GovLength = FrameRate.Value;
                                }
                                else
                                {
                                    CurrentEncoderConfiguration.H264.GovLength = CurrentEncoderConfigurationOptions.H264.GovLengthRange.Min;
                                }
                            }
                            else if (CurrentEncoderConfiguration.Encoding == VideoEncoding.MPEG4)
                            {
                                CurrentEncoderConfiguration.H264 = null;
                                CurrentEncoderConfiguration.MPEG4 = new Mpeg4Configuration();
                                if (CurrentEncoderConfigurationOptions.MPEG4.Mpeg4ProfilesSupported.Any())
                                {
                                    CurrentEncoderConfiguration.MPEG4.Mpeg4Profile = CurrentEncoderConfigurationOptions.MPEG4.Mpeg4ProfilesSupported.First();
                                }
                                // Same three-step GOP length choice as for H264, checked against
                                // the MPEG4 range.
                                if (govLength >= CurrentEncoderConfigurationOptions.MPEG4.GovLengthRange.Min && govLength <= CurrentEncoderConfigurationOptions.MPEG4.GovLengthRange.Max)
                                {
                                    CurrentEncoderConfiguration.MPEG4.GovLength = govLength;
                                }
                                else if (FrameRate.HasValue && FrameRate.Value >= CurrentEncoderConfigurationOptions.MPEG4.GovLengthRange.Min && FrameRate.Value <= CurrentEncoderConfigurationOptions.MPEG4.GovLengthRange.Max)
                                {
                                    CurrentEncoderConfiguration.MPEG4.GovLength = FrameRate.Value;
                                }
                                else
                                {
                                    CurrentEncoderConfiguration.MPEG4.GovLength = CurrentEncoderConfigurationOptions.MPEG4.GovLengthRange.Min;
                                }
                            }
                            else if (CurrentEncoderConfiguration.Encoding == VideoEncoding.JPEG)
                            {
                                // JPEG has no codec block, so GovLength edits are ignored while
                                // JPEG is active.
                                CurrentEncoderConfiguration.H264 = null;
                                CurrentEncoderConfiguration.MPEG4 = null;
                            }
                            // The option ranges depend on Encoding, so each rate value is checked
                            // against the new codec's range and reset to its minimum when out of
                            // range, e.g. bitrate 8000 with new range 32..4096 becomes 32; each
                            // assignment goes through its own setter, which notifies and sets
                            // Changed.
                            if (!(BitrateLimit >= BitrateLimitOptions.Item1 && BitrateLimit <= BitrateLimitOptions.Item2))
                            {
                                BitrateLimit = BitrateLimitOptions.Item1;
                            }
                            if (!(FrameRateLimit >= FrameRateLimitOptions.Item1 && FrameRateLimit <= FrameRateLimitOptions.Item2))
                            {
                                FrameRateLimit = FrameRateLimitOptions.Item1;
                            }
                            if (!(EncodingInterval >= EncodingIntervalOptions.Item1 && EncodingInterval <= EncodingIntervalOptions.Item2))
                            {
                                EncodingInterval = EncodingIntervalOptions.Item1;
                            }
                            // A resolution the new codec does not offer is replaced by its first
                            // offered resolution.
                            if (!ResolutionOptions.Any(e => e == Resolution))
                            {
                                Resolution = ResolutionOptions.FirstOrDefault();
                            }
                            //Update anything that might have changed
                            OnPropertyChanged("Encoding");
                            OnPropertyChanged("GovLength");
                            OnPropertyChanged("EncodingOptions");
                            OnPropertyChanged("ResolutionOptions");
                            OnPropertyChanged("FrameRateLimitOptions");
                            OnPropertyChanged("EncodingIntervalOptions");
                            OnPropertyChanged("BitrateLimitOptions");
                            OnPropertyChanged("GovLengthOptions");
                            OnPropertyChanged("QualityOptions");
                            // Reloads the current encoder configuration on DeviceInfo so that it
                            // sees the new codec and GOP length.
                            DeviceInfo.ReloadCurrentEncoderConfiguration();
                            Changed = true;
                        }
                    }
                }
            }
        }

        public string ResolutionSortable
        {
            get
            {
                // Takes no lock itself; the lock is taken inside Resolution.
                return Resolution.ToAlphaNumericString();
            }
        }

        public string Resolution
        {
            get
            {
                lock (DeviceInfo.DataLock)
                {
                    return CurrentEncoderConfiguration != null ? CurrentEncoderConfiguration.Resolution.ToStr() : null;
                }
            }
            // Accepts only a text that matches a resolution allowed for the current encoding; any
            // other value is ignored without notice.
            set
            {
                lock (DeviceInfo.DataLock)
                {
                    if (CurrentEncoderConfiguration == null || CurrentEncoderConfigurationOptions == null)
                    {
                        return;
                    }
                    if (value != CurrentEncoderConfiguration.Resolution.ToStr())
                    {
                        var resolution = CurrentEncoderConfigurationOptions.ToResolution(Encoding).FirstOrDefault(e => e.ToStr() == value);
                        if (resolution != null)
                        {  //Ensure a valid value
                            CurrentEncoderConfiguration.Resolution = resolution;
                            OnPropertyChanged("Resolution");
                            Changed = true;
                        }
                    }
                }
            }
        }

        public int FrameRateLimit
        {
            get
            {
                lock (DeviceInfo.DataLock)
                {
                    // int.MinValue is returned as a marker when no encoder configuration is
                    // selected; EncodingInterval and BitrateLimit use the same marker.
                    return CurrentEncoderConfiguration != null ? CurrentEncoderConfiguration.RateControl.FrameRateLimit : int.MinValue;
                }
            }
            // Writes the value as given, without a range check; the Encoding setter is the only
            // place shown that clamps to FrameRateLimitOptions.
            set
            {
                lock (DeviceInfo.DataLock)
                {
                    if (CurrentEncoderConfiguration == null || CurrentEncoderConfigurationOptions == null)
                    {
                        return;
                    }
                    if (CurrentEncoderConfiguration.RateControl.FrameRateLimit != value)
                    {
                        CurrentEncoderConfiguration.RateControl.FrameRateLimit = value;
                        // FrameRate is derived from the rate control, so it is notified together
                        // with FrameRateLimit.
                        UpdateRateControl();
                        OnPropertyChanged("FrameRateLimit");
                        OnPropertyChanged("FrameRate");
                        Changed = true;
                    }
                }
            }
        }

        public int EncodingInterval
        {
            get
            {
                lock (DeviceInfo.DataLock)
                {
                    return CurrentEncoderConfiguration != null ? CurrentEncoderConfiguration.RateControl.EncodingInterval : int.MinValue;
                }
            }
            // The frame rate depends on the interval as well, so FrameRate is notified with it.
            set
            {
                lock (DeviceInfo.DataLock)
                {
                    if (CurrentEncoderConfiguration == null || CurrentEncoderConfigurationOptions == null)
                    {
                        return;
                    }
                    if (CurrentEncoderConfiguration.RateControl.EncodingInterval != value)
                    {
                        CurrentEncoderConfiguration.RateControl.EncodingInterval = value;
                        UpdateRateControl();
                        OnPropertyChanged("EncodingInterval");
                        OnPropertyChanged("FrameRate");
                        Changed = true;
                    }
                }
            }
        }

        /// <summary>
        /// Read-only value computed from the rate control by ToFrameRate; null when no encoder
        /// configuration is selected.
        /// </summary>
        public int? FrameRate
        {
            get
            {
                lock (DeviceInfo.DataLock)
                {
                    return CurrentEncoderConfiguration == null ? default(int?) : CurrentEncoderConfiguration.RateControl.ToFrameRate();
                }
            }
        }

        public int BitrateLimit
        {
            get
            {
                lock (DeviceInfo.DataLock)
                {
                    return CurrentEncoderConfiguration != null ? CurrentEncoderConfiguration.RateControl.BitrateLimit : int.MinValue;
                }
            }
            // Written as given; only the Encoding setter clamps it to BitrateLimitOptions.
            set
            {
                lock (DeviceInfo.DataLock)
                {
                    if (CurrentEncoderConfiguration == null || CurrentEncoderConfigurationOptions == null)
                    {
                        return;
                    }
                    if (CurrentEncoderConfiguration.RateControl.BitrateLimit != value)
                    {
                        CurrentEncoderConfiguration.RateControl.BitrateLimit = value;
                        UpdateRateControl();
                        OnPropertyChanged("BitrateLimit");
                        Changed = true;
                    }
                }
            }
        }

        /// <summary>
        /// Assigns null and then the same rate control object back, so two real changes of
        /// RateControl are made and whatever watches that property reloads, which a plain
        /// reassignment of the same object may not cause.
        /// </summary>
        private void UpdateRateControl()
        {
            //Causes refresh which updates recording bitate
            var rateControl = CurrentEncoderConfiguration.RateControl;
            CurrentEncoderConfiguration.RateControl = null;
            CurrentEncoderConfiguration.RateControl = rateControl;
        }

        /// <summary>
        /// Re-assigns the current configuration through the notifying setter, first with null and
        /// then with the same object, so bindings to CurrentEncoderConfiguration are rebuilt.
        /// </summary>
        public void UpdateCurrentEncoderConfiguration()
        {
            //Causes refresh - important for AV Stream Settings
            var currentEncoderConfiguration = CurrentEncoderConfiguration;
            CurrentEncoderConfiguration = null;
            CurrentEncoderConfiguration = currentEncoderConfiguration;
        }

        public int GovLength
        {
            get
            {
                lock (DeviceInfo.DataLock)
                {
                    // Reads the GOP length from the configuration through ToGovLength, without the
                    // null check used by the other getters.
                    return CurrentEncoderConfiguration.ToGovLength();
                }
            }
            // Writes to whichever codec block exists; with JPEG both blocks are null, so nothing
            // changes and no notification or reload happens.
            set
            {
                lock (DeviceInfo.DataLock)
                {
                    if (CurrentEncoderConfiguration == null || CurrentEncoderConfigurationOptions == null)
                    {
                        return;
                    }
                    var changed = false;
                    if (CurrentEncoderConfiguration.H264 != null && CurrentEncoderConfiguration.H264.GovLength != value)
                    {
                        CurrentEncoderConfiguration.H264.GovLength = value;
                        changed = true;
                    }
                    if (CurrentEncoderConfiguration.MPEG4 != null && CurrentEncoderConfiguration.MPEG4.GovLength != value)
                    {
                        CurrentEncoderConfiguration.MPEG4.GovLength = value;
                        changed = true;
                    }
                    if (changed)
                    {
                        OnPropertyChanged("GovLength");
                        // Reloads the current encoder configuration on DeviceInfo, as the Encoding
                        // setter does after changing the GOP length.
                        DeviceInfo.ReloadCurrentEncoderConfiguration();
                        Changed = true;
                    }
                }
            }
        }

        public float Quality
        {
            get
            {
                lock (DeviceInfo.DataLock)
                {
                    // float.MinValue marks a missing encoder configuration.
                    return CurrentEncoderConfiguration != null ? CurrentEncoderConfiguration.Quality : float.MinValue;
                }
            }
            set
            {
                lock (DeviceInfo.DataLock)
                {
                    if (CurrentEncoderConfiguration == null || CurrentEncoderConfigurationOptions == null)
                    {
                        return;
                    }
                    if (CurrentEncoderConfiguration.Quality != value)
                    {
                        CurrentEncoderConfiguration.Quality = value;
                        OnPropertyChanged("Quality");
                        Changed = true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the object itself so that a binding on it can be refreshed by raising
        /// "ProfileToGetQuality", which UpdateCurrents and the Quality relay do.
        /// </summary>
        public ProfileInfo ProfileToGetQuality
        {
            get { return this; }
        }
        
        public float? QualityPercentage
        {
            get
            {
                lock (DeviceInfo.DataLock)
                {
                    // The percentage is computed by ToQualityPercentage from this profile.
                    return ProfileToGetQuality.ToQualityPercentage();
                }
            }
        }

        /// <summary>
        /// Allowed encodings as text, the values the Encoding setter accepts.
        /// </summary>
        public IEnumerable<string> EncodingOptions
        {
            get
            {
                lock (DeviceInfo.DataLock)
                {
                    return CurrentEncoderConfigurationOptions.ToEncodingStrings();
                }
            }
        }
        /// <summary>
        /// Allowed resolutions for the current encoding, the values the Resolution setter accepts.
        /// </summary>
        public IEnumerable<string> ResolutionOptions
        {
            get
            {
                lock (DeviceInfo.DataLock)
                {
                    return CurrentEncoderConfigurationOptions.ToResolutionStrings(Encoding);
                }
            }
        }
        /// <summary>
        /// The option tuples below hold a minimum in Item1 and a maximum in Item2, taken for the
        /// current encoding; the Encoding setter uses them to clamp values.
        /// </summary>
        public Tuple<int, int> FrameRateLimitOptions
        {
            get
            {
                lock (DeviceInfo.DataLock)
                {
                    return CurrentEncoderConfigurationOptions.ToFrameRateLimitInts(Encoding);
                }
            }
        }
        public Tuple<int, int> EncodingIntervalOptions
        {
            get
            {
                lock (DeviceInfo.DataLock)
                {
                    return CurrentEncoderConfigurationOptions.ToEncodingIntervalInts(Encoding);
                }
            }
        }
        public Tuple<int, int> BitrateLimitOptions
        {
            get
            {
                lock (DeviceInfo.DataLock)
                {
                    return CurrentEncoderConfigurationOptions.ToBitrateLimitInts(Encoding);
                }
            }
        }
        public Tuple<int, int> GovLengthOptions
        {
            get
            {
                lock (DeviceInfo.DataLock)
                {
                    // Range that the Encoding and ConfigurationToken setters notify along with
                    // GovLength.
                    return CurrentEncoderConfigurationOptions.ToGovLengthInts(Encoding);
                }
            }
        }

        //Options
        public Tuple<float, float> QualityOptions
        {
            get
            {
                lock (DeviceInfo.DataLock)
                {
                    // Quality range; unlike the others it does not depend on the encoding.
                    return CurrentEncoderConfigurationOptions.ToQualityFloats();
                }
            }
        }

        public bool IsPtzEnabled
        {
            get
            {
                lock (DeviceInfo.DataLock)
                {
                    // True only when PtzToken matches a compatible PTZ configuration and HasPtz
                    // holds for it; with no list or no match HasPtz is given null.
                    return (ProfileDetails.CompatiblePTZConfigurations?.FirstOrDefault(e => e.token == PtzToken)).HasPtz();
                }
            }
            // Enabling picks the first compatible configuration that has PTZ, and does nothing
            // when CanEnablePtz is false; disabling clears the token. Changed is set in every
            // case, even when nothing changed.
            set
            {
                lock (DeviceInfo.DataLock)
                {
                    if (value)
                    {
                        if (CanEnablePtz)
                        {
                            //Get the first
                            PtzToken = ProfileDetails.CompatiblePTZConfigurations.FirstOrDefault(e => e.HasPtz())?.token;
                        }
                    }
                    else
                    {
                        PtzToken = null;
                    }
                    OnPropertyChanged("IsPtzEnabled");
                    Changed = true;
                }
            }
        }

        public bool IsAudioEnabled
        {
            get
            {
                lock (DeviceInfo.DataLock)
                {
                    if (ProfileDetails.CompatibleAudioEncoders == null)
                    {
                        return false;
                    }
                    var audioEncoder = ProfileDetails.CompatibleAudioEncoders.FirstOrDefault(e => e.token == AudioConfToken);
                    // Audio counts as on only when a source token is set and the selected encoder
                    // has audio.
                    return AudioSourceToken != null && audioEncoder.HasAudio();
                }
            }
            // Does nothing at all when either compatible list is missing, so Changed is not set in
            // that case.
            set
            {
                lock (DeviceInfo.DataLock)
                {
                    if (ProfileDetails.CompatibleAudioEncoders == null || ProfileDetails.CompatibleAudioSources == null)
                    {
                        return;
                    }
                    if (value)
                    {
                        if (CanEnableAudio)
                        {
                            //Get the first
                            if (ProfileDetails.CompatibleAudioEncoders != null)
                            {
                                // Encoders are chosen in order of preference: first G711, then
                                // AAC, then any encoder with audio.
                                var audioEncoder = ProfileDetails.CompatibleAudioEncoders.FirstOrDefault(e => e.HasAudio() && e.Encoding == AudioEncoding.G711);
                                if (audioEncoder == null)
                                {
                                    audioEncoder = ProfileDetails.CompatibleAudioEncoders.FirstOrDefault(e => e.HasAudio() && e.Encoding == AudioEncoding.AAC);
                                }
                                if (audioEncoder == null)
                                {
                                    audioEncoder = ProfileDetails.CompatibleAudioEncoders.FirstOrDefault(e => e.HasAudio());
                                }
                                AudioConfToken = audioEncoder?.token;
                                if (AudioConfToken != null)
                                {
                                    // The first compatible audio source is paired with the chosen
                                    // encoder; CanEnableAudio has already ensured there is at
                                    // least one.
                                    AudioSourceToken = ProfileDetails.CompatibleAudioSources.First().token;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Only the encoder token is cleared; the source token stays and is still
                        // passed to SaveProfile.
                        AudioConfToken = null;
                    }
                    OnPropertyChanged("IsAudioEnabled");
                    Changed = true;
                }
            }
        }

        public bool CanEnablePtz
        {
            get
            {
                lock (DeviceInfo.DataLock)
                {
                    // True only when the list exists and at least one configuration has PTZ.
                    return ProfileDetails.CompatiblePTZConfigurations?.Any(e => e.HasPtz()) == true;
                }
            }
        }

        public bool CanEnableAudio
        {
            get
            {
                lock (DeviceInfo.DataLock)
                {
                    if (ProfileDetails.CompatibleAudioEncoders == null || ProfileDetails.CompatibleAudioSources == null)
                    {
                        return false;
                    }
                    // Requires at least one audio source and at least one encoder with audio.
                    return (ProfileDetails.CompatibleAudioSources.Count() > 0) && ProfileDetails.CompatibleAudioEncoders.Any(e => e.HasAudio());
                }
            }
        }

        /// <summary>
        /// DeviceInfo is stored before the lock because the lock object comes from it.
        /// </summary>
        public ProfileInfo(DeviceInfo deviceInfo, OnvifProfileInfo p)
        {
            DeviceInfo = deviceInfo;
            lock (DeviceInfo.DataLock)
            {
                ProfileDetails = p;
                // The PTZ and audio selections start from what the profile currently uses on the
                // device.
                PtzToken = ProfileDetails.Profile.PTZConfiguration?.token;
                AudioSourceToken = ProfileDetails.Profile.AudioSourceConfiguration?.token;
                AudioConfToken = ProfileDetails.Profile.AudioEncoderConfiguration?.token;
                // A profile with no video encoder leaves CurrentEncoderConfiguration null, so
                // encoder getters return null or the MinValue markers and setters do nothing.
                if (ProfileDetails.VideoEncoderConfiguration != null)
                {
                    UpdateCurrents(ProfileDetails.VideoEncoderConfiguration.token);
                }
            }
        }

        /// <summary>
        /// Selects the encoder configuration and its options by token from the device lists; if
        /// either list is missing it returns early and keeps the old selection.
        /// </summary>
        private void UpdateCurrents(string videoConfToken)
        {
            lock (DeviceInfo.DataLock)
            {
                if (DeviceInfo.Device.EncoderConfigurations == null || DeviceInfo.Device.EncoderConfigurationOptions == null)
                {
                    return;
                }
                if (CurrentEncoderConfiguration != null)
                {
                    // The handler is removed from the old configuration before it is replaced, so
                    // that Quality changes on it no longer reach this profile.
                    CurrentEncoderConfiguration.PropertyChanged -= CurrentEncoderConfiguration_PropertyChanged;
                }
                CurrentEncoderConfiguration = DeviceInfo.Device.EncoderConfigurations.FirstOrDefault(e => e.token == videoConfToken);
                if (CurrentEncoderConfiguration != null)
                {
                    // Options are looked up under the same token, and only when a configuration
                    // with that token was found.
                    CurrentEncoderConfigurationOptions =
                      DeviceInfo.Device.EncoderConfigurationOptions[videoConfToken];
                }
                if (CurrentEncoderConfiguration != null)
                {
                    CurrentEncoderConfiguration.PropertyChanged += CurrentEncoderConfiguration_PropertyChanged;
                }
                OnPropertyChanged("CurrentEncoderConfiguration");
                OnPropertyChanged("CurrentEncoderConfigurationOptions");
                OnPropertyChanged("ProfileToGetQuality");
                OnPropertyChanged("QualityPercentage");
            }
        }

        /// <summary>
        /// Relays only Quality changes from the encoder configuration, as the two values derived
        /// from it.
        /// </summary>
        private void CurrentEncoderConfiguration_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Quality")
            {
                OnPropertyChanged("ProfileToGetQuality");
                OnPropertyChanged("QualityPercentage");
            }
        }

        /// <summary>
        /// Sends the profile token, the current encoder configuration and the chosen PTZ, audio
        /// source and audio encoder tokens to the device.
        /// </summary>
        public void SaveProfile()
        {
            lock (DeviceInfo.DataLock)
            {
                // Changed is cleared before the device call, so it stays false if SaveProfile
                // throws.
                Changed = false;
                DeviceInfo.Device.SaveProfile(ProfileDetails.Profile.token, CurrentEncoderConfiguration, PtzToken, AudioSourceToken, AudioConfToken);
            }
        }

        /// <summary>
        /// Removes the profile on the device by its token; this object's own state is left as it
        /// is.
        /// </summary>
        public void RemoveProfile()
        {
            lock (DeviceInfo.DataLock)
            {
                DeviceInfo.Device.RemoveProfile(ProfileDetails.Profile.token);
            }
        }
    }
}
