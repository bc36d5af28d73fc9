using System;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace OnvifLib
{
    /// <summary>
    /// Endpoint behaviour that puts a PasswordDigestInspector on the client runtime, so every
    /// request of the endpoint carries the WS-Security username token with a password digest.
    /// </summary>
    public class PasswordDigestBehavior : IEndpointBehavior
    {
        string Username = "";
        string Password = "";
        TimeSpan TimeOffset = TimeSpan.FromSeconds(0);

        public PasswordDigestBehavior(string username, string psw, TimeSpan offset)
        {
            this.Username = username;
            this.Password = psw;
            this.TimeOffset = offset;
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // The offset is the device clock minus the local clock, so the Created time of the
            // token is taken on the device's clock.
            clientRuntime.ClientMessageInspectors.Add(new PasswordDigestInspector(this.Username, this.Password, this.TimeOffset));
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }
}
