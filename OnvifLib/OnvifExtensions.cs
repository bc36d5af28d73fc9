/*
 * Turns ONVIF media options and configuration objects into display strings, numeric ranges and
 * flags for callers that work with codecs by name. Each codec-specific lookup first calls
 * ToEncoding to list the codecs present. It then matches the requested name against each codec's
 * ToStr text and reads the matching block from the top-level options or, when that is null, from
 * Extension. The Ints and Floats variants wrap those ranges as tuples and use MinValue pairs when
 * no range exists. No state is kept, and every method is a static extension.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OnvifLib.OnvifMedia;
using System.Xml.Schema;
using OnvifLib.OnvifDevice;
using OnvifLib.OnvifPtz;

namespace OnvifLib
{
    public static class OnvifExtensions
    {
        /// <summary>
        /// Formats as width x height, so 1920 and 1080 give "1920x1080". A null resolution gives
        /// null.
        /// </summary>
        public static string ToStr(this OnvifMedia.VideoResolution res)
        {
            if (res == null) return null;
            return res.Width + "x" + res.Height;
        }
        /// <summary>
        /// H264 maps to "H.264", and every other value uses its enum name. The codecName arguments
        /// below are matched against this text, so H.264 must be requested as "H.264", not "H264".
        /// </summary>
        public static string ToStr(this OnvifMedia.VideoEncoding enc)
        {
            switch (enc)
            {
                case OnvifMedia.VideoEncoding.H264:
                    return "H.264";
                default:
                    return enc.ToString();
            }
        }
        /// <summary>
        /// Reads the GOP length from the H264 block, else from the MPEG4 block. int.MinValue means
        /// neither is present, as with a JPEG configuration or a null argument.
        /// </summary>
        public static int ToGovLength(this OnvifMedia.VideoEncoderConfiguration enc)
        {
            if (enc == null) return int.MinValue;
            if (enc.H264 != null) return enc.H264.GovLength;
            if (enc.MPEG4 != null) return enc.MPEG4.GovLength;
            return int.MinValue;
        }
        /// <summary>
        /// Lists codecs in the fixed order H264, MPEG4, JPEG. A codec counts as supported if its
        /// block is set either at the top level or under Extension. A null argument yields an empty
        /// list, which makes every codecName lookup below find nothing.
        /// </summary>
        public static IEnumerable<OnvifMedia.VideoEncoding> ToEncoding(this OnvifMedia.VideoEncoderConfigurationOptions encOpt)
        {
            var encodings = new List<OnvifMedia.VideoEncoding>();
            if (encOpt == null) return encodings;
            if (encOpt.H264 != null || (encOpt.Extension != null && encOpt.Extension.H264 != null)) encodings.Add(OnvifMedia.VideoEncoding.H264);
            if (encOpt.MPEG4 != null || (encOpt.Extension != null && encOpt.Extension.MPEG4 != null)) encodings.Add(OnvifMedia.VideoEncoding.MPEG4);
            if (encOpt.JPEG != null || (encOpt.Extension != null && encOpt.Extension.JPEG != null)) encodings.Add(OnvifMedia.VideoEncoding.JPEG);
            return encodings;
        }
        /// <summary>
        /// Returns an empty array, not null, when the name matches no listed codec, so callers can
        /// iterate the result directly.
        /// </summary>
        public static OnvifMedia.VideoResolution[] ToResolution(this OnvifMedia.VideoEncoderConfigurationOptions encOpt, string codecName)
        {
            OnvifLib.OnvifMedia.VideoEncoding? codec = null;
            // Finds the first listed codec whose display text equals codecName, using an ordinal,
            // case-sensitive comparison.
            foreach (var item in encOpt.ToEncoding())
            {
                if (item.ToStr() == codecName)
                {
                    codec = item;
                    break;
                }
            }
            if (codec != null)
            {
                switch (codec)
                {
                    case OnvifLib.OnvifMedia.VideoEncoding.MPEG4:
                        // The Extension block is used only when the top-level block is null.
                        // Because ToEncoding listed this codec, one of the two is set in that
                        // case.
                        return encOpt.MPEG4 == null && encOpt.Extension != null ? encOpt.Extension.MPEG4.ResolutionsAvailable : encOpt.MPEG4.ResolutionsAvailable;
                    case OnvifLib.OnvifMedia.VideoEncoding.JPEG:
                        return encOpt.JPEG == null && encOpt.Extension != null ? encOpt.Extension.JPEG.ResolutionsAvailable : encOpt.JPEG.ResolutionsAvailable;
                    case OnvifLib.OnvifMedia.VideoEncoding.H264:
                        return encOpt.H264 == null && encOpt.Extension != null ? encOpt.Extension.H264.ResolutionsAvailable : encOpt.H264.ResolutionsAvailable;
                }
            }
            return new OnvifMedia.VideoResolution[0];
        }
        /// <summary>
        /// Uses the same codec lookup and the same top-level-then-Extension choice as ToResolution,
        /// but a name with no match yields null.
        /// </summary>
        public static OnvifMedia.IntRange ToFrameRateLimit(this OnvifMedia.VideoEncoderConfigurationOptions encOpt, string codecName)
        {
            OnvifLib.OnvifMedia.VideoEncoding? codec = null;
            foreach (var item in encOpt.ToEncoding())
            {
                if (item.ToStr() == codecName)
                {
                    codec = item;
                    break;
                }
            }
            if (codec != null)
            {
                switch (codec)
                {
                    case OnvifLib.OnvifMedia.VideoEncoding.MPEG4:
                        return encOpt.MPEG4 == null && encOpt.Extension != null ? encOpt.Extension.MPEG4.FrameRateRange : encOpt.MPEG4.FrameRateRange;
                    case OnvifLib.OnvifMedia.VideoEncoding.JPEG:
                        return encOpt.JPEG == null && encOpt.Extension != null ? encOpt.Extension.JPEG.FrameRateRange : encOpt.JPEG.FrameRateRange;
                    case OnvifLib.OnvifMedia.VideoEncoding.H264:
                        return encOpt.H264 == null && encOpt.Extension != null ? encOpt.Extension.H264.FrameRateRange : encOpt.H264.FrameRateRange;
                }
            }
            return null;
        }
        /// <summary>
        /// Picks the encoding interval range the same way. Null means the codec name was not found.
        /// </summary>
        public static OnvifMedia.IntRange ToEncodingIntervalLimit(this OnvifMedia.VideoEncoderConfigurationOptions encOpt, string codecName)
        {
            OnvifLib.OnvifMedia.VideoEncoding? codec = null;
            foreach (var item in encOpt.ToEncoding())
            {
                if (item.ToStr() == codecName)
                {
                    codec = item;
                    break;
                }
            }
            if (codec != null)
            {
                switch (codec)
                {
                    case OnvifLib.OnvifMedia.VideoEncoding.MPEG4:
                        return encOpt.MPEG4 == null && encOpt.Extension != null ? encOpt.Extension.MPEG4.EncodingIntervalRange : encOpt.MPEG4.EncodingIntervalRange;
                    case OnvifLib.OnvifMedia.VideoEncoding.JPEG:
                        return encOpt.JPEG == null && encOpt.Extension != null ? encOpt.Extension.JPEG.EncodingIntervalRange : encOpt.JPEG.EncodingIntervalRange;
                    case OnvifLib.OnvifMedia.VideoEncoding.H264:
                        return encOpt.H264 == null && encOpt.Extension != null ? encOpt.Extension.H264.EncodingIntervalRange : encOpt.H264.EncodingIntervalRange;
                }
            }
            return null;
        }
        /// <summary>
        /// Unlike the other range lookups, reads the bitrate range only from Extension, never from
        /// the top-level block. Null is returned only for an unknown codec name. A known codec
        /// without an Extension range gets the fixed 0 to 300000 range instead.
        /// </summary>
        public static OnvifMedia.IntRange ToBitrateLimit(this OnvifMedia.VideoEncoderConfigurationOptions encOpt, string codecName)
        {
            OnvifLib.OnvifMedia.VideoEncoding? codec = null;
            foreach (var item in encOpt.ToEncoding())
            {
                if (item.ToStr() == codecName)
                {
                    codec = item;
                    break;
                }
            }
            OnvifMedia.IntRange bitrateRange = null;
            if (codec != null)
            {
                switch (codec)
                {
                    case OnvifLib.OnvifMedia.VideoEncoding.MPEG4:
                        bitrateRange = encOpt.Extension != null && encOpt.Extension.MPEG4 != null ? encOpt.Extension.MPEG4.BitrateRange : null;
                        break;
                    case OnvifLib.OnvifMedia.VideoEncoding.JPEG:
                        bitrateRange = encOpt.Extension != null && encOpt.Extension.JPEG != null ? encOpt.Extension.JPEG.BitrateRange : null;
                        break;
                    case OnvifLib.OnvifMedia.VideoEncoding.H264:
                        bitrateRange = encOpt.Extension != null && encOpt.Extension.H264 != null ? encOpt.Extension.H264.BitrateRange : null;
                        break;
                    default:
                        return null;
                }
            }
            else
            {
                return null;
            }

            // This fallback applies to known codecs only, so ToBitrateLimitInts reports 0 and
            // 300000 rather than the MinValue pair.
            if (bitrateRange == null)
            {
                bitrateRange = new OnvifMedia.IntRange()
                {
                    Min = 0,
                    Max = 300000
                };
            }
            return bitrateRange;
        }
        /// <summary>
        /// Overload of the configuration-based ToGovLength that returns the allowed GOP length
        /// range. JPEG has no GOP setting, so it yields null, as does an unknown name.
        /// </summary>
        public static OnvifMedia.IntRange ToGovLength(this OnvifMedia.VideoEncoderConfigurationOptions encOpt, string codecName)
        {
            OnvifLib.OnvifMedia.VideoEncoding? codec = null;
            foreach (var item in encOpt.ToEncoding())
            {
                if (item.ToStr() == codecName)
                {
                    codec = item;
                    break;
                }
            }
            if (codec != null)
            {
                switch (codec)
                {
                    case OnvifLib.OnvifMedia.VideoEncoding.MPEG4:
                        return encOpt.MPEG4 == null && encOpt.Extension != null ? encOpt.Extension.MPEG4.GovLengthRange : encOpt.MPEG4.GovLengthRange;
                    case OnvifLib.OnvifMedia.VideoEncoding.JPEG:
                        return null;
                    case OnvifLib.OnvifMedia.VideoEncoding.H264:
                        return encOpt.H264 == null && encOpt.Extension != null ? encOpt.Extension.H264.GovLengthRange : encOpt.H264.GovLengthRange;
                }
            }
            return null;
        }
        /// <summary>
        /// Gives the display names of the supported codecs in ToEncoding order, usable as codecName
        /// values for the lookups above.
        /// </summary>
        public static IEnumerable<string> ToEncodingStrings(this OnvifMedia.VideoEncoderConfigurationOptions encOpt)
        {
            var ret = new List<string>();
            foreach (var item in encOpt.ToEncoding())
            {
                ret.Add(item.ToStr());
            }
            return ret;
        }
        /// <summary>
        /// Gives resolution strings such as "1280x720" for the named codec. An unknown name gives
        /// an empty list.
        /// </summary>
        public static IEnumerable<string> ToResolutionStrings(this OnvifMedia.VideoEncoderConfigurationOptions encOpt, string codecName)
        {
            var ret = new List<string>();
            foreach (var item in encOpt.ToResolution(codecName))
            {
                ret.Add(item.ToStr());
            }
            return ret;
        }
        /// <summary>
        /// Returns the min and max frame rate as a tuple. The pair (int.MinValue, int.MinValue)
        /// marks that no range was found.
        /// </summary>
        public static Tuple<int, int> ToFrameRateLimitInts(this OnvifMedia.VideoEncoderConfigurationOptions encOpt, string codecName)
        {
            var range = encOpt.ToFrameRateLimit(codecName);
            if (range == null) return new Tuple<int, int>(int.MinValue, int.MinValue);
            return new Tuple<int, int>(range.Min, range.Max);
        }
        public static Tuple<int, int> ToEncodingIntervalInts(this OnvifMedia.VideoEncoderConfigurationOptions encOpt, string codecName)
        {
            var range = encOpt.ToEncodingIntervalLimit(codecName);
            if (range == null) return new Tuple<int, int>(int.MinValue, int.MinValue);
            return new Tuple<int, int>(range.Min, range.Max);
        }
        /// <summary>
        /// Never yields the MinValue pair for a known codec, because ToBitrateLimit substitutes 0
        /// to 300000.
        /// </summary>
        public static Tuple<int, int> ToBitrateLimitInts(this OnvifMedia.VideoEncoderConfigurationOptions encOpt, string codecName)
        {
            var range = encOpt.ToBitrateLimit(codecName);
            if (range == null) return new Tuple<int, int>(int.MinValue, int.MinValue);
            return new Tuple<int, int>(range.Min, range.Max);
        }
        public static Tuple<int, int> ToGovLengthInts(this OnvifMedia.VideoEncoderConfigurationOptions encOpt, string codecName)
        {
            var range = encOpt.ToGovLength(codecName);
            if (range == null) return new Tuple<int, int>(int.MinValue, int.MinValue);
            return new Tuple<int, int>(range.Min, range.Max);
        }
        /// <summary>
        /// Reads the quality bounds from QualityRange, which does not depend on codec. A null
        /// options object or null range gives the float.MinValue pair.
        /// </summary>
        public static Tuple<float, float> ToQualityFloats(this OnvifMedia.VideoEncoderConfigurationOptions encOpt)
        {
            if (encOpt == null) return new Tuple<float, float>(float.MinValue, float.MinValue);
            var range = encOpt.QualityRange;
            if (range == null) return new Tuple<float, float>(float.MinValue, float.MinValue);
            return new Tuple<float, float>(range.Min, range.Max);
        }
        /// <summary>
        /// PTZ is reported only when the default continuous pan-tilt velocity space is a non-empty
        /// string. The overload below applies the same test to the PTZ service's own configuration
        /// type.
        /// </summary>
        public static bool HasPtz(this OnvifLib.OnvifMedia.PTZConfiguration ptz)
        {
            return ptz != null && ptz.DefaultContinuousPanTiltVelocitySpace != null && ptz.DefaultContinuousPanTiltVelocitySpace != "";
        }
        public static bool HasPtz(this OnvifLib.OnvifPtz.PTZConfiguration ptz)
        {
            return ptz != null && ptz.DefaultContinuousPanTiltVelocitySpace != null && ptz.DefaultContinuousPanTiltVelocitySpace != "";
        }
        /// <summary>
        /// Any non-null audio encoder configuration counts as audio support.
        /// </summary>
        public static bool HasAudio(this OnvifLib.OnvifMedia.AudioEncoderConfiguration audioConf)
        {
            return audioConf != null;
        }
        /// <summary>
        /// Maps Quality onto 0 to 100 within QualityOptions, with Item1 as the low end and Item2 as
        /// the high end. With Quality 3 and options 1 to 5, (3 - 1) * 100 / (5 - 1) = 50. An empty
        /// or inverted range returns null rather than dividing by zero or by a negative width.
        /// </summary>
        public static float? ToQualityPercentage(this ProfileInfo profile)
        {
            if (profile == null) return null;
            var range = profile.QualityOptions;
            if (range.Item2 - range.Item1 > 0)
            {
                return (profile.Quality - range.Item1) * 100 / (range.Item2 - range.Item1);
            }
            return null;
        }
        public static int? ToFrameRate(this OnvifLib.OnvifMedia.VideoRateControl rate)
        {
            if (rate == null) return null;
            // An EncodingInterval of 0 is treated like 1. Otherwise the limit is divided by the
            // interval with integer division, so limit 30 and interval 4 give 7.
            return rate.EncodingInterval == 0 ? rate.FrameRateLimit : rate.FrameRateLimit / rate.EncodingInterval;
        }
        /// <summary>
        /// Builds a key for ordering text that contains numbers. The string is split into runs of
        /// digits and non-digits, and each digit run is left-padded with zeros to ten characters.
        /// "cam2" becomes "cam0000000002" and "cam12" becomes "cam0000000012", so an ordinal
        /// comparison puts cam2 first. Runs longer than ten digits are kept as they are.
        /// </summary>
        public static string ToAlphaNumericString(this string value)
        {
            if (value == null) return null;
            var strs = new List<string>();
            bool? isDigit = null;
            string cur = "";
            for (int i = 0; i < value.Length; i++)
            {
                // A new run starts whenever the digit state changes. On the first character
                // isDigit is null, so the test is true, but the empty cur is not stored.
                if (char.IsDigit(value[i]) != isDigit)
                {
                    if (cur != "")
                    {
                        strs.Add(cur);
                        cur = "";
                    }
                    isDigit = char.IsDigit(value[i]);
                }
                cur += value[i];
            }
            // Stores the final run. For an empty input this adds an empty string, and the result
            // is empty.
            strs.Add(cur);
            string result = "";
            foreach (var str in strs)
            {
                var tmp = str;
                // char.IsDigit also accepts non-ASCII decimal digits, which are padded in the same
                // way.
                if (tmp.Length > 0 && char.IsDigit(tmp[0]))
                {
                    while (tmp.Length < 10)
                    {
                        tmp = "0" + tmp;
                    }
                }
                result += tmp;
            }
            return result;
        }
    }
}
