/*
 * Holds the settings for opening a launchpad browser window, such as its URL, host controls,
 * visibility and optional parameter builder.
 */
using System.Windows.Forms;
using LanbeLix.Browser.Interfaces;

namespace lanbeLix
{
    public class WindowLaunchOptions : IWindowLaunchOptions
    {
        public string Url { get; set; }

        public Control.ControlCollection ParentCollection { get; set; }

        /// <summary>
        /// This defaults to true; the other members start at false, 0 or null.
        /// </summary>
        public bool ShowLaunchExternal { get; set; } = true;

        public int WindowID { get; set; }

        public bool Hidden { get; set; }

        public bool LaunchWithParameters { get; set; }

        public IParameterBuilder ParameterBuilder { get; set; }
    }
}
