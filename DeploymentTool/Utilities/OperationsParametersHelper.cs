/*
 * Builds the parameter sets sent with device operations (blink, network configuration, firmware
 * upgrade start and firmware chunk) as string dictionaries, and encodes them as query strings.
 * Each String method builds its dictionary through the matching Dict method and hands it to
 * DictToParametersString, so both forms carry the same keys and values. The firmware upgrade start
 * has only a dictionary form. No method checks its inputs, so a null string argument becomes a
 * null dictionary value and, once encoded, an empty one.
 */
using DeploymentTool.Connection;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DeploymentTool.Utilities
{
    internal static class OperationsParametersHelper
    {
        public static string CreateBlinkOperationStringParams(string discoveryProtocol, string dvrIp, string mac, string ipAddress)
        {
            // The string form is always derived from the dictionary form, so a key added to the
            // dictionary reaches both forms.
            return DictToParametersString(CreateBlinkOperationDictParams(discoveryProtocol, dvrIp, mac, ipAddress));
        }

        public static Dictionary<string, string> CreateBlinkOperationDictParams(string discoveryProtocol, string dvrIp, string mac, string ipAddress)
        {
            return new Dictionary<string, string>
            {
                { "DiscoveryProtocol", discoveryProtocol },
                { "DVR_IP", dvrIp },
                { "MAC", mac },
                { "IPAddress", ipAddress }
            };
        }

        public static string CreateSendNetworkConfigurationStringParams(Device device, string dvrIp, string username, string password)
        {
            return DictToParametersString(CreateSendNetworkConfigurationDictParams(device, dvrIp, username, password));
        }

        /// <summary>
        /// Defaults are used only when both username and password are null; if only one is null,
        /// both are passed as given.
        /// </summary>
        public static Dictionary<string, string> CreateSendNetworkConfigurationDictParams(Device device, string dvrIp, string username, string password)
        {
            // Example: username null and password "x" skips the defaults, so username stays null
            // and is encoded as "username=".
            if (username == null && password == null)
            {
                username = device.DefaultUsername;
                password = device.DefaultPassword;
            }

            Dictionary<string, string> paramsDict = new Dictionary<string, string>();
            paramsDict.Add("DiscoveryProtocol", device.DiscoveryProtocol);
            paramsDict.Add("DVR_IP", dvrIp);
            // MAC holds the CCM MAC and NEWMAC the user-edited MAC, so the receiver can find the
            // device by the one and apply the other.
            paramsDict.Add("MAC", device.CcmMacAddress);
            paramsDict.Add("NEWMAC", device.MACAddress);
            paramsDict.Add("old_IP", device.OriginalIpAddress);
            paramsDict.Add("Name", device.Name);
            paramsDict.Add("IP", device.IpAddress);
            paramsDict.Add("SubnetMask", device.Netmask);
            // SigPort is sent under "port" in both the network and the firmware parameters.
            paramsDict.Add("port", device.SigPort.ToString());
            paramsDict.Add("username", username);
            paramsDict.Add("password", password);
            paramsDict.Add("Gateway", device.Gateway);
            paramsDict.Add("DNS1", device.DNS1);
            paramsDict.Add("DNS2", device.DNS2);
            // bool.ToString gives "True" or "False" with a capital letter.
            if (device.DHCP.HasValue)
            {
                paramsDict.Add("DHCP", device.DHCP.Value.ToString());
            }
            else
            {
                // A null DHCP becomes an empty value in the query string.
                paramsDict.Add("DHCP", null);
            }
            paramsDict.Add("ModelName", device.Model);
            // The Changed flags tell the receiver which fields the user edited; each is sent as
            // "True" or "False". Rename, netmask, gateway, DNS and DHCP edits have flags, but IP
            // and MAC edits do not.
            paramsDict.Add("NameChanged", device.IsNameChanged.ToString());
            paramsDict.Add("SubnetMaskChanged", device.IsNetmaskChanged.ToString());
            paramsDict.Add("GatewayChanged", device.IsGatewayChanged.ToString());
            paramsDict.Add("DNS1Changed", device.IsDNS1Changed.ToString());
            paramsDict.Add("DNS2Changed", device.IsDNS2Changed.ToString());
            paramsDict.Add("DHCPChanged", device.IsDHCPChanged.ToString());
            return paramsDict;
        }

        public static Dictionary<string, string> CreateFirmwareUpgradeStartOperationDictParams(Device device, long fileSize, int chunkLength)
        {
            // Unlike the network parameters, credentials come from the device itself, and the
            // target is the original IP, not any address the user has entered.
            return new Dictionary<string, string>
            {
                { "brand", device.Brand },
                { "model", device.Model },
                { "username", device.Username },
                { "password", device.Password },
                { "IP", device.OriginalIpAddress },
                { "port", device.SigPort.ToString() },
                { "filesize", fileSize.ToString() },
                { "chunkSize", chunkLength.ToString() }
            };
        }

        public static string CreateFirmwareUpgradeChunkOperationStringParams(string upgradeGuid, int chunkLength, int chunkNumber, bool finalChunk)
        {
            return DictToParametersString(CreateFirmwareUpgradeChunkOperationDictParams(upgradeGuid, chunkLength, chunkNumber, finalChunk));
        }

        public static Dictionary<string, string> CreateFirmwareUpgradeChunkOperationDictParams(string upgradeGuid, int chunkLength, int chunkNumber, bool finalChunk)
        {
            // Each chunk is tied to its upgrade by upgradeGuid. finalChunk goes through
            // NetCamMng.BoolToString, not bool.ToString like the Changed flags, so its text may
            // differ from "True"/"False".
            return new Dictionary<string, string>
            {
                { "upgradeGuid", upgradeGuid },
                { "chunkSize", chunkLength.ToString() },
                { "chunkNumber", chunkNumber.ToString() },
                { "finalChunk", NetCamMng.BoolToString(finalChunk) }
            };
        }

        /// <summary>
        /// Joins as key=value with &amp;, each value URL-encoded so that &amp; or = in it stays part
        /// of the value; a null value gives an empty one. A null dict or an empty one gives an
        /// empty string.
        /// </summary>
        public static string DictToParametersString(Dictionary<string, string> dict)
        {
            if (dict == null || dict.Count == 0)
            {
                return String.Empty;
            }
            else
            {
                // Keys are not encoded, only values. Example: {"a": "x&y", "b": null} gives
                // "a=x%26y&b=", in the dictionary's enumeration order.
                return string.Join("&", dict.Select(s => $"{s.Key}={Uri.EscapeDataString(s.Value ?? string.Empty)}"));
            }
        }
    }
}
