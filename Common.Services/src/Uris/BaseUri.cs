namespace Common.Services.Uris
{
    using System;
    using System.Diagnostics;

    /// <summary>
    /// A service address that a derived class builds from its own values when it is read.
    /// </summary>
    public abstract class BaseUri
    {
        protected abstract string GenerateUri();

        /// <summary>
        /// The address, built afresh on every read.
        /// </summary>
        public string uri => GenerateUri();

        public override string ToString()
        {
            return GenerateUri();
        }

        /// <summary>
        /// Opens the address in the default browser; false when there is no address or the
        /// browser cannot be started.
        /// </summary>
        public bool BrowseTo()
        {
            try
            {
                var address = GenerateUri();
                if (string.IsNullOrEmpty(address))
                    return false;

                Process.Start(new ProcessStartInfo(address) { UseShellExecute = true });
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Adds the separator before the next query argument: "?" for the first, "&amp;" after.
        /// </summary>
        protected string AddQueryFormatter(string url)
        {
            return url + (url != null && url.Contains("?") ? "&" : "?");
        }
    }
}
