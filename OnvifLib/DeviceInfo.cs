using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

using OnvifLib;

namespace OnvifLib
{
    /// <summary>
    /// Main class to hold device information such as URI and all found Profiles.
    /// </summary>
    public class DeviceInfo
    {
  
        /// <summary>
        /// Device assoicated with this DeviceInfo.
        /// </summary>
        public IDevice Device { get; protected set; }

        /// <summary>
        /// The object we use to sync the data in the app.
        /// </summary>
        public object DataLock { get { return Device.DataLock; } }

        /// <summary>
        /// List of profiles aossicateds with this device.
        /// </summary>
        public ObservableCollection<ProfileInfo> Profiles { get; protected set; }

        /// <summary>
        /// Create a new instance of DeviceInfo.
        /// </summary>
        /// <param name="device"></param>
        public DeviceInfo(IDevice device)
        {
            Device = device;

            // The wrapper list is built and the change handler attached under the same lock, so a
            // change raised by the device cannot slip in between the copy and the subscription.
            lock (DataLock)
            {
                Profiles = new ObservableCollection<ProfileInfo>();

                foreach(OnvifProfileInfo p in device.Profiles)
                {
                    Profiles.Add(new ProfileInfo(this, p));
                }
                device.Profiles.CollectionChanged += Profiles_CollectionChanged;
            }
        }

        /// <summary>
        /// Mirrors changes of the device's profile list into Profiles, wrapping each
        /// OnvifProfileInfo in a ProfileInfo.
        /// </summary>
        private void Profiles_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            lock(DataLock)
            {
                List<OnvifProfileInfo> removedProfiles = new List<OnvifProfileInfo>();
                List<OnvifProfileInfo> addedProfiles = new List<OnvifProfileInfo>();

                if(e.OldItems != null)
                {
                    foreach (OnvifProfileInfo p in e.OldItems)
                    {
                        removedProfiles.Add(p);
                    }
                }
                if(e.NewItems != null)
                {
                    foreach (OnvifProfileInfo p in e.NewItems)
                    {
                        addedProfiles.Add(p);
                    }
                }

                // Tokens present in both the old and new items are treated as an in-place update
                // rather than a remove plus add, so the entry keeps its position in Profiles.
                List<string> removedTokens = new List<string>();

                // Handle updates.
                foreach(var p in removedProfiles)
                {
                    foreach(var r in addedProfiles)
                    {
                        if(p.Profile.token == r.Profile.token)
                        {
                            removedTokens.Add(p.Profile.token);
                            // First throws if no wrapper has this token, so Profiles must already
                            // hold every profile reported as removed.
                            int idx = Profiles.IndexOf(Profiles.First(el => el.ProfileToken == p.Profile.token));
                            // Replacing by index raises a single Replace notification instead of a
                            // Remove followed by an Add.
                            Profiles[idx] = new ProfileInfo(this, r);
                        }
                    }
                }

                // Handle remove / adds.
                removedProfiles.RemoveAll(el => removedTokens.Contains(el.Profile.token));
                // Updated tokens are dropped from both lists so they are not removed or added a
                // second time below.
                addedProfiles.RemoveAll(el => removedTokens.Contains(el.Profile.token));

                foreach(var p in removedProfiles)
                {
                    Profiles.Remove(Profiles.First(el => el.ProfileToken == p.Profile.token));
                }
                foreach(var r in addedProfiles)
                {
                    Profiles.Add(new ProfileInfo(this, r));
                }
            }
        }

        /// <summary>
        /// Create new profile on the device.
        /// </summary>
        /// <param name="profileName">The name of the new profile to create.</param>
        public void CreateProfile(string profileName)
        {
            // Holding DataLock keeps the profile list from changing mid-update while the device
            // creates the profile.
            lock(DataLock)
            {
                Device.CreateProfile(profileName);
            }
        }

        /// <summary>
        /// Reload all device information.
        /// </summary>
        public void Reload()
        {
            lock (DataLock)
            {
                Device.LoadDevice();
            }
        }

        /// <summary>
        /// Force the info to reload all the configuration data.
        /// </summary>
        public void ReloadCurrentEncoderConfiguration()
        {
            // Runs under DataLock, which the profile change handler also takes, so the list cannot
            // change during the loop.
            lock (DataLock)
            {
                foreach(var p in Profiles)
                {
                    p.UpdateCurrentEncoderConfiguration();
                }
            }
        }

    }
}
