namespace CalbeTro.Platform.Installation.SoftwareUpdates.Model
{
    /// <summary>
    /// Makes the facades the update service and the updater work through.
    /// </summary>
    public class SoftwareUpdateFactory
    {
        private static readonly SoftwareUpdateFactory _oInstance = new SoftwareUpdateFactory();

        private SoftwareUpdateFactory()
        {
        }

        public static SoftwareUpdateFactory Instance
        {
            get { return _oInstance; }
        }

        /// <summary>
        /// A facade over the saved settings, holding the tickets kept in their repository.
        /// </summary>
        public CalbeTro.Platform.Installation.SoftwareUpdates.Common.ISoftwareUpdateFacade CreateSoftwareUpdateFacade()
        {
            SoftwareUpdateFacade oFacade = new SoftwareUpdateFacade();
            oFacade.Settings = new SoftwareUpdateServiceSettingsHelper().GetSoftwareUpdateServiceSettings();
            return oFacade;
        }
    }
}
