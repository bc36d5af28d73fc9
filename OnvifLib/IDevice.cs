/*
 * Declares what a device object offers its callers. It exposes video encoder configurations and
 * their options, and lets callers list, create, save and remove profiles. Loading is a separate
 * step, announced by the DeviceLoaded event. Read-only state covers Loaded, the two in-progress
 * flags, device information and name. Properties declare only getters, so callers read state and
 * change it through the methods.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using System.Windows;
using System.ServiceModel;

namespace OnvifLib
{
    public interface IDevice
    {
        IEnumerable<OnvifMedia.VideoEncoderConfiguration> EncoderConfigurations
        {
            get;
        }

        Dictionary<string, OnvifMedia.VideoEncoderConfigurationOptions> EncoderConfigurationOptions
        {
            get;
        }

        object DataLock
        {
            get;
        }

        /// <summary>
        /// Takes the profile token, one encoder configuration, and the PTZ, audio source and audio
        /// configuration tokens in a single call.
        /// </summary>
        void SaveProfile(string profileToken, OnvifMedia.VideoEncoderConfiguration encConf, string ptzToken, string audioSourceToken, string audioConfToken);

        void CreateProfile(string profileName);
        void RemoveProfile(string profileToken);

        event Device.DeviceLoadedHandler DeviceLoaded;

        void LoadDevice();

        bool Loaded
        {
            get;
        }

        DeviceInfo Information
        {
            get;
        }

        bool ProcedureInProgress
        {
            get;
        }

        bool RequestInProgress
        {
            get;
        }

        ObservableCollection<OnvifProfileInfo> Profiles
        {
            get;
        }


        /// <summary>
        /// Имя устройства.
        /// </summary>
        string DeviceName
        {
            get;
        } 

    }
}
