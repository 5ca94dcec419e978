// Stand-in for the Cloud ID OAuth client library's WPF part (see OAuth.cs): the client factory for
// a sign-in domain and client, and the browsers it signs in and out with. The sign-in stand-in
// shows no page, so the browsers open no window.
using System;
using System.Windows;

namespace Sage.CloudID.OAuthClient.WPF
{
    public class SignInWebBrowserChromium
    {
        /// <param name="createWindow">Would create the window the sign-in page is shown in.</param>
        public SignInWebBrowserChromium(Func<Window> createWindow, bool modal)
        {
        }
    }

    public class SignOutWebBrowserChromium
    {
        public SignOutWebBrowserChromium(WindowState windowState)
        {
        }
    }

    public class Auth0WPFClientFactory
    {
        public Auth0WPFClientFactory(string domain, string clientId, string scope)
        {
            Domain = domain;
            ClientId = clientId;
            Scope = scope;
        }

        public Auth0WPFClientFactory(string domain, string clientId, string scope, SignInWebBrowserChromium browser)
            : this(domain, clientId, scope)
        {
        }

        public Auth0WPFClientFactory(string domain, string clientId, string scope, SignOutWebBrowserChromium browser)
            : this(domain, clientId, scope)
        {
        }

        public string Domain { get; }

        public string ClientId { get; }

        public string Scope { get; }
    }
}
