/*
 * Holds the options for launching one window: the URL, the parent control collection, a window ID,
 * visibility flags, and an optional builder for URL parameters.
 */
using System.Windows.Forms;

namespace LanbeLix.Browser.Interfaces
{
    public interface IWindowLaunchOptions
    {
        string Url { get; set; }

        Control.ControlCollection ParentCollection { get; set; }

        int WindowID { get; set; }

        bool ShowLaunchExternal { get; set; }

        bool Hidden { get; set; }

        /// <summary>
        /// ParameterBuilder goes with this flag, which decides whether parameters are added to the
        /// launch.
        /// </summary>
        bool LaunchWithParameters { get; set; }

        IParameterBuilder ParameterBuilder { get; set; }
    }
}
