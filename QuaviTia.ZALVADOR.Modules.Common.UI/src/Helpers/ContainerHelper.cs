/*
 * Forwards a static Instance property to ServiceContainer.Instance, typed as IServiceContainer.
 */
using Common.UI.Interfaces;
using Common.UI.Services;

namespace Common.UI.Helpers {
    public class ContainerHelper {
        public static IServiceContainer Instance { get => ServiceContainer.Instance; }

    }
}
