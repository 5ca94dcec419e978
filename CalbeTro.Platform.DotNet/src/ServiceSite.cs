using CalbeTroPlatformInterfaces;
using CalbeTroPlatformUIInterfaces;
using CalbeTroCommon;

namespace CalbeTro.Platform.DotNet
{
	/// <remarks>
	/// A .Net implementation of ISBDServiceSite.
	/// </remarks>
	public class ServiceSite : ISBDServiceSite, ISBDServiceProvider
	{
        private string _strMessage;
        private ISBDService   _oService;
		private ISBDServices  _oServices;

		internal ServiceSite(ISBDService service, ISBDServices services) 
		{
            // Check for a null argument---------------------------------------
            if (service == null)
            {
                // Provide run-time feedback when an error/failure/invalid state is detected
                _strMessage = "service NULL in CalbeTro.Platform.DotNet.ServiceSite";
                DALRONOLogger.Log(LogLevel.LogLevel_ERROR, _strMessage);
            }
            if (services == null)
            {
                // Provide run-time feedback when an error/failure/invalid state is detected
                _strMessage = "services NULL in CalbeTro.Platform.DotNet.ServiceSite";
                DALRONOLogger.Log(LogLevel.LogLevel_ERROR, _strMessage);
            }
            _oService = service;
			_oServices = services;
		}

		public ISBDService Service 
		{
			get {
				return _oService; 
				}
            set
            {
                _oService = value;
            }

        }

		/// <summary>
		/// Services on the same collection find each other through their sites.
		/// </summary>
		public ISBDService GetService(System.Guid Identifier)
		{
			object oID = Identifier;
			return _oServices.get_Item(ref oID);
		}
	}
}
