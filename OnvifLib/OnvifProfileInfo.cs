using System;

using OnvifLib;
using OnvifLib.OnvifMedia;
using OnvifLib.OnvifPtz;

namespace OnvifLib
{
    /// <summary>
    /// Holds a media profile together with its current video encoder configuration and the
    /// configurations the camera reports as compatible with it.
    /// </summary>
    public class OnvifProfileInfo
    {
        /// <summary>
        /// Media Profile, general parameters such as video, audio, and encoders parameters.
        /// </summary>
        public Profile Profile { get; protected set; }

        /// <summary>
        /// Video encoder configurations.  Can be manually set by the OnvifDevice.
        /// </summary>
        public VideoEncoderConfiguration VideoEncoderConfiguration { get; set; }

        /// <summary>
        /// Array of compatible video encoder for the configuration.
        /// </summary>
        public VideoEncoderConfiguration[] CompatibleVideoEncoders { get; set; }

        /// <summary>
        /// Array of compatible audio sources for the configuration.
        /// </summary>
        public AudioSourceConfiguration[] CompatibleAudioSources { get; set; }

        /// <summary>
        /// Array of compatible audio encoders for the configuration.
        /// </summary>
        public AudioEncoderConfiguration[] CompatibleAudioEncoders { get; set; }

        /// <summary>
        /// Array of compatible video sources for the configuration.
        /// </summary>
        public VideoSourceConfiguration[] CompatibleVideoSources { get; set; }

        /// <summary>
        /// Array of compatible PTZ configurations associated with the configuration.
        /// </summary>
        public OnvifPtz.PTZConfiguration[] CompatiblePTZConfigurations;

        /// <summary>
        /// Create a new instance of OnvifProfileInfo.
        /// </summary>
        /// <param name="profile">Profile to hold by this class</param>
        public OnvifProfileInfo(Profile profile)
        {
            // Only the profile is set here; the encoder and compatible arrays stay null until
            // assigned.
            Profile = profile;
        }

    }

}
