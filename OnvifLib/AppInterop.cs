using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace OnvifLib
{
    /// <summary>
    /// A class to hold common functions.
    /// </summary>
    public static class AppInterop
    {
        /// <summary>
        /// Create a new transport bindings with http or https.
        /// </summary>
        /// <param name="UriScheme">http or https string.</param>
        /// <returns>Created bindings.</returns>
        public static Binding CreateTransportBinding(string UriScheme)
        {
            // Override default max received message size of 64K.  This is set low
            //  by default.
            BindingElement messageElement = new TextMessageEncodingBindingElement()
            {
                MessageVersion = MessageVersion.CreateVersion(EnvelopeVersion.Soap12, AddressingVersion.WSAddressing10)
            };
            // Any scheme other than https, including null, gets plain HTTP transport. Both choices
            // lift the receive limit to int.MaxValue and keep cookies across calls.
            BindingElement httpElement = (UriScheme == Uri.UriSchemeHttps) 
                ? new HttpsTransportBindingElement() { AllowCookies = true, MaxReceivedMessageSize = int.MaxValue }
                : new HttpTransportBindingElement() { AllowCookies = true, MaxReceivedMessageSize = int.MaxValue };
            // Encoding must come before transport: a custom binding needs its transport element
            // last.
            return new CustomBinding(messageElement,httpElement);
        }

        /// <summary>
        /// Used by the message box to add text to the message log with a specific text color.
        /// </summary>
        /// <param name="text">Text string to add to the message log.</param>
        /// <param name="brush">Text color to add to the message log.</param>
        public static void AddToLog(this RichTextBox richTextBox, string text, SolidColorBrush brush)
        {
            // An empty document gets one paragraph; every entry is then appended to the first
            // block, so the log stays one paragraph with one line per call.
            if (richTextBox.Document.Blocks.Count == 0)
            {
                richTextBox.Document.Blocks.Add(new Paragraph());
            }
            (richTextBox.Document.Blocks.FirstBlock as Paragraph).Inlines.Add(new Run
            {
                Text = text + System.Environment.NewLine,
                Foreground = brush
            });
        }
    }
}
