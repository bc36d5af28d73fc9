/*
 * Wraps three cdecl exports of netcammng.dll: init with a plugin path, free, and a generic command
 * call. ProcessDeploymentClientCmd turns a parameter dictionary into JSON and the post data into
 * bytes, calls the native command with caller-allocated buffers, and decodes the NUL-terminated
 * UTF-8 results. ProcessDeploymentClientCmdToJsonDictionary also parses the body as a flat JSON
 * object. The content-type and header buffers are instance fields reused by every call on the same
 * instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using DeploymentTool.Utilities;

namespace DeploymentTool.Connection
{
    class NetCamMng
    {
        [DllImport("netcammng.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int InitDeploymentClientWrapper(String ccmPath);

        [DllImport("netcammng.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int FreeDeploymentClientWrapper();

        /// <summary>
        /// The native side writes the body, content type and headers into the given arrays up to
        /// the passed lengths and sets httpStatus through the ref.
        /// </summary>
        [DllImport("netcammng.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ProcessDeploymentClientCommand(
        [MarshalAs(UnmanagedType.LPStr)] string commandName,
            [MarshalAs(UnmanagedType.LPStr)] string httpParams,
            [MarshalAs(UnmanagedType.LPArray)] byte[] postData,
            int postDataLenght,
            [MarshalAs(UnmanagedType.LPArray)] byte[] content,
            int contentLenght,
            [MarshalAs(UnmanagedType.LPArray)] byte[] contentType,
            int contentTypeLenght,
            ref int httpStatus,
            [MarshalAs(UnmanagedType.LPArray)] byte[] httpHeaders,
            int httpHeadersLenght);
        public bool IsInitialized { get; }
        /// <summary>
        /// 256 bytes, allocated once per instance and overwritten by each command.
        /// </summary>
        private byte[] ContentType = new byte[255 + 1];
        /// <summary>
        /// 1024 bytes; headers are decoded after each call but not returned to the caller.
        /// </summary>
        private byte[] HttpHeaders = new byte[1023 + 1];

        /// <summary>
        /// Never calls the native init, so IsInitialized stays false.
        /// </summary>
        internal NetCamMng() { }
        internal NetCamMng(String ccmPath)
        {
            // Init treats any non-negative return code as success.
            IsInitialized = InitDeploymentClientWrapper(ccmPath) >= 0;
         }

        internal void Release()
        {
            FreeDeploymentClientWrapper();
        }

        internal int ProcessDeploymentClientCmdToJsonDictionary(String commandName, Dictionary<string, string> httpParams, object postData, out Dictionary<string, string> content, out string contentType, out int httpStatus)
        {
            // 404 stays as the status whenever the native call does not overwrite it.
            httpStatus = (int)System.Net.HttpStatusCode.NotFound;
            content = new Dictionary<string, string>();
            contentType = "";
            string contentString = "";
            int retVal = ProcessDeploymentClientCmd(commandName, httpParams, postData, out contentString, out contentType, out httpStatus);
            // A body that is not a JSON object throws here after the native call has completed, so
            // the caller gets an exception instead of retVal.
            content = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, string>>(contentString);
            return retVal;
        }

        internal int ProcessDeploymentClientCmd(String commandName, Dictionary<string, string> httpParams, object postData, out String content, out String contentType, out int httpStatus)
        {
            if (commandName == "UpgradeChunk" || commandName == "UpgradeStart")
            {
                Utils.WriteToOutputWindow(nameof(NetCamMng), nameof(ProcessDeploymentClientCmd), $"locking:{commandName}....");
            }


            // 10 MiB is allocated on every call; a body longer than the buffer cannot be received.
            byte[]
                contentData = new byte[10 * 1024 * 1024]; //10Mb, the deployer agent might return big strings for text files that needs to be updated
            httpStatus = (int)System.Net.HttpStatusCode.NotFound;
            content = "";
            contentType = "";

            string httpParamsJSon = Newtonsoft.Json.JsonConvert.SerializeObject(httpParams);

            byte[] postDataBytes = new byte[0];
            // A string dictionary is sent as UTF-8 JSON, a byte array as is, null as zero bytes;
            // any other type throws NotSupportedException before the native call.
            if (postData is Dictionary<string, string>)
                postDataBytes =
                    Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(postData));
            else if (postData is byte[])
                postDataBytes = postData as byte[];
            else if(postData != null)
                throw new NotSupportedException("Unrecognized object");

            if (commandName == "UpgradeStart")
            {
                // UpgradeStart needs an "IP" key and UpgradeChunk an "upgradeGuid" key in
                // httpParams; a missing key throws KeyNotFoundException before anything is sent.
                Utils.WriteToOutputWindow(nameof(NetCamMng), nameof(ProcessDeploymentClientCmd), $"operation={commandName};IP={httpParams["IP"]}");
            }

            if (commandName == "UpgradeChunk")
            {
                Utils.WriteToOutputWindow(nameof(NetCamMng), nameof(ProcessDeploymentClientCmd), $"operation={commandName};UpgradeGuid={httpParams["upgradeGuid"]}");
            }

                int retVal;

            try
            {
                // Load or marshalling failures such as a missing DLL are logged and rethrown
                // unchanged.
                retVal = ProcessDeploymentClientCommand(
                    commandName,
                    httpParamsJSon,
                    postDataBytes, postDataBytes.Length,
                    contentData, contentData.Length,
                    ContentType, ContentType.Length,
                    ref httpStatus,
                    HttpHeaders, HttpHeaders.Length);
            }
			catch (System.Exception e)
			{
                Logger.LogException(e);
                throw;
			}

            content = Encoding.UTF8.GetString(contentData);
            // The whole buffer is decoded, then cut at the first NUL; a 15-byte JSON reply
            // followed by zeros yields just those 15 characters.
            content = content.Substring(0, content.IndexOf('\0'));
            // Split at NUL keeps the text before the first terminator, or all of it if the buffer
            // has none.
            contentType = Encoding.UTF8.GetString(ContentType).Split('\0').First();
            String httpHeaders = Encoding.UTF8.GetString(HttpHeaders).Split('\0').First();

            return retVal;
        }


        /// <summary>
        /// Encodes a flag as "1" or "0" for use as a string parameter value.
        /// </summary>
        public static string BoolToString(bool value)
        {
            return value ? "1" : "0";
        }
    }
}
