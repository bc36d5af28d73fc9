/*
 * Adds an extension that copies cookies from one URL to another.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;

namespace OnvifLib.Utils
{
    public static class Utils
    {
        /// <summary>
        /// Only each cookie's name and value are copied, filed under dstUrl, so other attributes
        /// are dropped; a malformed URL string makes the Uri constructor throw UriFormatException.
        /// </summary>
        public static CookieContainer Clone(this CookieContainer cookieContainer, string srcUrl, string dstUrl)
        {
            var newCookieContainer = new CookieContainer();
            var destUri = new Uri(dstUrl);
            foreach (Cookie cookie in cookieContainer.GetCookies(new Uri(srcUrl)))
            {
                newCookieContainer.Add(destUri, new Cookie(cookie.Name, cookie.Value));
            }
            return newCookieContainer;
        }
    }
}
