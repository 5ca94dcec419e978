/*
 * Base launch options holding two flags, ShowAsMain and IsComplete, which the other launcher
 * argument classes extend.
 */
namespace Common.UI.Helpers
{
    public class LauncherArgs
    {
        private bool _showAsMain;

        public bool ShowAsMain
        {
            get
            {
                return _showAsMain;
            }
            set
            {
                _showAsMain = value;
            }
        }

        public bool IsComplete { get; set; }
    }
}
