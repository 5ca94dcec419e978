using System;

namespace CalbeTro.Platform.Support.DataProvider
{
    /// <summary>
    /// Models the version information for a .net framework
    /// </summary>
    class DotNetVersionInfo
    {
        private string version_;
        private UInt32 servicePack_;

        /// <summary>
        /// Initalises a new instance of the .net framwork version info model
        /// </summary>
        /// <param name="version">The version to be modelled</param>
        /// <param name="servicePack">The servicePack to be modelled</param>
        internal DotNetVersionInfo(string version, UInt32 servicePack)
        {
            version_ = version;
            servicePack_ = servicePack;
        }

        /// <summary>
        /// Getters for the modelled version and servicePack
        /// </summary>
        internal string Version { get { return version_; } }

        /// <summary>
        /// Zero means no service pack.
        /// </summary>
        internal UInt32 ServicePack { get { return servicePack_; } }
    }
}
