/*
 * Process-wide service locator reached through a lock-guarded singleton. RegisterTypes wires the
 * base types, the container itself, the view provider, the dialog view model and an embedded
 * dialog service. SetDialogService can later swap the dialog service; it first unregisters the
 * current one from the default SimpleIoc container. Disposing clears the singleton, so the next
 * Instance read builds a new container.
 */
using Common.UI.Interfaces;
using Common.UI.Services.ViewModels;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Ioc;

namespace Common.UI.Services
{
    public class ServiceContainer : ViewModelLocator, IServiceContainer, IViewModelLocator
    {
        private static ServiceContainer _instance = null;
        private static readonly object padlock = new object();

        private ServiceContainer()
        {
        }


        public static ServiceContainer Instance
        {
            get
            {
                lock (padlock)
                {
                    if (_instance == null)
                    {
                        _instance = new ServiceContainer();
                    }
                    return _instance;
                }
            }
        }

        public void SetDialogService(bool embedded)
        {
            if (this.IsTypeRegistered(typeof (IDialogService)))
            {
                SimpleIoc.Default.Unregister<IDialogService>();
            }

            if (embedded)
            {
                this.Register<IDialogService, EmbeddedDialogService>();
            }
            else
            {
                this.Register<IDialogService, DefaultDialogService>();
            }
        }

        public override void RegisterTypes()
        {
            // The dialog service is registered last and marks that registration has already run,
            // so repeated calls do nothing. If SetDialogService was called before this, every
            // other registration here is skipped.
            if (!SimpleIoc.Default.IsRegistered<IDialogService>())
            {
                base.RegisterTypes();

                this.RegisterInstance<IServiceContainer>(this);

                this.Register<IViewProvider, DefaultViewProvider>();
                this.Register<DialogViewModel>();

                this.SetDialogService(true);
            }

        }

        public IViewModel Dialog => Resolve<DialogViewModel>();

        protected override void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    _instance = null;
                }
            }

            base.Dispose(disposing);
        }




    }
}
