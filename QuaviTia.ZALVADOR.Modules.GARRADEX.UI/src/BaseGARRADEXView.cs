using Druid.MVVM.WPF.Common;
using Druid.MVVM.WPF.View;

namespace GARRADEX.UI
{
    /// <summary>
    /// View sub-classes can derive from this class
    /// </summary>
    public class BaseGARRADEXView : BaseWindow
    {
        /// <summary>
        /// Adds nothing to BaseWindow, so GARRADEX views share whatever base behaviour it supplies.
        /// </summary>
        public BaseGARRADEXView() : base()
        {
        }
    }
}
