namespace CalbeTro.Platform.Installation.SoftwareUpdates.Model.Interfaces
{
    /// <summary>
    /// The operating-system calls a system restart needs.
    /// </summary>
    public interface IOperatingSystem
    {
        void Restart();
    }
}
