/*
 * Provides one shared design-time view model registry for this module, created on first access,
 * whose type registration adds nothing beyond the base class.
 */
using Common.UI.DesignTime;

namespace ImportTimesheets.UI.DesignTime
{
    public class DesignTimeViewModels : DesignTimeViewModelsBase
    {
        private static DesignTimeViewModels _instance;

        /// <summary>
        /// Private, so the only object comes from Instance.
        /// </summary>
        private DesignTimeViewModels()
        {
        }

        public static DesignTimeViewModels Instance
        {
            get { return _instance ?? (_instance = new DesignTimeViewModels()); }
        }

        public override void RegisterTypes()
        {
            base.RegisterTypes();
        }
    }
}
