namespace SDK.DataProvision.Interfaces
{
    using System.Collections.Generic;

    /// <summary>
    /// Finds and loads provider plug-ins, then looks them up by name.
    /// </summary>
    public interface IProviderManager
    {
        void LoadPlugins(); //infrastructure assembly responsible for locating plugins DLLs
        string GetPluginsPath(); //infrastructure assembly responsible for locating plugins DLLs
        IEnumerable<IProvider> Providers { get; }
        IProvider Provider(string name);
    }
}
