/*
 * Adds a WS-Security UsernameToken header with a password digest to every outgoing WCF request.
 * BeforeSendRequest builds the token as XML text, parses it as a fragment with the wsse and wsu
 * prefixes predeclared, and attaches it as the Security header. Replies pass through untouched.
 * Credentials and a clock offset are fixed at construction.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Security.Cryptography;
using System.ServiceModel.Dispatcher;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Xml;
using System.Xml.Linq;

namespace OnvifLib
{
    public class PasswordDigestInspector : IClientMessageInspector
    {
        string Username = "";
        string Password = "";
        /// <summary>
        /// Added to the local UTC time when stamping Created, which lets the caller shift the
        /// timestamp toward another clock.
        /// </summary>
        TimeSpan TimeOffset = TimeSpan.FromSeconds(0);

        public PasswordDigestInspector(string username, string psw, TimeSpan offset)
        {
            this.Username = username;
            this.Password = psw;
            this.TimeOffset = offset;
        }
        public void AfterReceiveReply(ref System.ServiceModel.Channels.Message reply, object correlationState)
        {
        }

        public object BeforeSendRequest(ref System.ServiceModel.Channels.Message request, System.ServiceModel.IClientChannel channel)
        {
            // Escaped because the name is spliced into XML text. The password itself never
            // appears, only its digest.
            string userName = System.Security.SecurityElement.Escape(this.Username);
            DateTime utcTime = DateTime.Now;
            utcTime = utcTime.ToUniversalTime() + this.TimeOffset;
            // The Z suffix is literal here. The value is correct only because it was converted to
            // UTC first. The invariant culture keeps the Gregorian year and the colons.
            string createdUTCTimeStr = utcTime.ToString("yyyy-MM-ddTHH:mm:ssZ", System.Globalization.CultureInfo.InvariantCulture);
            string nonceStr = getNonce();
            string base64NonceStr = Convert.ToBase64String(Encoding.UTF8.GetBytes(nonceStr));
            // The digest is Base64(SHA1(nonce + created + password)) over the UTF-8 text. The
            // Nonce element carries Base64 of the same nonce bytes, so the receiver can recompute
            // the hash from the header alone.
            string passwordDigestStr = GetSHA1String(nonceStr + createdUTCTimeStr + this.Password);

            string securityText = "<wsse:UsernameToken><wsse:Username>" + userName + "</wsse:Username>"
                + "<wsse:Password Type=\"http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordDigest\">"
                + passwordDigestStr + "</wsse:Password>"
                + "<wsse:Nonce>" + base64NonceStr + "</wsse:Nonce>"
                + "<wsu:Created>" + createdUTCTimeStr + "</wsu:Created>"
                + "</wsse:UsernameToken>";

            XmlNamespaceManager nsmgmt = new XmlNamespaceManager(new NameTable());
            string nsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
            string nsu = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";

            nsmgmt.AddNamespace("wsse", nsse);
            nsmgmt.AddNamespace("wsu", nsu);
            // The parser context supplies the wsse and wsu bindings, which the fragment text uses
            // without declaring them.
            XmlParserContext ctx = new XmlParserContext(null, nsmgmt, null, XmlSpace.None);
            XmlReaderSettings readerSet = new XmlReaderSettings();
            readerSet.ConformanceLevel = ConformanceLevel.Fragment;
            XmlReader rd = XmlReader.Create(new System.IO.StringReader(securityText), readerSet, ctx);
            // False marks the header as not must-understand.
            MessageHeader mh = MessageHeader.CreateHeader("Security", nsse, XElement.Load(rd), false);
            request.Headers.Add(mh);
            // No correlation state is needed, because AfterReceiveReply does nothing.
            return null;
        }

        protected string getNonce()
        {
            // The nonce is the text form of a new GUID, so its bytes differ on each request.
            return Guid.NewGuid().ToString();
        }

        protected string GetSHA1String(string phrase)
        {
            return Convert.ToBase64String(GetSHA1Hash(phrase));
        }

        protected byte[] GetSHA1Hash(string str)
        {
            byte[] phraseBytes = Encoding.UTF8.GetBytes(str.ToCharArray());
            SHA1Managed sha1 = new SHA1Managed();
            return sha1.ComputeHash(phraseBytes);
        }
    }
}
