/*
 * Checks the module licence resolved from the container and decides whether work may continue,
 * through one shared instance built by the static constructor. An unlicensed module opens
 * SubscriptionNoticeViewModel and gives false. A licensed one with infringements gives false only
 * when ProcessInfringements finds one flagged Shutdown.
 */
using System.Linq;
using AECommon.ViewModels;
using Common.UI.Helpers;
using Common.UI.Interfaces;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Threading;
using UK.Payroll.Common.Theme;

namespace AECommon.Helpers
{
    public class InfringementChecker
    {
        public static readonly InfringementChecker Instance;

        

        static InfringementChecker()
        {
            Instance = new InfringementChecker();
        }

        private InfringementChecker()
        {
            
        }


        public bool HasModule()
        {
            return ContainerHelper.Instance.Resolve<IModuleLicenceInformation>().HasModule;
        }
        
        public bool Check()
        {
            var okToContinue = true;
            
            // The lambda's result reaches okToContinue before the return only when Check is called
            // on the UI thread, where CheckBeginInvokeOnUI runs it inline. From another thread the
            // lambda is queued and Check returns true at once.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                var lic = ContainerHelper.Instance.Resolve<IModuleLicenceInformation>();
                if (lic.HasModule)
                {
                    if (lic.Infringements.Any())
                    {
                        okToContinue = ProcessInfringements(lic);
                    }

                }
                else
                {
                    okToContinue = false;

                    ContainerHelper.Instance.Resolve<INavigationService>().ShowMainViewModel<SubscriptionNoticeViewModel>(true); 
                }
                
            });

            return okToContinue;
            
        }


        private bool ProcessInfringements(IModuleLicenceInformation lic)
        {
            var okToContinue = true;
            
            var dialogService = ContainerHelper.Instance.Resolve<IDialogService>();

            // The loop never stops early. For example, with three infringements where only the
            // second has Shutdown set, all three non-empty messages are shown as forced-modal
            // errors and the method returns false.
            foreach (var inf in lic.Infringements)
            {
                if (inf.Message != string.Empty)
                {
                    dialogService.ShowMessage(null, new MessageArgs(MessageTypeEnum.Error, ResourceHelper.GetString("ModuleName"), inf.Message){ForceModal = true});
                }

                if (inf.Shutdown)
                {
                    okToContinue = false;
                }

            }

            return okToContinue;
        }
    }
}
