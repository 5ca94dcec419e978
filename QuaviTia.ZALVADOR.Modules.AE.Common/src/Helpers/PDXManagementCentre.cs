/*
 * Opens the pension provider management centre through the provider application service, passing
 * the caller serial number and customer identifier read from settings. LaunchManagementCentre
 * returns false when either service cannot be resolved or the launch result's validation fails,
 * and true otherwise. One instance is created on the first read of Instance and reused after that.
 */
using Common.UI.Helpers;
using Common.UI.Interfaces;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using PensionProviders.AppServices.Interfaces;
using SDK.API.Interfaces;

namespace AECommon.Helpers
{
    public class PDXManagementCentre
    {
        private static PDXManagementCentre _pdxManagementCentre;

        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <value>
        /// The instance.
        /// </value>
        public static PDXManagementCentre Instance
        {
            get
            {
                 
                // Lazily created on the first read; later reads return the stored object.
                if (_pdxManagementCentre == null)
                {
                    _pdxManagementCentre = new PDXManagementCentre();
                }

                return _pdxManagementCentre;
            }
        }

        public bool LaunchManagementCentre()
        {
            var appServiceProvider = ContainerHelper.Instance.Resolve<IAppServiceProviders>();
            if (appServiceProvider == null)
            {
                return false;
            }


            // Only set after both services have resolved, so no DTO is built when the method
            // returns false early.
            RegistrationDTO registrationDTO = null;


            var settingsService = ContainerHelper.Instance.Resolve<ISettingsService>();
            if (settingsService == null)
            {
                return false;
            }


            registrationDTO =
                    new RegistrationDTO()
                    {
                        SerialNumber = settingsService.Get("CallerSerialNumber", ""),
                        AccountNumber = settingsService.Get("CustomerIdentifier", "")
                    };

            // Success depends only on Validation.Succeeded of the LaunchUri result; no other part
            // of that result is read.
            if (!appServiceProvider.ProviderOperations.LaunchUri(registrationDTO).Validation.Succeeded)
            {
                return false;
            }

            return true;
        }
        

    }
}
